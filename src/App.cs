using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        /// <summary>
        /// Each dialog adds itself here in its constructor.
        /// </summary>
        public static List<Form> TranslateForms { get; } = new List<Form>();

        /// <summary>
        /// Writes one line with the category and the message to the console.
        /// </summary>
        public static void Debug(string message, string category = "")
        {
            Console.WriteLine($"[{category}] {message}");
        }
    }
}
