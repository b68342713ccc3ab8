/*
 * Exports a device's fuel database to a spreadsheet or CSV file the user picks. SelectFile shows a
 * save dialog, which BuildFilter sets up with formats that depend on whether Excel was detected at
 * construction. ProcessDownload then finds the fuel database on the current device and hands it to
 * ProcessFuelDownload. That method checks the chosen name and picks the format, then
 * DownloadFuelFile runs the export. Each outcome is left as a localized message in ExportStatusMsg
 * instead of being thrown.
 */
using System;
using System.IO;
using System.Data;
using Gtk;
using System.ComponentModel;
using DockLib;
using System.Windows.Forms;


namespace PriteVik
{

	[ToolboxItem(true)]
	public class FuelExporter : Gtk.Bin
	{

        /// <summary>
        /// Localized outcome of the last export or validation step; null until one has run.
        /// </summary>
        private String exportStatusMsg;
        /// <summary>
        /// Created by SelectFile; the export methods read the chosen name from it, so SelectFile
        /// must run before ProcessDownload.
        /// </summary>
        private SaveFileDialog chooser  = null;
        /// <summary>
        /// Working directory captured when the object is created; it is restored before each export
        /// and after a failure.
        /// </summary>
        private String InitialDirectory = Directory.GetCurrentDirectory();
        private Boolean _excelInstalled  = false;
        /// <summary>
        /// Matches the filter order BuildFilter builds when Excel is present: 1 for .xls, 2 for
        /// .csv.
        /// </summary>
        private int     _filterIndex     = 1;

		public FuelExporter()
		{
            Initialize();
        }
                

        public String ExportStatusMsg
        {
            get { return exportStatusMsg; }
        }

        private void Initialize()
        {

            _excelInstalled = false;
            // Off Windows the flag stays false, so only CSV is offered.
            if (Program.IsWindows)
            {
                try
                {
                    Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot;
                    // Detection rests on this key: OpenSubKey returns null when it is missing, so
                    // Close throws and the catch leaves the flag false.
                    key = key.OpenSubKey("Excel.Application\\CurVer");
                    
                    key.Close();
                    _excelInstalled = true;
                }
                catch (Exception ex)
                {
                    Program.Log.Info("State Mileage Breakdown Initialization failed " + DALDENORDockException.GetFullDescription(ex));
                    _excelInstalled = false;
                }
            }
            
        }

        
        private void BuildFilter(SaveFileDialog chooser)
        {
            try
            {
                chooser.OverwritePrompt   = true;
                // Only the first dialog opens on the desktop; clearing the shared flag lets later
                // dialogs keep their default folder.
                if (Program.InitialFuelDirectory)
                {
                    chooser.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    Program.InitialFuelDirectory = false;
                }
                // Filter positions line up with DRALARIAFileFilters, so .xls is index 1 and .csv
                // index 2.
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


       private Boolean DownloadFuelFile(String szOrigDirectory, String truckPath, string cunits, string fileName, int filterIndex)
        {

           // Removes the name as typed in the dialog, which may lack the extension
           // ProcessFuelDownload adds.
           if (File.Exists(chooser.FileName))
               File.Delete(chooser.FileName);
            Directory.SetCurrentDirectory(szOrigDirectory);
            // cunits must be an integer string, and ProcessDownload passes "0". A result of 0
            // means success, 1 means the device had no fuel logs, and anything else is a failure.
            int result = DownloadFuelUtil.ProcessFuel(truckPath, fileName, Convert.ToInt32(cunits), filterIndex);
            if (result == 0)
            {
                exportStatusMsg = Languages.GetString("TNDDock544");
            }
            else if (result == 1)
            {
                exportStatusMsg = Languages.GetString("LblNoFuelLogs");
            }
            else
            {
                if (Program.IsDeviceConnected)
                    exportStatusMsg = Languages.GetString("TNDDock546");
                else
                    exportStatusMsg = Languages.GetString("DeviceMustBeConnected");
                Program.Log.Error("Fuel export failed ");
            }

            // Only result 0 counts as success for the caller.
            if (result == 0) return true;
            return false;
        }

        private Boolean ProcessFuelDownload(String szOrigDirectory, RMDevice device, String truckPath, string cunits)
        {

            // A connected but corrupted device gets the failure message, a disconnected one the
            // connect prompt; the dialog's name is never read on this path.
            if (!Program.IsDeviceConnected || Program.IsDeviceCorrupted)
            {
                if (Program.IsDeviceConnected)
                    exportStatusMsg = Languages.GetString("TNDDock546");
                else
                    exportStatusMsg = Languages.GetString("DeviceMustBeConnected");
                return false;
            }

            if (Program.IsWindows)
            {
                // On Windows the name must contain a dot and end in .csv, or in .xls only when
                // Excel was detected; for example report.xls without Excel is rejected.
                if (!(chooser.FileName.ToLower().IndexOf(".") >= 0 &&
                      ((chooser.FileName.ToLower().EndsWith(".xls") && _excelInstalled) ||
                      chooser.FileName.ToLower().EndsWith(".csv"))))
                {
                    Directory.SetCurrentDirectory(szOrigDirectory);
                    exportStatusMsg = Languages.GetString("TNDDock542");
                    return false;
                }
            }
            else
            {
                // Elsewhere, a name whose file part has a dot past its first character must end in
                // .csv; a name with no extension passes and gets one appended below.
                if (System.IO.Path.GetFileName(chooser.FileName).IndexOf(".") > 0 && !chooser.FileName.ToLower().EndsWith(".csv"))
                {
                    Directory.SetCurrentDirectory(szOrigDirectory);
                    exportStatusMsg = Languages.GetString("TNDDock543");
                    return false;
                }
            }
            String fileName = chooser.FileName;
            // Example: fuel becomes fuel.xls with filter 1 when Excel is present, otherwise
            // fuel.csv with filter 2. An existing extension picks the filter: .xls gives 1,
            // anything else 2.
            if (!(System.IO.Path.GetFileName(chooser.FileName).IndexOf(".") > 0))
            {
                if (_excelInstalled)
                {
                    fileName = chooser.FileName + ".xls";
                    _filterIndex = (int)DRALARIAFileFilters.ExcelFiles;
                }
                else
                {
                    fileName = chooser.FileName + ".csv";
                    _filterIndex = (int)DRALARIAFileFilters.CSVFiles;
                }
            }
            else
            {
                if (chooser.FileName.ToLower().EndsWith(".xls")) _filterIndex = (int)DRALARIAFileFilters.ExcelFiles;
                else _filterIndex = (int)DRALARIAFileFilters.CSVFiles;
            }
            //Always delete a previous version if it exists                   
            if (File.Exists(fileName))
                File.Delete(fileName);

            return DownloadFuelFile(szOrigDirectory, truckPath, cunits, fileName, _filterIndex);

        }
        
        public Window MyParent
        {
            get { return Program.MainWindow; }
        }


        /// <summary>
        /// Returns true only when the dialog is not cancelled and gives a non-empty name; any
        /// exception while showing it also returns false.
        /// </summary>
        public Boolean SelectFile()
        {
            chooser = new SaveFileDialog();
            try
            {
                BuildFilter(chooser);

                //Display the dialog
                DialogResult chosen = chooser.ShowDialog();
                // Under Mono on X11 the dialog's window leaves the screen only once its messages are handled.
                System.Windows.Forms.Application.DoEvents();
                if (chosen == DialogResult.Cancel)
                {
                    return false;
                }

                //get the file path selected

                String filePath = chooser.FileName;
                if (String.IsNullOrEmpty(filePath))
                {
                    return false;
                }

                return true;
            }
            catch(Exception )
            {
                return false;
            }
        }

        public void ProcessDownload()
        {
                
            try
            {

               

                // Fuel.db under the device's user data folder is the source passed to the export.
                RMDevice dev       = Program.CurrentDevice;
                String cunits     = "0";
                
                String file       = dev.RMUserDataPath + System.IO.Path.DirectorySeparatorChar + "Fuel.db";
                
                
                // The boolean result is dropped; callers read ExportStatusMsg to learn the
                // outcome.
                ProcessFuelDownload(InitialDirectory, dev, file,cunits);
                
            }
            catch (Exception ex)
            {
                // Any exception restores the working directory and reports failure, with the
                // message depending on whether a device is connected.
                Directory.SetCurrentDirectory(InitialDirectory);
                if (Program.IsDeviceConnected)
                    exportStatusMsg = Languages.GetString("TNDDock546");
                else
                    exportStatusMsg = Languages.GetString("DeviceMustBeConnected");
                Program.Log.Error(string.Format("Export Fuel Routine failed {0}", DALDENORDockException.GetFullDescription(ex)));
            }
        }

        
	}
}
