/*
 * Holds the main window's shared state: button images for each visual state, an exclamation icon,
 * a message counter, progress-bar hooks, a device flag and the banner rotation data. The banner
 * position, count, time, timer, URL and refresh fields belong to each instance. Everything else,
 * including the banner list, is static, so every MainWindow shares one copy. Only the exclamation
 * icon is loaded here; the other images and the hooks start null.
 */
using Gtk;
using GLib;
using System.Windows.Forms;
using PriteVik;
using DockLib;
using log4net;
using System.Drawing;
using System.Collections;
using System.Runtime.CompilerServices;

namespace PriteVik
{
public partial class MainWindow: BaseWindow
{
    /// <summary>
    /// Normal-state button images, plus two disabled arrow images. Each starts null and is shared
    /// by all windows.
    /// </summary>
    private static Gtk.Image imgSendLocActive = null;
    private static Gtk.Image imgDrariNoActive = null;
    private static Gtk.Image imgBtnExportSMactive = null;
    private static Gtk.Image imgSettingsActive = null;
    private static Gtk.Image imgManualActive = null;
    private static Gtk.Image imgSupportActive = null;
    private static Gtk.Image imgBrisanixActive = null;
    private static Gtk.Image imgHD100StoreActive = null;
    private static Gtk.Image imgAnnouncementsActive = null;
    private static Gtk.Image imgBlogActive = null;
    private static Gtk.Image imgUpdateAvailableActive = null;
    private static Gtk.Image imgUpdateActive = null;
    private static Gtk.Image imgUpdateReady = null;
    private static Gtk.Image imgLifetimeMapsActive = null;
    private static Gtk.Image imgLifetimeMapsReadyActive = null;
    private static Gtk.Image imgLifetimeMapsNotAvailableActive = null;
    private static Gtk.Image imgTrafficActive = null;
    private static Gtk.Image imgPredictiveTrafficActive = null;
    private static Gtk.Image imgLoadBoardActive = null;
    private static Gtk.Image imgConnectActive = null;
    private static Gtk.Image imgTripActive = null;
    private static Gtk.Image imgTripMakerActive = null;
    private static Gtk.Image imgLeftArrowActive = null;
    private static Gtk.Image imgRightArrowActive = null;
    private static Gtk.Image imgLeftArrowDisabled = null;
    private static Gtk.Image imgRightArrowDisabled = null;
    private static Gtk.Image imgRMTruckStopActive = null;
    private static Gtk.Image imgRMTruckStopActiveAlert = null;
    private static Gtk.Image imgDriverSurveyActive = null;

    /// <summary>
    /// Pressed-state images for twelve of the buttons above. Two of them are truck stop variants,
    /// one with an alert and one without.
    /// </summary>
    private static Gtk.Image imgLifetimeMapsPressed = null;
    private static Gtk.Image imgLifetimeMapsReadyPressed = null;
    private static Gtk.Image imgLifetimeMapsNotAvailablePressed = null;
    private static Gtk.Image imgTrafficPressed = null;
    private static Gtk.Image imgPredictiveTrafficPressed = null;
    private static Gtk.Image imgLoadBoardPressed = null;
    private static Gtk.Image imgConnectPressed = null;
    private static Gtk.Image imgTripPressed = null;
    private static Gtk.Image imgTripMakerPressed = null;
    private static Gtk.Image imgRMTruckStopPressed = null;
    private static Gtk.Image imgRMTruckStopPressedAlert = null;
    private static Gtk.Image imgDriverSurveyPressed = null;

    /// <summary>
    /// Rollover images for the same twelve buttons as the pressed set. Each of these buttons
    /// therefore has an active, a pressed and a rollover image.
    /// </summary>
    private static Gtk.Image imgLifetimeMapsRollover = null;
    private static Gtk.Image imgLifetimeMapsReadyRollover = null;
    private static Gtk.Image imgLifetimeMapsNotAvailableRollover = null;
    private static Gtk.Image imgTrafficRollover = null;
    private static Gtk.Image imgPredictiveTrafficRollover = null;
    private static Gtk.Image imgLoadBoardRollover = null;
    private static Gtk.Image imgConnectRollover = null;
    private static Gtk.Image imgTripRollover = null;
    private static Gtk.Image imgTripMakerRollover = null;
    private static Gtk.Image imgRMTruckStopRollover = null;
    private static Gtk.Image imgRMTruckStopRolloverAlert = null;
    private static Gtk.Image imgDriverSurveyRollover = null;

    /// <summary>
    /// This image is loaded when the class is initialized, using Program.LaunchAppType as it stands
    /// at that moment. Any exception thrown while loading surfaces as a TypeInitializationException
    /// the first time MainWindow is used.
    /// </summary>
    private static Gtk.Image imgXiteExclamation = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("XiteExclamation.png", Program.LaunchAppType)));

    /// <summary>
    /// Static counter starting at zero and shared by all windows.
    /// </summary>
    static int launcherMsgCount = 0;

    /// <summary>
    /// These progress hooks are public and static, so any code can assign or replace them. Until
    /// one is set it is null.
    /// </summary>
    public static SetBaseProgressBarMessage DisplayProgressMessage = null;
    public static SetBaseProgressBarTitle DisplayProgressTitle = null;
    public static SetBaseProgressBar DisplayProgress = null;
    public static EnableBaseProgressBar DisplayProgressBar = null;
    public static bool bMacDeviceConnectDisconnect = false;
    /// <summary>
    /// A non-generic list, so its items come back as object and must be cast. It starts null.
    /// </summary>
    private static System.Collections.ArrayList BannerList = null; 
    /// <summary>
    /// Banner rotation state (GetBanners, LoadBanner, ReloadBanner): how many the server sent, the
    /// one shown, its display time in seconds and link, the pending rotation timer (0 = none), and
    /// whether the next GetBanners downloads them again.
    /// </summary>
    private int BannerCount = 0;
    private int BannerPosition = 0;
    private int BannerSeconds = 0;
    private uint BannerTimerID = 0;
    private string CurrentURL = "";
    private bool RefreshBanner = true;
}
}
