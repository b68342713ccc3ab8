/*
 * Exports a state mileage breakdown from the current device's Truck.db into a spreadsheet file the
 * user picks. SelectFile must run first, because it creates the shared SaveFileDialog.
 * ProcessDownload then reads the dialog's FileName, checks its extension by platform, adds an
 * extension if there is none, and passes the export to DownloadSMBUtil.ProcessSMB with a filter
 * index, 1 for .xls and 2 for .csv. ProcessDownload returns nothing, so the outcome is left as a
 * localized message in ExportStatusMsg. Excel output is offered only when construction found Excel
 * registered on Windows.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
namespace PriteVik
{
    using System.ComponentModel;
    using Gtk;
    using Mono.Unix;
    using DockLib;
    using Microsoft.Win32;

    [System.ComponentModel.ToolboxItem(true)]
	public class SMBExporter : Gtk.Bin
	{
		private string exportStatusMsg;
        /// <summary>
        /// SelectFile creates a new dialog on each call, and ProcessDownload reads it later, so it
        /// carries the chosen path between the two calls.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog chooser = null;
        /// <summary>
        /// Taken from the process's current directory when the exporter is constructed; the export
        /// paths set the current directory back to it.
        /// </summary>
        private string InitialDirectory = System.IO.Directory.GetCurrentDirectory();
        /// <summary>
        /// Decides whether .xls is offered and accepted; it stays false on any platform other than
        /// Windows.
        /// </summary>
        private bool _excelInstalled = false;
        /// <summary>
        /// 1 means .xls and 2 means .csv, matching the order of the two filter entries shown when
        /// Excel is present.
        /// </summary>
        private int _filterIndex = 1;
        /// <summary>
        /// SMBExporter ctor
        /// </summary>
        public SMBExporter()
        {
            Initialize();
        }
        public string ExportStatusMsg
        {
            get
            {
                return exportStatusMsg;
            }
        }
		private void Initialize()
		{
            _excelInstalled = false;
            if (Program.IsWindows)
            {
                try
                {
                    Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.ClassesRoot;
                    // OpenSubKey returns null when the key is absent, so the Close below then
                    // throws and the catch leaves the flag false; reaching the assignment means
                    // the key exists.
                    rk = rk.OpenSubKey(@"Excel.Application\CurVer");
                    rk.Close();
                    _excelInstalled = true;
                }
                catch (Exception ex)
                {
                    Program.Log.Info("State Mileage Breakdown Initialization failed " + DALDENORDockException.GetFullDescription(ex));
                    _excelInstalled = false;
                }
            }
        }
        /// <summary>
        /// Build the file filter
        /// </summary>
        /// <param name="chooser">save chooser</param>
        private void BuildFilter(SaveFileDialog chooser)
        {
            try
            {
                chooser.OverwritePrompt = true;
                // Only a dialog built while the shared flag is set starts on the Desktop; clearing
                // the flag leaves later dialogs at their own default folder.
                if (Program.InitialSMBDirectory)
                {
                    chooser.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                    Program.InitialSMBDirectory = false;
                }

                // Entries are description|pattern pairs: with Excel, .xls comes first and .csv
                // second, otherwise .csv is the only entry.
                if (_excelInstalled)
                {
                    chooser.Filter = "excel files (*.xls)|*.xls|comma separated values (*.csv)|*.csv";
                }
                else
                {
                    chooser.Filter = "comma separated data (*.csv)|*.csv";
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error("State Mileage Breakdown Filter Error " + DALDENORDockException.GetFullDescription(ex));
            }
        }
        /// <summary>
        /// Download the SMB file
        /// </summary>
        /// <param name="szOrigDirectory">original directory</param>
        /// <param name="truckPath">truck path</param>
        /// <param name="cunits">US or METRIC</param>
        /// <param name="fileName">filename</param>
        /// <param name="filterIndex">filter index</param>
        /// <returns>true or false</returns>
        private bool DownloadSMBFile(string szOrigDirectory, string truckPath, string cunits, string fileName, int filterIndex)
        {
            // This deletes the file exactly as typed, which may lack the extension that was added
            // to fileName.
            if (System.IO.File.Exists(chooser.FileName))
                System.IO.File.Delete(chooser.FileName);
            System.IO.Directory.SetCurrentDirectory(szOrigDirectory);
            // do the actual download
            int nStatus = DownloadSMBUtil.ProcessSMB(truckPath, fileName, Convert.ToInt32(cunits), filterIndex);
            // Status 0 is success and 1 has its own message; any other value is a failure whose
            // message depends on whether the device is still connected.
            if (nStatus == 0)
            {
                exportStatusMsg = Languages.GetString("TNDDock544");
            }
            else if (nStatus == 1)
            {
                exportStatusMsg = Languages.GetString("TNDDock545");
            }
            else
            {
                if (Program.IsDeviceConnected)
                    exportStatusMsg = Languages.GetString("TNDDock546");
                else
                    exportStatusMsg = Languages.GetString("DeviceMustBeConnected"); 
                Program.Log.Error("State Mileage BreakDown export failed ");
            }
            // Only status 0 counts as success for the caller.
            if (nStatus == 0) // success 
                return true;
            else
                return false;
        }
        /// <summary>
        /// Process the download
        /// </summary>
        /// <param name="szOrigDirectory">original directory to switch back to</param>
        /// <param name="device">current device</param>
        /// <param name="truckPath">truck path</param>
        /// <param name="cunits">US or METRIC</param>
        /// <returns>true or false</returns>
        private bool ProcessSMBDownload(string szOrigDirectory, RMDevice device, string truckPath, string cunits)
        {
            // if they get to this point, then the device is no longer connected
            if (!Program.IsDeviceConnected || Program.IsDeviceCorrupted)
            {
                if (Program.IsDeviceConnected)
                    exportStatusMsg = Languages.GetString("TNDDock546");
                else
                    exportStatusMsg = Languages.GetString("DeviceMustBeConnected");
                return false;
            }

            // we don't know for sure what the file is, need to parse through it
            if (Program.IsWindows)
            {
                // On Windows a name is accepted only if the full path contains a dot, ends in .csv
                // or .xls, and is not .xls while Excel is absent; for example report.xls without
                // Excel and plain report are both rejected.
                if (!(chooser.FileName.ToLower().IndexOf(".") >= 0 &&
                   (!chooser.FileName.ToLower().EndsWith(".xls") || _excelInstalled) &&
                    (chooser.FileName.ToLower().EndsWith(".csv") || chooser.FileName.ToLower().EndsWith(".xls"))))
                {
                    System.IO.Directory.SetCurrentDirectory(szOrigDirectory);
                    this.exportStatusMsg = Languages.GetString("TNDDock542");
                    return false;
                }
            }
            else
            {
                // Elsewhere only the file-name part is checked: a name with an extension other
                // than .csv is rejected, while a name with no dot, or whose only dot is its first
                // character, passes and gets .csv below.
                if (System.IO.Path.GetFileName(chooser.FileName).IndexOf(".") > 0 && !chooser.FileName.ToLower().EndsWith(".csv"))
                {
                    System.IO.Directory.SetCurrentDirectory(szOrigDirectory);
                    this.exportStatusMsg = Languages.GetString("TNDDock543");
                    return false;
                }
            }
            string fileName = chooser.FileName;
            // A name with no dot after its first character gets the preferred extension, so trip
            // becomes trip.xls with Excel or trip.csv without; otherwise the filter index follows
            // the existing extension.
            if (!(System.IO.Path.GetFileName(chooser.FileName).IndexOf(".") > 0))
            {
                if (_excelInstalled)
                {
                    fileName = chooser.FileName + ".xls";
                    _filterIndex = 1;
                }
                else
                {
                    fileName = chooser.FileName + ".csv";
                    _filterIndex = 2;
                }
            }
            else
            {
                if (chooser.FileName.ToLower().EndsWith(".xls"))
                    _filterIndex = 1;
                else
                    _filterIndex = 2;
            }
            // we want to overwrite anyway- so let's delete it
            if (System.IO.File.Exists(fileName))
                System.IO.File.Delete(fileName);
            // By the time this returns, DownloadSMBFile has already put the matching message in
            // exportStatusMsg.
            return DownloadSMBFile(szOrigDirectory, truckPath, cunits, fileName, _filterIndex);
        }
        /// <summary>
        /// Set the parent of the window, to make it model
        /// </summary>
        public Gtk.Window MyParent
        {
            get
            {
                // Returns the program's main window, whatever widget hierarchy this exporter sits
                // in.
                return Program.MainWindow;
            }
        }

      
        /// <summary>
        /// Call the file chooser
        /// </summary>
        /// <returns></returns>
        public bool SelectFile()
        {
            // A new dialog on every call, so the settings from BuildFilter apply only to this
            // instance.
            chooser = new System.Windows.Forms.SaveFileDialog();
            try
            {
                BuildFilter(chooser);
                DialogResult chosen = chooser.ShowDialog();
                // Under Mono on X11 the dialog's window leaves the screen only once its messages are handled.
                System.Windows.Forms.Application.DoEvents();
                // Only Cancel or an empty name counts as no selection; any exception while
                // building or showing the dialog also gives false.
                if (chosen == DialogResult.Cancel)
                {
                    return false;
                }
                string filename = chooser.FileName;
                if (string.IsNullOrEmpty(filename))
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Process SMB Download of truck.db
        /// </summary>
        public void ProcessDownload()
        {
            try
            {
                RMDevice device = Program.CurrentDevice;
                // The database is looked for as Truck.db directly inside the device's user data
                // folder.
                string truckPath = device.RMUserDataPath + System.IO.Path.DirectorySeparatorChar + "Truck.db";
                // Goes through Convert.ToInt32, so this path always exports with unit code 0.
                string cunits = "0";
                // The returned flag is discarded; callers learn the outcome from ExportStatusMsg.
                ProcessSMBDownload(InitialDirectory, device, truckPath, cunits);
            }
            catch (Exception ex)
            {
                // Any exception on the way restores the working directory and sets a message that
                // depends on whether the device is connected.
                System.IO.Directory.SetCurrentDirectory(InitialDirectory);
                if (Program.IsDeviceConnected)
                    exportStatusMsg = Languages.GetString("TNDDock546");
                else
                    exportStatusMsg = Languages.GetString("DeviceMustBeConnected"); 
                Program.Log.Error("State Mileage Breakdown Routine failed " + DALDENORDockException.GetFullDescription(ex));
            }
        }
    }
}
