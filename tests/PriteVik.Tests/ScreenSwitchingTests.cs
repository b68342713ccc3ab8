using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using DockLib;
using Xunit;
using Item = DockLib.DocUtils.DRALARIAClickItem;

namespace PriteVik.Tests
{
    /// <summary>
    /// Screen switching: the program starts with a stand-in device under /Volumes and the
    /// stand-in server, then every screen name a caller passes goes through MainWindow.ProcessHideShow
    /// (and the tools' ToolsWidget.ProcessHideShow) and only the screen that caller means is shown.
    /// </summary>
    public class ScreenSwitchingTests : IDisposable
    {
        readonly string name = "SSW" + Guid.NewGuid().ToString("N").Substring(0, 6);
        readonly string data = Path.Combine(Path.GetTempPath(), "screens-" + Guid.NewGuid().ToString("N"));
        readonly JobEnvironment env = new JobEnvironment();

        public ScreenSwitchingTests()
        {
            JobEnvironment.Run(Path.Combine(JobEnvironment.RepoDir, "stubs", "device.sh"), "plug " + name);
            JobEnvironment.UseDataFolder(data);
        }

        public void Dispose()
        {
            JobEnvironment.Run(Path.Combine(JobEnvironment.RepoDir, "stubs", "device.sh"), "unplug " + name);
            env.Dispose();
            try { Directory.Delete(data, true); } catch (IOException) { }
        }

        /// <summary>Runs MainClass.Main; once the home screen is up, runs atHome on the GTK thread and ends the program.</summary>
        internal static void AtHome(Action<MainWindow> atHome)
        {
            Type mainClass = typeof(MainWindow).Assembly.GetType("PriteVik.MainClass");
            FieldInfo win = JobScreen.MainClassWindow;
            // Main runs once in a program's life: what an earlier start in this process left is cleared.
            win.SetValue(null, null);
            Program.AppStarted = false;
            Exception failed = new Exception("the main window never started");
            DateTime deadline = DateTime.Now.AddMinutes(1);
            GLib.Timeout.Add(500, delegate
            {
                var window = (MainWindow)win.GetValue(null);
                if ((window == null || !Program.AppStarted) && DateTime.Now < deadline)
                    return true;
                try
                {
                    if (window != null)
                    {
                        failed = null;
                        atHome(window);
                    }
                }
                catch (Exception ex) { failed = ex; }
                mainClass.GetMethod("CleanUpIcons").Invoke(null, null);
                if (window != null)
                {
                    Release(window);
                    window.Destroy();
                }
                Gtk.Application.Quit();
                return false;
            });
            // A thread of its own, as in MainWindowTests (ambient transaction left by WCF on this one).
            var program = new Thread(delegate()
            {
                try { mainClass.GetMethod("Main").Invoke(null, new object[] { new string[0] }); }
                catch (Exception ex) { failed = ex; }
            });
            program.Start();
            program.Join();
            win.SetValue(null, null);
            Program.AppStarted = false;
            // Saving the program's settings left the configuration read with this test's data folder
            // (user.config); a later start in another folder finds no service endpoints in it.
            typeof(System.Configuration.ConfigurationManager).GetMethod("RefreshSection").Invoke(null, new object[] { "system.serviceModel/client" });
            if (failed != null)
                throw new Exception("at home: " + failed.Message, failed);
        }

        /// <summary>
        /// A program has one main window; a test process starts several. What outlives a window is let
        /// go: its watch on /Volumes (later tests' devices) and its diagnostics' handler of the static
        /// Program.IntegrityProgressChanged (later tests' progress, drawn on widgets gone), and its timers.
        /// </summary>
        internal static void Release(MainWindow window)
        {
            JobScreen.Field<System.IO.FileSystemWatcher>(window, "m_TNDFileWatcher").EnableRaisingEvents = false;
            Program.IntegrityProgressChanged -= JobScreen.Field<DiagnosticWidget>(JobScreen.Field<ToolsWidget>(window, "toolswidget1"), "diagnosticwidget3").OnProgressChanged;
            // and its GLib timers (the internet check keeps no id): found by the handler's target
            JobScreen.RemoveTimers(target => target == window);
        }

        static KeyValuePair<Item, string> Pair(Item item, string panel)
        {
            return new KeyValuePair<Item, string>(item, panel);
        }

        static string Shown(Gtk.Container box)
        {
            return string.Join(" ", box.Children.Where(w => w.Visible).Select(w => w.Name));
        }

        [Fact]
        public void EveryScreenNameCallersPassShowsItsOwnScreen()
        {
            // (aliases share a value, so a list, not a dictionary)
            var screens = new List<KeyValuePair<Item, string>>
            {
                // MainWindow.ProcessHideShow: the panels of vboxOutsideBody left visible
                Pair(Item.UPDATE, "hboxUpdateMain2"), Pair(Item.Update, "hboxUpdateMain2"), Pair(Item.UpdateHomePage, "hboxUpdateMain2"),
                Pair(Item.REGISTRATION, "vboxRegistration"), Pair(Item.RightArrow, "vboxRegistration"),
                Pair(Item.NewUpdateAvailableHD100, "hboxHD100Introduction"), Pair(Item.HD100ForgotPassword, "hboxHD100Introduction"),
                Pair(Item.btn_HD100Activation, "hboxHD100Activation"), Pair(Item.HD100Pinging, "hboxHD100Introduction"),
                Pair(Item.Navifyconfigfile, "hboxPOIorExport poiwidget"),
                Pair(Item.EXPORT, "hboxPOIorExport exportwidget1"), Pair(Item.HD100Export, "hboxPOIorExport exportwidget1"),
                Pair(Item.SMB, "hBoxDownloadSMB"), Pair(Item.FUELLOGEXPORT, "hBoxDownloadSMB"),
                Pair(Item.Settings, "hboxSettings"), Pair(Item.Updates, "hboxSettings"), Pair(Item.PairingHomePage, "hboxSettings"),
                Pair(Item.FirmwareUpgrade, "vboxGeneralMessage"),
                Pair(Item.BtnMapDownload, "hboxSDCard"),
                Pair(Item.BtnLifetimeMapsBack, "hboxMapDownloadMain"),
                Pair(Item.TrafficHome, "hBoxMapUnlock"), Pair(Item.TrafficPredictiveHome, "hBoxMapUnlock"),
                Pair(Item.CymeVoAccount, "hboxCymeVoLogin"), Pair(Item.lbl_CymeVoTrips, "hboxCymeVoTrips"),
                Pair(Item.TruckStopSearch, "hboxRMTruckStop"), Pair(Item.RMTruckStopPurchase, "hboxRMTruckStop"), Pair(Item.btn_TruckRenewal, "hboxRMTruckStop"),
                Pair(Item.MyPreferencesSatisfactionSurvey, "hboxSurvey"),
                Pair(Item.Home, "vboxHome"), Pair(Item.Main, "vboxHome"), Pair(Item.MenuHome, "vboxHome"), Pair(Item.ProductHelp, "vboxHome"),
            };
            // ToolsWidget.ProcessHideShow, in the order a user meets them: the tool panel left visible
            var tools = new List<KeyValuePair<Item, string>>();
            Action<string, Item[]> tool = (panel, items) => tools.AddRange(items.Select(i => Pair(i, panel)));
            tool("vboxToolsMain", new[] { Item.idToolsTools, Item.HideAllTools, Item.StorageHomePage, Item.ChangeHD100BackupDrive });
            tool("vboxBackupUserDataMain", new[] { Item.btnBackupUserData });
            tool("vboxTaskActive", new[] { Item.btnStartBackupUserData, Item.BtnStartBackup, Item.BtnStartDevDiagnostics, Item.BtnStartSendLogs, Item.BtnStartRestoreUserData });
            tool("vboxSendLogsMain", new[] { Item.btnSendLogs });
            tool("vboxDiagnosticsMain", new[] { Item.btnDevDiagnostics });
            tool("vboxRestoreUserDataMain", new[] { Item.btnRestoreUserData, Item.PairingHDPage, Item.UpdateDevice, Item.BtnBackupCancel, Item.SelectFilesToLoad,
                Item.PairingSuccessfulPage, Item.BtnStartHD100, Item.BtnUnpairHD100Message, Item.BtnUnpairHD100, Item.BtnUnpairHD100Pairing });

            var wrong = new List<string>();
            AtHome(window =>
            {
                var body = JobScreen.Field<Gtk.VBox>(window, "vboxOutsideBody");
                var poiOrExport = JobScreen.Field<Gtk.HBox>(window, "hboxPOIorExport");
                Program.LifeTimeMapsLocked = false;
                // MainClass.CymeVoTrips is called only with an access code (the stand-in's ROADTRIP).
                Program.CymeVoAccessCode = "ROADTRIP";
                foreach (var screen in screens)
                {
                    window.ProcessHideShow(screen.Key);
                    string shown = Shown(body);
                    if (poiOrExport.Visible)
                        shown += " " + string.Join(" ", new[] { "poiwidget", "exportwidget1" }.Where(w => JobScreen.Field<Gtk.Widget>(window, w).Visible));
                    if (shown != screen.Value)
                        wrong.Add(screen.Key + ": " + shown);
                }
                var toolsWidget = JobScreen.Field<ToolsWidget>(window, "toolswidget1");
                var toolPanels = (Gtk.Container)toolsWidget.Child;
                window.ProcessHideShow(Item.Settings);
                foreach (var step in tools)
                {
                    toolsWidget.ProcessHideShow(step.Key);
                    if (step.Key == Item.btnDevDiagnostics)
                    {
                        // Diagnostics fetch the full manifest on a thread and redraw when it is in:
                        // that happens here, not in a later test.
                        var diagnostics = JobScreen.Field<DiagnosticWidget>(toolsWidget, "diagnosticwidget3");
                        JobScreen.Field<Thread>(diagnostics, "m_FullManifestThread").Join(30000);
                        JobScreen.Pump();
                    }
                    string shown = Shown(toolPanels).Replace("hboxToolsHeader", "").Trim();
                    if (shown != step.Value)
                        wrong.Add("tools " + step.Key + ": " + shown);
                }
            });
            Assert.Empty(wrong);
        }

        [Fact]
        public void TheHomeTilesPageToTheEndAndBackWithLiveArrows()
        {
            AtHome(window =>
            {
                var left = JobScreen.Field<Gtk.Button>(window, "btnLeftArrow");
                var right = JobScreen.Field<Gtk.Button>(window, "btnRightArrow");
                while (right.Sensitive)
                    right.Click();
                left.Click();
                Assert.True(left.Sensitive && right.Sensitive, "an arrow off between pages");
                // the arrow images taken off at the last page are drawn live again
                Assert.Equal(Gtk.StateType.Normal, right.Image.State);
                Assert.Equal(Gtk.StateType.Normal, left.Image.State);
            });
        }
    }
}
