/*
 * Declares the handler signature for events that carry a DriveDetectorEventArgs payload.
 */
using System;
using System.Windows.Forms;
using log4net;

namespace PriteVik
{
	public delegate void DriveDetectorEventHandler(Object sender, DriveDetectorEventArgs e);
}
