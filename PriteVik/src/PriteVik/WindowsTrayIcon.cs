using System;
using System.Drawing;
using System.Windows.Forms;
using DockLib;

namespace PriteVik
{
    /// <summary>
    /// The tray icon on Windows, a Windows Forms NotifyIcon. As with the status icon elsewhere, a
    /// click toggles the window and the menu opens or quits the dock.
    /// </summary>
    public class WindowsTrayIcon : IDisposable
    {
        private NotifyIcon notifyIcon;

        public WindowsTrayIcon()
        {
            notifyIcon = new NotifyIcon();
            using (Bitmap trayImage = new Bitmap(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images" + System.IO.Path.DirectorySeparatorChar + "OS_icon1.png")))
            {
                notifyIcon.Icon = Icon.FromHandle(trayImage.GetHicon());
            }
            notifyIcon.Text = Languages.GetString("PriteVikTitle");
            ContextMenu menu = new ContextMenu();
            menu.MenuItems.Add(Languages.GetString("trayIconQuit"), delegate { MainClass.WinQuit(); });
            menu.MenuItems.Add(Languages.GetString("trayIconOpen"), delegate { MainClass.WinOpen(); });
            notifyIcon.ContextMenu = menu;
            notifyIcon.MouseClick += delegate(object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left)
                    MainClass.SwitchVisibility();
            };
            notifyIcon.Visible = true;
        }

        /// <summary>
        /// As on the Mac, no balloon is shown during an auto start.
        /// </summary>
        public void ShowBalloon(string title, string text, bool bAutoStart)
        {
            if (bAutoStart) return;
            notifyIcon.ShowBalloonTip(5000, title, text, ToolTipIcon.Info);
        }

        public void Dispose()
        {
            notifyIcon.Visible = false;
            notifyIcon.Dispose();
        }
    }
}
