// Does the host program's part: reads the settings from the JSON file named on the command line,
// shows the settings dialog for a session with them, and on OK writes them back and prints them.
using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: SettingsDialog SETTINGS.json");
            return 2;
        }
        string path = args[0];
        var cfg = File.Exists(path) ? JsonConvert.DeserializeObject<AppSettings>(File.ReadAllText(path)) : new AppSettings();
        var session = new AppSession("example", "Example", cfg);
        using (var form = new FrmVelnoNoSetting(session))
        {
            if (form.ShowDialog() != DialogResult.OK) return 1;
        }
        string json = JsonConvert.SerializeObject(session.Cfg, Formatting.Indented);
        File.WriteAllText(path, json);
        Console.WriteLine(json);
        return 0;
    }
}
