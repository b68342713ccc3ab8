// Stand-in for the Windows Script Host object model COM library (IWshRuntimeLibrary: WshShell,
// IWshShortcut), which ToolsWidget uses on Windows to write the start-up shortcut. A shortcut is
// kept as a small text file of its properties at the shortcut's path, so it can be created, found
// and read back.
using System.Collections.Generic;
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        string IconLocation { get; set; }
        int WindowStyle { get; set; }
        void Save();
    }

    public interface WshShell
    {
        object CreateShortcut(string pathLink);
    }

    public class WshShellClass : WshShell
    {
        public object CreateShortcut(string pathLink)
        {
            return new Shortcut(pathLink);
        }
    }

    internal class Shortcut : IWshShortcut
    {
        private readonly string path;

        public string TargetPath { get; set; }
        public string WorkingDirectory { get; set; }
        public string IconLocation { get; set; }
        public int WindowStyle { get; set; }

        public Shortcut(string pathLink)
        {
            path = pathLink;
            TargetPath = WorkingDirectory = IconLocation = "";
            WindowStyle = 1;
            if (!File.Exists(path))
                return;
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(path))
            {
                int split = line.IndexOf('=');
                if (split > 0)
                    values[line.Substring(0, split)] = line.Substring(split + 1);
            }
            string value;
            if (values.TryGetValue("TargetPath", out value)) TargetPath = value;
            if (values.TryGetValue("WorkingDirectory", out value)) WorkingDirectory = value;
            if (values.TryGetValue("IconLocation", out value)) IconLocation = value;
            if (values.TryGetValue("WindowStyle", out value)) WindowStyle = int.Parse(value);
        }

        public void Save()
        {
            File.WriteAllLines(path, new string[] {
                "TargetPath=" + TargetPath,
                "WorkingDirectory=" + WorkingDirectory,
                "IconLocation=" + IconLocation,
                "WindowStyle=" + WindowStyle });
        }
    }
}
