using System;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32.SafeHandles;

namespace DockLib
{
    /// <summary>
    /// The USB device a drive belongs to. Two drives of one device (its flash and its card
    /// slot) share the port number.
    /// </summary>
    public class USBDevice
    {
        public int DevicePortNumber { get; private set; }

        public USBDevice(int portNumber)
        {
            DevicePortNumber = portNumber;
        }
    }

    /// <summary>
    /// Finds the USB port of a Windows drive: volume, then disk number, then the disk's device
    /// node and its USB parent, whose location reads "Port_#0002.Hub_#0001".
    /// </summary>
    public static class USB
    {
        private const uint GENERIC_NONE = 0, FILE_SHARE_READ_WRITE = 3, OPEN_EXISTING = 3;
        private const uint IOCTL_STORAGE_GET_DEVICE_NUMBER = 0x2D1080;
        private const uint DIGCF_PRESENT = 0x2, DIGCF_DEVICEINTERFACE = 0x10;
        private const uint CM_DRP_LOCATION_INFORMATION = 0x0E;
        private static Guid GUID_DEVINTERFACE_DISK = new Guid("53f56307-b6bf-11d0-94f2-00a0c91efb8b");

        [StructLayout(LayoutKind.Sequential)]
        private struct STORAGE_DEVICE_NUMBER
        {
            public int DeviceType, DeviceNumber, PartitionNumber;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct SP_DEVICE_INTERFACE_DATA
        {
            public int cbSize;
            public Guid InterfaceClassGuid;
            public int Flags;
            public IntPtr Reserved;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct SP_DEVINFO_DATA
        {
            public int cbSize;
            public Guid ClassGuid;
            public uint DevInst;
            public IntPtr Reserved;
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern SafeFileHandle CreateFile(string name, uint access, uint share, IntPtr security, uint creation, uint flags, IntPtr template);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool DeviceIoControl(SafeFileHandle device, uint code, IntPtr inBuffer, int inSize, out STORAGE_DEVICE_NUMBER outBuffer, int outSize, out int returned, IntPtr overlapped);

        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern IntPtr SetupDiGetClassDevs(ref Guid classGuid, IntPtr enumerator, IntPtr parent, uint flags);

        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern bool SetupDiEnumDeviceInterfaces(IntPtr devInfo, IntPtr devInfoData, ref Guid classGuid, uint index, ref SP_DEVICE_INTERFACE_DATA interfaceData);

        [DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SetupDiGetDeviceInterfaceDetail(IntPtr devInfo, ref SP_DEVICE_INTERFACE_DATA interfaceData, IntPtr detail, int detailSize, out int requiredSize, ref SP_DEVINFO_DATA devInfoData);

        [DllImport("setupapi.dll")]
        private static extern bool SetupDiDestroyDeviceInfoList(IntPtr devInfo);

        [DllImport("cfgmgr32.dll")]
        private static extern int CM_Get_Parent(out uint parent, uint devInst, int flags);

        [DllImport("cfgmgr32.dll", CharSet = CharSet.Auto)]
        private static extern int CM_Get_DevNode_Registry_Property(uint devInst, uint property, out uint type, StringBuilder buffer, ref int length, int flags);

        /// <summary>
        /// The device of a drive ("E", "E:" or "E:\"); the port number is -1 when it cannot be
        /// found.
        /// </summary>
        public static USBDevice GetDevice(string drive)
        {
            int port = -1;
            try
            {
                int number = GetDeviceNumber(@"\\.\" + drive[0] + ":");
                uint disk = number < 0 ? 0 : FindDisk(number);
                uint usbDevice;
                if (disk != 0 && CM_Get_Parent(out usbDevice, disk, 0) == 0)
                {
                    uint type;
                    int length = 1024;
                    StringBuilder location = new StringBuilder(length);
                    if (CM_Get_DevNode_Registry_Property(usbDevice, CM_DRP_LOCATION_INFORMATION, out type, location, ref length, 0) == 0)
                    {
                        string text = location.ToString();
                        int pos = text.IndexOf("Port_#");
                        if (pos >= 0)
                            port = int.Parse(text.Substring(pos + 6, 4));
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log.Warn("Unable to find the USB port of drive " + drive + ": " + ex.Message);
            }
            return new USBDevice(port);
        }

        private static int GetDeviceNumber(string path)
        {
            using (SafeFileHandle handle = CreateFile(path, GENERIC_NONE, FILE_SHARE_READ_WRITE, IntPtr.Zero, OPEN_EXISTING, 0, IntPtr.Zero))
            {
                STORAGE_DEVICE_NUMBER sdn;
                int returned;
                if (handle.IsInvalid || !DeviceIoControl(handle, IOCTL_STORAGE_GET_DEVICE_NUMBER, IntPtr.Zero, 0, out sdn, Marshal.SizeOf(typeof(STORAGE_DEVICE_NUMBER)), out returned, IntPtr.Zero))
                    return -1;
                return sdn.DeviceNumber;
            }
        }

        /// <summary>
        /// The device node of the disk with the given number, or 0.
        /// </summary>
        private static uint FindDisk(int deviceNumber)
        {
            IntPtr devInfo = SetupDiGetClassDevs(ref GUID_DEVINTERFACE_DISK, IntPtr.Zero, IntPtr.Zero, DIGCF_PRESENT | DIGCF_DEVICEINTERFACE);
            try
            {
                SP_DEVICE_INTERFACE_DATA interfaceData = new SP_DEVICE_INTERFACE_DATA();
                interfaceData.cbSize = Marshal.SizeOf(interfaceData);
                for (uint index = 0; SetupDiEnumDeviceInterfaces(devInfo, IntPtr.Zero, ref GUID_DEVINTERFACE_DISK, index, ref interfaceData); index++)
                {
                    SP_DEVINFO_DATA devInfoData = new SP_DEVINFO_DATA();
                    devInfoData.cbSize = Marshal.SizeOf(devInfoData);
                    int size;
                    SetupDiGetDeviceInterfaceDetail(devInfo, ref interfaceData, IntPtr.Zero, 0, out size, ref devInfoData);
                    IntPtr detail = Marshal.AllocHGlobal(size);
                    try
                    {
                        Marshal.WriteInt32(detail, IntPtr.Size == 8 ? 8 : 4 + Marshal.SystemDefaultCharSize);
                        if (!SetupDiGetDeviceInterfaceDetail(devInfo, ref interfaceData, detail, size, out size, ref devInfoData))
                            continue;
                        if (GetDeviceNumber(Marshal.PtrToStringAuto(new IntPtr(detail.ToInt64() + 4))) == deviceNumber)
                            return devInfoData.DevInst;
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(detail);
                    }
                }
                return 0;
            }
            finally
            {
                SetupDiDestroyDeviceInfoList(devInfo);
            }
        }
    }
}
