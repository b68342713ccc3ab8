using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PriteVik
{
    /// <summary>
    /// Hears volumes arrive and leave on Windows through the WM_DEVICECHANGE message sent to every
    /// top-level window. The drive is passed as its root, for example "E:\".
    /// </summary>
    public class DriveDetector : NativeWindow
    {
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        private const int DBT_DEVTYP_VOLUME = 0x0002;

        [StructLayout(LayoutKind.Sequential)]
        private struct DEV_BROADCAST_VOLUME
        {
            public int dbcv_size;
            public int dbcv_devicetype;
            public int dbcv_reserved;
            public int dbcv_unitmask;
            public short dbcv_flags;
        }

        public event DriveDetectorEventHandler DeviceArrived;
        public event DriveDetectorEventHandler DeviceRemoved;

        /// <summary>
        /// A hidden top-level window: message-only windows do not get the broadcast.
        /// </summary>
        public DriveDetector()
        {
            CreateHandle(new CreateParams());
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_DEVICECHANGE && m.LParam != IntPtr.Zero)
            {
                int change = m.WParam.ToInt32();
                if ((change == DBT_DEVICEARRIVAL || change == DBT_DEVICEREMOVECOMPLETE) &&
                    Marshal.ReadInt32(m.LParam, 4) == DBT_DEVTYP_VOLUME)
                {
                    DEV_BROADCAST_VOLUME volume = (DEV_BROADCAST_VOLUME)Marshal.PtrToStructure(m.LParam, typeof(DEV_BROADCAST_VOLUME));
                    // One bit per drive letter, bit 0 being A.
                    for (int bit = 0; bit < 26; bit++)
                    {
                        if ((volume.dbcv_unitmask & (1 << bit)) == 0) continue;
                        DriveDetectorEventArgs e = new DriveDetectorEventArgs();
                        e.Drive = (char)('A' + bit) + ":\\";
                        DriveDetectorEventHandler handler = (change == DBT_DEVICEARRIVAL) ? DeviceArrived : DeviceRemoved;
                        if (handler != null) handler(this, e);
                    }
                }
            }
            base.WndProc(ref m);
        }
    }
}
