using System;
using System.Windows.Forms;
using Obsalin;

// Opens the settings dialog the way the larger program does, then prints what it left in the session.
static class Program
{
    [STAThread]
    static void Main()
    {
        var session = new AppSession("olx", "OLX", new AppSettings());
        DialogResult result;
        using (var form = new FrmDalveNexSetting(session)) result = form.ShowDialog();
        Console.WriteLine($"DialogResult: {result}");
        foreach (var property in typeof(AppSettings).GetProperties())
            Console.WriteLine($"{property.Name}: {property.GetValue(session.Cfg)}");
        Console.WriteLine($"LastUpdate: {session.LastUpdate:o}");
    }
}
