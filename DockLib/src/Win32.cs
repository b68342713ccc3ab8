using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace DockLib
{
    /// <summary>
    /// user32 calls used on Windows.
    /// </summary>
    public static class Win32
    {
        public const int WM_SYSCOMMAND = 0x0112;
        public const int WM_MOUSEMOVE = 0x0200;
        public const int SC_CLOSE = 0xF060;

        [DllImport("user32.dll")]
        public static extern int SendMessage(int hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        internal static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        internal delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        [DllImport("user32.dll")]
        internal static extern bool EnumWindows(EnumWindowsProc callback, IntPtr lParam);

        [DllImport("user32.dll")]
        internal static extern bool EnumChildWindows(IntPtr hWndParent, EnumWindowsProc callback, IntPtr lParam);

        [DllImport("user32.dll")]
        internal static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int maxCount);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern int GetWindowTextLength(IntPtr hWnd);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern IntPtr FindWindowEx(IntPtr hWndParent, IntPtr hWndChildAfter, string className, string windowName);

        [StructLayout(LayoutKind.Sequential)]
        internal struct RECT
        {
            public int Left, Top, Right, Bottom;
        }

        [DllImport("user32.dll")]
        internal static extern bool GetClientRect(IntPtr hWnd, out RECT rect);
    }

    /// <summary>
    /// A top-level or child window found by EnumWindows.
    /// </summary>
    public class EnumWindowsItem
    {
        public IntPtr Handle { get; private set; }

        public EnumWindowsItem(IntPtr handle)
        {
            Handle = handle;
        }

        public bool Visible
        {
            get { return Win32.IsWindowVisible(Handle); }
        }

        public string Text
        {
            get
            {
                StringBuilder text = new StringBuilder(Win32.GetWindowTextLength(Handle) + 1);
                Win32.GetWindowText(Handle, text, text.Capacity);
                return text.ToString();
            }
        }
    }

    /// <summary>
    /// Lists the desktop's windows, or the children of one window.
    /// </summary>
    public class EnumWindows
    {
        private readonly List<EnumWindowsItem> m_Items = new List<EnumWindowsItem>();

        public List<EnumWindowsItem> Items
        {
            get { return m_Items; }
        }

        private bool Add(IntPtr hWnd, IntPtr lParam)
        {
            m_Items.Add(new EnumWindowsItem(hWnd));
            return true;
        }

        public void GetWindows()
        {
            m_Items.Clear();
            Win32.EnumWindows(Add, IntPtr.Zero);
        }

        public void GetWindows(IntPtr parent)
        {
            m_Items.Clear();
            Win32.EnumChildWindows(parent, Add, IntPtr.Zero);
        }
    }

    /// <summary>
    /// Removes the icons of ended programs from the taskbar notification area.
    /// </summary>
    public static class RefreshTrayIcon
    {
        /// <summary>
        /// Moves the mouse over every point of the notification area toolbars; Windows then drops
        /// the icons whose program has gone.
        /// </summary>
        public static void RefreshTaskbarNotificationArea()
        {
            IntPtr tray = Win32.FindWindowEx(IntPtr.Zero, IntPtr.Zero, "Shell_TrayWnd", null);
            IntPtr notify = Win32.FindWindowEx(tray, IntPtr.Zero, "TrayNotifyWnd", null);
            IntPtr pager = Win32.FindWindowEx(notify, IntPtr.Zero, "SysPager", null);
            IntPtr parent = pager != IntPtr.Zero ? pager : notify;
            IntPtr toolbar = IntPtr.Zero;
            while ((toolbar = Win32.FindWindowEx(parent, toolbar, "ToolbarWindow32", null)) != IntPtr.Zero)
            {
                Win32.RECT rect;
                Win32.GetClientRect(toolbar, out rect);
                for (int x = rect.Left; x < rect.Right; x += 5)
                    for (int y = rect.Top; y < rect.Bottom; y += 5)
                        Win32.SendMessage(toolbar, Win32.WM_MOUSEMOVE, IntPtr.Zero, (IntPtr)((y << 16) + x));
            }
        }
    }
}
