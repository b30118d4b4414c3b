using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    public static class StringHelper
    {
        /// <summary>
        /// The first n characters, the whole text when it is shorter.
        /// </summary>
        public static string Left(string s, int n) => s.Length <= n ? s : s.Substring(0, n);

        /// <summary>
        /// The last n characters, the whole text when it is shorter.
        /// </summary>
        public static string Right(string s, int n) => s.Length <= n ? s : s.Substring(s.Length - n);

        /// <summary>
        /// The text between the first start and the next end after it, "" when either is missing.
        /// </summary>
        public static string GetBetween(string s, string start, string end)
        {
            int from = s.IndexOf(start, StringComparison.Ordinal);
            if (from < 0) return "";
            from += start.Length;
            int to = s.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? "" : s.Substring(from, to - from);
        }

        public static string EncryptRSA(this string text, string key)
        {
            using (var rsa = Rsa(key)) return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), true));
        }

        public static string DecryptRSA(this string text, string key)
        {
            using (var rsa = Rsa(key)) return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), true));
        }

        /// <summary>
        /// The key is kept in the key container that the key names; "" names the program's own.
        /// </summary>
        private static RSACryptoServiceProvider Rsa(string key) =>
            new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key == "" ? "Obsalin" : key });
    }
}
