using System;
using System.ComponentModel;
using System.IO;
using DockController;
using DockLib;
using Xunit;
using ControllerStatus = DockLib.DocUtils.ControllerStatus;
using IntegrityWorkflowStatus = DockLib.DocUtils.IntegrityWorkflowStatus;

namespace PriteVik.Tests
{
    /// <summary>
    /// Device diagnostics as DiagnosticWidget runs them through MainController (GetFullManifest,
    /// DoCheckIntegrity, DoRepair) on a stand-in device holding the stand-in server's files, one of
    /// them altered and one deleted.
    /// </summary>
    public class DiagnosticJobTests : IDisposable
    {
        readonly JobEnvironment env = new JobEnvironment();
        readonly MainController controller = MainController.Instance;
        readonly string navi;
        readonly string notes;

        public DiagnosticJobTests()
        {
            // set at start-up from the program's settings
            Program.MapDataVersionFile = "MapDataVersion.txt";
            Assert.Equal(ControllerStatus.IsRegisteredDevice, controller.Authenticated());
            // the device holds what the server offers...
            string components = Path.Combine(env.DataDir, "components");
            foreach (string target in Directory.GetDirectories(components))
                JobEnvironment.CopyFolder(target, env.Drive.TrimEnd(Path.DirectorySeparatorChar));
            // ...but one file altered and one deleted
            navi = env.Drive + "Navi/Bin/navi.exe";
            notes = env.Drive + "ReleaseNotes.txt";
            File.WriteAllText(navi, "stand-in navigation program 4.2.X\n");
            File.Delete(notes);
            Assert.Equal(ControllerStatus.Success, controller.GetFullManifest(Program.CurrentDevice));
        }

        public void Dispose()
        {
            Program.IntegrityProgressChanged -= Cancel;
            env.Dispose();
        }

        string ServerRepairStatus()
        {
            lock (env.Server.Records)
                return env.Server.Records.WorkFlows[env.Device.USN].CurrentRepairWorkFlowStatus;
        }

        static void Cancel(object sender, ProgressChangedEventArgs e)
        {
            // DiagnosticWidget.OnProgressChanged after the user's Cancel
            ((CancelableProgressChangedEvent)e).Cancel = true;
        }

        [Fact]
        public void ChecksRepairsAndVerifiesAlteredAndDeletedFiles()
        {
            controller.DoCheckIntegrity(null, null);
            Assert.Equal(IntegrityWorkflowStatus.NeedRepair, Program.CurrentIntegrityWorkFlowStatus);
            Assert.Equal(2, Program.Corrupted.Count);
            Assert.Equal(IntegrityWorkflowStatus.NeedRepair.ToString(), ServerRepairStatus());

            controller.DoRepair(null, null);
            Assert.Equal(IntegrityWorkflowStatus.Success, Program.CurrentIntegrityWorkFlowStatus);
            Assert.Equal(File.ReadAllBytes(Path.Combine(env.DataDir, "components", "0", "Navi", "Bin", "navi.exe")), File.ReadAllBytes(navi));
            Assert.Equal(File.ReadAllBytes(Path.Combine(env.DataDir, "components", "0", "ReleaseNotes.txt")), File.ReadAllBytes(notes));
            Assert.Equal(IntegrityWorkflowStatus.Success, (IntegrityWorkflowStatus)Enum.Parse(typeof(IntegrityWorkflowStatus), ServerRepairStatus()));

            controller.DoCheckIntegrity(null, null);
            Assert.Equal(IntegrityWorkflowStatus.Verified, Program.CurrentIntegrityWorkFlowStatus);
            Assert.Equal(0, Program.Corrupted.Count);
        }

        [Fact]
        public void CancelStopsARepairBeforeItTouchesTheDevice()
        {
            controller.DoCheckIntegrity(null, null);
            Program.IntegrityProgressChanged += Cancel;
            controller.DoRepair(null, null);
            Assert.Equal(IntegrityWorkflowStatus.INTEGRITY_WORKFLOW_STATUS_CANCELLED, Program.CurrentIntegrityWorkFlowStatus);
            Assert.Equal(IntegrityWorkflowStatus.Canceled, (IntegrityWorkflowStatus)Enum.Parse(typeof(IntegrityWorkflowStatus), ServerRepairStatus()));
            Assert.False(File.Exists(notes));
            Assert.Equal("stand-in navigation program 4.2.X\n", File.ReadAllText(navi));
        }

        [Fact]
        public void TheSizeCheckLooksForACardFileOnTheCard()
        {
            int before, after;
            long download;
            bool any;
            controller.FullManifest.Components.DownloadDeviceSize(true, out before, out download, out any);

            // the server offers a file for the SD card; a card comes in holding it, and the maps
            string card = Path.Combine(Path.GetDirectoryName(env.Drive.TrimEnd(Path.DirectorySeparatorChar)), "DEV_SD") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Path.Combine(env.DataDir, "components", "2"));
            JobEnvironment.CopyFolder(Path.Combine(env.DataDir, "components", "1"), card.TrimEnd(Path.DirectorySeparatorChar));
            File.WriteAllText(Path.Combine(env.DataDir, "components", "2", "CardInfo.txt"), "card\n");
            File.WriteAllText(card + "CardInfo.txt", "card\n");
            env.Device.AssignSDDrive(card);
            Assert.Equal(ControllerStatus.Success, controller.GetFullManifest(Program.CurrentDevice));

            controller.FullManifest.Components.DownloadDeviceSize(true, out after, out download, out any);
            Assert.Equal(before, after);
        }

        [Fact]
        public void OfflineBeginAsksForTheInternetAndOffersBeginAgain()
        {
            using (JobScreen screen = new JobScreen())
            {
                MainWindow window = JobScreen.OpenMainWindow();
                DiagnosticWidget diagnostics = JobScreen.Field<DiagnosticWidget>(JobScreen.Field<ToolsWidget>(window, "toolswidget1"), "diagnosticwidget3");
                try
                {
                    Program.Online = false;
                    JobScreen.Click(diagnostics, "btnBegin");
                    Assert.Equal(new[] { Languages.GetString("LostInternetConnection") }, screen.Texts);
                    Assert.True(JobScreen.Field<Gtk.Button>(diagnostics, "btnBegin").Visible);
                }
                finally
                {
                    Program.Online = true;
                    JobScreen.CloseMainWindow(window);
                }
            }
        }
    }
}
