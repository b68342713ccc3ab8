using System;
using System.Windows.Forms;

namespace PriteVik
{
    /// <summary>
    /// The drive ("E") that arrived or was removed.
    /// </summary>
    public class DriveDetectorEventArgs : EventArgs
    {
        public string Drive { get; private set; }

        public DriveDetectorEventArgs(string drive)
        {
            Drive = drive;
        }
    }

    /// <summary>
    /// Reports volumes that arrive or are removed on Windows, from the WM_DEVICECHANGE messages
    /// a hidden window receives.
    /// </summary>
    public class DriveDetector : NativeWindow, IDisposable
    {
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        private const int DBT_DEVTYP_VOLUME = 0x2;

        public event DriveDetectorEventHandler DeviceArrived;
        public event DriveDetectorEventHandler DeviceRemoved;

        public DriveDetector()
        {
            CreateHandle(new CreateParams());
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_DEVICECHANGE && m.LParam != IntPtr.Zero && System.Runtime.InteropServices.Marshal.ReadInt32(m.LParam, 4) == DBT_DEVTYP_VOLUME)
            {
                // DEV_BROADCAST_VOLUME: size, device type, reserved, then the unit mask
                int mask = System.Runtime.InteropServices.Marshal.ReadInt32(m.LParam, 12);
                for (int bit = 0; bit < 26; bit++)
                {
                    if ((mask & (1 << bit)) == 0)
                        continue;
                    DriveDetectorEventArgs e = new DriveDetectorEventArgs(((char)('A' + bit)) + ":");
                    if (m.WParam.ToInt32() == DBT_DEVICEARRIVAL && DeviceArrived != null)
                        DeviceArrived(this, e);
                    else if (m.WParam.ToInt32() == DBT_DEVICEREMOVECOMPLETE && DeviceRemoved != null)
                        DeviceRemoved(this, e);
                }
            }
            base.WndProc(ref m);
        }

        public void Dispose()
        {
            DestroyHandle();
        }
    }
}
