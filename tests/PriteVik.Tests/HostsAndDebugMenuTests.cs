using System;
using System.IO;
using System.Linq;
using DockLib;
using StandIn;
using Xunit;

namespace PriteVik.Tests
{
    /// <summary>
    /// Server choice and debug menu: with a HOSTS file in the cache folder, start-up asks
    /// for the server (FormHostSelect) and then talks to the one chosen; the debug menu's cache clear
    /// empties the component cache.
    /// </summary>
    public class HostsAndDebugMenuTests : IDisposable
    {
        readonly string name = "HST" + Guid.NewGuid().ToString("N").Substring(0, 6);
        readonly string data = Path.Combine(Path.GetTempPath(), "hosts-" + Guid.NewGuid().ToString("N"));
        readonly JobEnvironment env = new JobEnvironment();
        readonly StandInServer chosen = new StandInServer();

        public HostsAndDebugMenuTests()
        {
            chosen.Start(JobEnvironment.FreePort(), env.DataDir, Path.Combine(env.Root, "chosen"));
            JobEnvironment.Run(Path.Combine(JobEnvironment.RepoDir, "stubs", "device.sh"), "plug " + name);
            JobEnvironment.UseDataFolder(data);
        }

        public void Dispose()
        {
            JobEnvironment.Run(Path.Combine(JobEnvironment.RepoDir, "stubs", "device.sh"), "unplug " + name);
            chosen.Stop();
            env.Dispose();
            Program.ServerName = null;
            try { Directory.Delete(data, true); } catch (IOException) { }
        }

        /// <summary>Answers the program's dialogs as a user would: picks the first server, says Yes.</summary>
        static bool Answer()
        {
            foreach (Gtk.Window window in Gtk.Window.ListToplevels().Where(w => w.Visible))
            {
                if (window is FormHostSelect)
                {
                    JobScreen.Field<Gtk.TreeView>(window, "Servers_LB").SetCursor(new Gtk.TreePath("0"), null, false);
                    JobScreen.Field<Gtk.Button>(window, "buttonOk").Click();
                }
                else if (window is Gtk.MessageDialog)
                    ((Gtk.Dialog)window).Respond(Gtk.ResponseType.Yes);
            }
            return true;
        }

        [Fact]
        public void TheChosenServerIsUsedAndTheDebugMenuClearsTheComponentCache()
        {
            string cache = Path.Combine(data, "PriteVik", "Cache");
            Directory.CreateDirectory(cache);
            string service = chosen.BaseUrl + "/eventprocessingservice.svc";
            File.WriteAllText(Path.Combine(cache, "HOSTS"), "Chosen\n" + service + "\n\nOther\nhttp://127.0.0.1:1/eventprocessingservice.svc\n");
            string component = Path.Combine(cache, "ComponentCache", "Component_9");
            uint answering = GLib.Timeout.Add(200, Answer);
            try
            {
                ScreenSwitchingTests.AtHome(window =>
                {
                    Assert.Equal(service, Program.DevelopmentService);
                    Assert.Equal("Chosen", Program.ServerName);
                    Directory.CreateDirectory(component);
                    JobScreen.Handle(window, "OnClearComponentCache");
                });
            }
            finally
            {
                GLib.Source.Remove(answering);
            }
            Assert.Contains(chosen.Records.Devices, d => d.USN != null);
            Assert.Empty(env.Server.Records.Devices);
            Assert.False(Directory.Exists(component), "component cache kept");
        }

        [Fact]
        public void AKnownServerResetsTheMapDataVersionWithoutADevice()
        {
            string hosts = Path.Combine(env.Root, "HOSTS");
            File.WriteAllText(hosts, "Test\nhttp://docktest.example/calvoraservice/eventprocessingservice.svc\n\nDev\nhttp://devhost.example:89/calvoraservice/eventprocessingservice.svc\n");
            Program.CurrentDevice = null;
            // The choice rewrites these; later tests read them as the configuration set them.
            string[] urls = { Program.SupportURL, Program.DrariNoSupportURL, Program.PrivacyURL, Program.POIURL, Program.POIErrorURL, Program.LifetimeMapsURL, Program.MapDownloadURL };
            Gtk.Application.Init();
            var form = new FormHostSelect(hosts);
            try
            {
                JobScreen.Handle(form, "OnButtonOkClicked");
                Assert.Equal("http://docktest.example/CalvoRaMapService/MapDataService.svc", form.DevelopmentMapService);
                // the first server's support addresses, not the last one listed
                Assert.Equal("http://supporttest.example", Program.DrariNoSupportURL);
            }
            finally
            {
                form.Destroy();
                Program.SupportURL = urls[0]; Program.DrariNoSupportURL = urls[1]; Program.PrivacyURL = urls[2]; Program.POIURL = urls[3];
                Program.POIErrorURL = urls[4]; Program.LifetimeMapsURL = urls[5]; Program.MapDownloadURL = urls[6];
            }
        }
    }
}
