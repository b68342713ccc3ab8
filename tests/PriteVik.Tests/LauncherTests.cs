using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace PriteVik.Tests
{
    /// <summary>
    /// Runs PriteVikLauncher.exe from a copy of the install folder, with its cache under a temporary
    /// XDG_DATA_HOME, on a client-update manifest and files the test lays out.
    /// </summary>
    public class LauncherTests : IDisposable
    {
        readonly string root = Path.Combine(Path.GetTempPath(), "launcher-" + Guid.NewGuid().ToString("N"));
        readonly string install;
        readonly string clientCache;

        public LauncherTests()
        {
            install = Path.Combine(root, "install");
            clientCache = Path.Combine(root, "data", "PriteVik", "Cache", "ClientCache");
            Directory.CreateDirectory(install);
            Directory.CreateDirectory(clientCache);
            var here = AppDomain.CurrentDomain.BaseDirectory;
            foreach (var name in new[] { "PriteVikLauncher.exe", "PriteVikLauncher.exe.config", "log4net.dll" })
                File.Copy(Path.Combine(here, name), Path.Combine(install, name));
            // PriteVik.exe itself is a script that records that it was started.
            File.WriteAllText(Path.Combine(install, "PriteVik.exe"), "#!/bin/sh\necho started \"$@\" > started.txt\n");
            Mono.Unix.Native.Syscall.chmod(Path.Combine(install, "PriteVik.exe"), Mono.Unix.Native.FilePermissions.ACCESSPERMS);
        }

        public void Dispose()
        {
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        void Manifest(params string[] lines)
        {
            var body = "";
            foreach (var l in lines)
            {
                var p = l.Split('|');
                body += "<ManifestLine><FileName>" + p[0] + "</FileName><InstallPath>" + p[1] + "</InstallPath><VersionKey>" + p[2] + "</VersionKey></ManifestLine>";
            }
            File.WriteAllText(Path.Combine(clientCache, "manifest.xml"), "<ManifestModel><Lines>" + body + "</Lines></ManifestModel>");
        }

        void Run(string args = "")
        {
            var psi = new ProcessStartInfo("mono", "PriteVikLauncher.exe " + args) { WorkingDirectory = install, UseShellExecute = false };
            psi.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(root, "data");
            using (var p = Process.Start(psi))
                Assert.True(p.WaitForExit(60000));
            for (int i = 0; i < 50 && !File.Exists(Path.Combine(install, "started.txt")); i++)
                System.Threading.Thread.Sleep(100);
            Assert.True(File.Exists(Path.Combine(install, "started.txt")), "PriteVik.exe was not started");
        }

        [Fact]
        public void CopiesEveryDownloadedFileIntoTheInstallFolder()
        {
            File.WriteAllText(Path.Combine(clientCache, "k1"), "new dll");
            File.WriteAllText(Path.Combine(clientCache, "k2"), "new image");
            Manifest("DockLib.dll|.|k1", "logo.png|Images/TND|k2");
            Run("-auto");
            Assert.Equal("new dll", File.ReadAllText(Path.Combine(install, "DockLib.dll")));
            Assert.Equal("new image", File.ReadAllText(Path.Combine(install, "Images", "TND", "logo.png")));
            Assert.Equal("started -auto", File.ReadAllText(Path.Combine(install, "started.txt")).Trim());
        }

        [Fact]
        public void CopiesNothingWhenAFileIsMissing()
        {
            File.WriteAllText(Path.Combine(clientCache, "k1"), "new dll");
            Manifest("DockLib.dll|.|k1", "other.dll|.|missing");
            Run();
            Assert.False(File.Exists(Path.Combine(install, "DockLib.dll")));
            Assert.False(File.Exists(Path.Combine(install, "other.dll")));
        }

        [Fact]
        public void RefusesAnEntryPointingOutsideTheInstallFolder()
        {
            File.WriteAllText(Path.Combine(clientCache, "k1"), "evil");
            Manifest("evil.txt|../outside|k1");
            Run();
            Assert.False(File.Exists(Path.Combine(root, "outside", "evil.txt")));
        }
    }
}
