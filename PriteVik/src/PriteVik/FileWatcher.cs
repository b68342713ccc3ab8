/*
 * Watches the /Volumes/ directory and starts raising events as soon as it is constructed.
 */
using System.IO;

namespace PriteVik
{
    public class FileWatcher : FileSystemWatcher
    {
        public FileWatcher()
        {
            Filter = "";
            Path = "/Volumes/";
            EnableRaisingEvents = true; // Begin watching.
        }
    }
}
