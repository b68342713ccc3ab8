using System;
using System.IO;
using System.Threading;
using DockController;
using DockLib;
using Xunit;

namespace PriteVik.Tests
{
    /// <summary>
    /// The Export tile's state mileage and fuel log exports through the main window: the file named
    /// in the exporter's Windows Forms save dialog, the device's Truck.db or Fuel.db read by its
    /// export thread, the outcome on the status screen.
    /// </summary>
    public class ExportJobTests : IDisposable
    {
        readonly JobEnvironment env = new JobEnvironment();
        readonly JobScreen screen = new JobScreen();
        readonly string folder = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N"));
        readonly MainWindow window;

        public ExportJobTests()
        {
            MainController.Instance.Authenticated();
            window = JobScreen.OpenMainWindow();
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            JobScreen.CloseMainWindow(window);
            screen.Dispose();
            env.Dispose();
            Directory.Delete(folder, true);
        }

        /// <summary>The Export tile, then the export's button with the file named in its dialog; the status shown at the end.</summary>
        string Export(string button, string file)
        {
            ((Gtk.Button)JobScreen.Field(window, "btnExport")).Click();
            JobScreen.ChooseFile(file);
            ((Gtk.Button)JobScreen.Field(JobScreen.Field(window, "exportwidget1"), button)).Click();
            StatusMessage status = (StatusMessage)JobScreen.Field(window, "statusmessage1");
            Thread export = (Thread)JobScreen.Field(window, button == "btnSMB" ? "m_ExportThread" : "mf_ExportThread");
            JobScreen.RunUntil(() => (export == null || !export.IsAlive) && status.MsgFooter.Sensitive);
            return status.StatusMsgLabel.Text;
        }

        [Fact]
        public void BothExportsWriteTheDevicesRecordsInMilesAndKilometers()
        {
            // The status screen changes only on the GTK thread, not on the export thread.
            int gtkThread = Thread.CurrentThread.ManagedThreadId, otherThread = 0;
            ((StatusMessage)JobScreen.Field(window, "statusmessage1")).MsgFooter.StateChanged += delegate
            {
                if (Thread.CurrentThread.ManagedThreadId != gtkThread)
                    otherThread = Thread.CurrentThread.ManagedThreadId;
            };

            // A name without an extension is written as CSV.
            Assert.Equal(Languages.GetString("TNDDock544"), Export("btnSMB", Path.Combine(folder, "mileage")));
            Assert.Equal(new[] {
                "Date,State,Total miles,Toll miles,Non-toll miles,Total kilometers,Toll kilometers,Non-toll kilometers,Loaded",
                "3/4/2024,OH,84.9998,9.9997,75.0001,136.7940,16.0930,120.7010,Yes",
                "3/4/2024,IN,49.9999,0.0000,49.9999,80.4670,0.0000,80.4670,Yes",
                "3/5/2024,IL,119.9999,20.0001,99.9998,193.1210,32.1870,160.9340,No",
                "3/6/2024,ON,35.4182,7.4565,27.9617,57.0000,12.0000,45.0000,Yes" }, File.ReadAllLines(Path.Combine(folder, "mileage.csv")));

            Assert.Equal(Languages.GetString("TNDDock544"), Export("btnFuel", Path.Combine(folder, "fuel.csv")));
            Assert.Equal(new[] {
                "Date,State,Odometer miles,Odometer kilometers,Litres,Gallons,Cost",
                "3/4/2024,OH,158020.9078,254310.0000,378.50,99.99,412.57",
                "3/5/2024,IL,158232.1740,254650.0000,302.80,79.99,337.62",
                "3/6/2024,ON,158331.5934,254810.0000,250.00,66.04,402.25" }, File.ReadAllLines(Path.Combine(folder, "fuel.csv")));
            Assert.Equal(0, otherThread);
        }

        [Fact]
        public void AheadOfUTCTheMileageExportWritesTheSameDates()
        {
            string zone = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "Europe/Berlin");
            TimeZoneInfo.ClearCachedData();
            try
            {
                Assert.Equal(Languages.GetString("TNDDock544"), Export("btnSMB", Path.Combine(folder, "mileage.csv")));
                Assert.Equal("3/4/2024,OH,84.9998,9.9997,75.0001,136.7940,16.0930,120.7010,Yes", File.ReadAllLines(Path.Combine(folder, "mileage.csv"))[1]);
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void WithoutTheDevicesDatabasesBothExportsReportTheirErrorAndOffWindowsExcelIsRefused()
        {
            File.Delete(Path.Combine(env.Drive, "RM", "Truck.db"));
            File.Delete(Path.Combine(env.Drive, "RM", "Fuel.db"));

            Assert.Equal(Languages.GetString("TNDDock546"), Export("btnSMB", Path.Combine(folder, "mileage.csv")));
            Assert.Equal(Languages.GetString("TNDDock546"), Export("btnFuel", Path.Combine(folder, "fuel.csv")));
            Assert.Equal(Languages.GetString("TNDDock543"), Export("btnSMB", Path.Combine(folder, "mileage.xls")));
            Assert.Empty(Directory.GetFiles(folder));
        }
    }
}
