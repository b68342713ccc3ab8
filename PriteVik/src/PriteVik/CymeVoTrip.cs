/*
 * Shows one trip as a row with its name, last-updated date and a send button. Clicking the button
 * writes the trip's waypoints as a CSV file onto the connected device. The constructor runs Build
 * before Initialize because Build creates the widgets that Initialize styles and relabels.
 * SetTripData stores the trip entry number in the button's Name, and the click handler reads it
 * back from the sender to fetch the trip XML. The handler then walks the trip's metadata and wpt
 * children in document order: metadata creates the file, and each waypoint appends one line.
 */
using System;
using System.Windows.Forms;
using DockLib;
using Gtk;

namespace PriteVik
{
	[System.ComponentModel.ToolboxItem(true)]
	public partial class CymeVoTrip : Gtk.Bin
	{
		public CymeVoTrip()
		{
			this.Build();
			Initialize();
		}

		public void Initialize()
		{
			DocUtils.SetLabelStyleBold(lblTripName);
			DocUtils.SetStyle13(lblTripDate);
			// Replaces the text Build put in this label with a localized one followed by a colon.
			lblLastUpdated.Text = Languages.GetString("LblLastUpdated") + ":";
			DocUtils.SetLabelStyleBold2(lblLastUpdated);
			btnSendDevice.Label = Languages.GetString("LblCymeVoSendToDevice");
			btnSendDevice.Image = new Gtk.Image(Gtk.Stock.Redo, IconSize.Button);

			//Mac requires lagers buttons, might be windows too
			if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width <= 1024)
			{
				btnSendDevice.WidthRequest = 150;
				btnSendDevice.HeightRequest = 30;
				vboxTripInfo.WidthRequest = 300;
			}



			//Fix for Linux, but doesn't seem to hurt others
			btnSendDevice.Image.Show();
		}

		protected void OnBtnSendDeviceClicked(object sender, System.EventArgs e)
		{

			// Without a connected device nothing is written; the user sees a message and an
			// analytics event is recorded.
			if (!Program.IsDeviceConnected)
			{
				DockDialog dialog = new DockDialog(null);
				dialog.ShowMessageFromKey ("DeviceMustBeConnected");
				DocUtils.UpdateSQLLiteAnalytics(39, 13);

				return;
			}

			Gtk.Button b = (Gtk.Button)sender;
			// The trip ID comes from the button's Name, which SetTripData sets; before that call
			// the Name is still "btnSendDevice" and the conversion throws a FormatException.
			int tripID = System.Convert.ToInt32(b.Name);
			System.Xml.XmlNode TripDataNode = DocUtils.GetCymeVoTrip(tripID);
			bool first_time = true;

			System.IO.TextWriter tw = null;
			int index =  0;

			foreach (System.Xml.XmlNode node in TripDataNode)
			{
				if (node.Name.Equals ("metadata")) {
					System.Xml.XmlNodeList MetaNodes = node.ChildNodes;
					string name = null, lastModified = null;

					foreach (System.Xml.XmlNode node2 in MetaNodes) {
						if (node2.Name.Equals ("name")) {
							name = node2.InnerText;
							// Any character other than ASCII letters, digits, space or hyphen
							// becomes an underscore so the name can go into a file name, e.g.
							// "Trip/1" becomes "Trip_1".
							System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex("[^a-zA-Z0-9 -]");
							name = rgx.Replace(name,"_");
						} else if (node2.Name.Equals ("lastmodified")) {
							lastModified = node2.InnerText;
							// Keeps the text through the first comma plus the five characters
							// after it, then drops commas: "Abc 9, 1234 x" has its comma at 5, 5+6
							// = 11, Substring gives "Abc 9, 1234", then "Abc 9 1234".
							int index2 =lastModified.IndexOf (',')+6;
							lastModified = lastModified.Substring (0, index2);
							lastModified = lastModified.Replace (",", "");
							string driveLetter = "";

							// Devices that need an SD card use the SD drive only when it already
							// holds an RM folder, otherwise the main drive; on Windows the letter
							// gets a colon, elsewhere the value is used as a path prefix.
							if(Program.CurrentDevice.Type.RequiresSDCard)
							{
							  if(Program.IsWindows)
								if(System.IO.Directory.Exists(Program.CurrentDevice.SDDriveLetter + ":" + System.IO.Path.DirectorySeparatorChar  +"RM"))
									driveLetter =  Program.CurrentDevice.SDDriveLetter;
								else
									driveLetter = Program.CurrentDevice.DriveLetter;
							  else
								if(System.IO.Directory.Exists( Program.CurrentDevice.SDDriveLetter+System.IO.Path.DirectorySeparatorChar + "RM"))
								driveLetter = Program.CurrentDevice.SDDriveLetter;
							  else
								driveLetter = Program.CurrentDevice.DriveLetter;

							}
							else
							  driveLetter = Program.CurrentDevice.DriveLetter;

							// The ImportTrip folder is created if absent, and the file is named
							// from the cleaned name and shortened date, e.g. "Trip_1 Abc 9
							// 1234.STD.CSV".
							string FileName ="";
							if (Program.IsWindows) {
								if(!System.IO.Directory.Exists(string.Format ("{0}:{1}RM{2}ImportTrip",driveLetter, System.IO.Path.DirectorySeparatorChar, System.IO.Path.DirectorySeparatorChar)))
								{
									System.IO.Directory.CreateDirectory(string.Format ("{0}:{1}RM{2}ImportTrip",driveLetter, System.IO.Path.DirectorySeparatorChar, System.IO.Path.DirectorySeparatorChar));
								}

								FileName = string.Format ("{0}:{1}RM\\ImportTrip{2}{3}.STD.CSV",driveLetter, System.IO.Path.DirectorySeparatorChar, System.IO.Path.DirectorySeparatorChar, name + " "+ lastModified);
							} else {

								if(!System.IO.Directory.Exists(string.Format ("{0}RM{1}ImportTrip",driveLetter, System.IO.Path.DirectorySeparatorChar)))
								{
									System.IO.Directory.CreateDirectory(string.Format ("{0}RM{1}ImportTrip",driveLetter, System.IO.Path.DirectorySeparatorChar));
								}

								FileName = string.Format ("{0}RM/ImportTrip{1}{2}.STD.CSV",driveLetter, System.IO.Path.DirectorySeparatorChar, name + " "+ lastModified);
							}
							//Verify that file doesn't already exist
							if(System.IO.File.Exists(FileName))
							{
								// Answering No leaves the method before any file is opened, so
								// nothing is written.
								DockDialog dd = new DockDialog(null);
								DocUtils.DialogResult result  = dd.ShowMessageFromKey ("OverriteCustomPOI", DocUtils.MessageBoxButtons.YesNo);

								if(result == DocUtils.DialogResult.No)
									return;
							}
							if (!first_time) {
								break;
							}
							tw = System.IO.File.CreateText (FileName);
						}
					}
				} else if (node.Name.Equals ("wpt")) {
					System.Xml.XmlAttributeCollection temppoints = node.Attributes;
					String lat = null, lon = null;

					//get data for stop
					foreach (System.Xml.XmlAttribute TripData in temppoints) {
						if (TripData.Name.Equals ("lat"))
							lat = TripData.Value;
						if (TripData.Name.Equals ("lon"))
							lon = TripData.Value;

					}
					string name = "";

					foreach (System.Xml.XmlNode node2 in node.ChildNodes) {
						if (node2.Name.Equals ("name")) {
							name =  node2.InnerText;
							break;
						}
					}

					// Waypoints are counted from 1 so that only the first stop can be skipped,
					// using the flag for the active mode; all later stops are written.
					index++;

					//write data for stop
					if (index == 1)
					{
						if (Program.IsCalvoRaTripMaker) {
							if (!Program.TripMakerSkipFirstStop) {
								// Each stop is one line of longitude, latitude and quoted name,
								// ended with CRLF on every platform.
								tw.Write (lon + "," + lat + "," + '"' + name + '"');
								tw.Write ("\r\n");
							}
						} else {
							if (!Program.CymeVoSkipFirstStop) {
								tw.Write (lon + "," + lat + "," + '"' + name + '"');
								tw.Write ("\r\n");
							}
						}
					}
					else
					{
						tw.Write (lon + "," + lat + "," + '"' + name + '"');
						tw.Write ("\r\n");
					}
				}
			}

			DockDialog dd2 = new DockDialog(null);

			// tw stays null when no lastmodified entry was reached, so a null writer is reported
			// as a failed upload.
			if (tw != null) {
				tw.Close();
				DocUtils.DialogResult result = dd2.ShowMessageFromKey ("LblCymeVoUploadSuccess");
				DocUtils.UpdateSQLLiteAnalytics (39, 0);
			} else {
				DocUtils.DialogResult result = dd2.ShowMessageFromKey ("LblCymeVoUploadFailed");
				DocUtils.UpdateSQLLiteAnalytics (39, 16);
			}
		}

		/// <summary>
		/// Must run before the button is clicked, because the entry number stored in the button's
		/// Name is the trip ID the click handler loads.
		/// </summary>
		public void SetTripData(string TripName, string TripDate, uint TripEntry)
		{
			lblTripName.Text = TripName;
			lblTripDate.Text = TripDate;
			this.btnSendDevice.Name = TripEntry.ToString();
		}

	}
}
