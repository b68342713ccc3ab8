/*
 * Runs the main home window: it loads the button images, listens for removable drives, publishes
 * the current device and launch state to Program, starts background backup, analytics and cache
 * work, and arms repeating GLib checks. The constructor calls Build, then CreateImages, attaches
 * the header, footer and drive handlers, and ends in Initialize. Initialize does one-time storage
 * and timer setup and then calls RefreshMainWindow, which is also the public entry point for later
 * refreshes. Each refresh calls SetTimers, which removes the earlier announcement, banner and
 * client update timers before adding new ones, so refreshes never pile up timers. ResetTimers and
 * DoRestartDock return true, the value that keeps a GLib timeout repeating.
 */
using System;
using System.Threading;
using DockLib;
using PriteVik;
using Gtk;

namespace PriteVik
{
public partial class MainWindow : BaseWindow
{
    #region Variables
    /// <summary>
    /// Pressed-state images are static, so every MainWindow instance shares them, and each
    /// CreateImages call replaces them.
    /// </summary>
    private static Image imgUpdateAvailablePressed;
    private static Image imgUpdatePressed;
    private static Image imgUpdateReadyPressed;
    private static Image imgSendLocPressed;
    private static Image imgDrariNoPressed;
    private static Image imgBtnExportSMPressed;
    private static Image imgSettingsPressed;
    private static Image imgManualPressed;
    private static Image imgSupportPressed;
    private static Image imgBrisanixPressed;
    private static Image imgHD100StorePressed;
    private static Image imgAnnPressed;
    private static Image imgBlogPressed;
    /// <summary>
    /// Rollover (hover) images. Like the pressed set, they are static and reloaded by each
    /// CreateImages call.
    /// </summary>
    private static Image imgUpdateAvlRollover;
    private static Image imgUpdateRollover;
    private static Image imgUpdateReadyRollover;
    private static Image imgSendLocRollover;
    private static Image imgDrariNoRollover;
    private static Image imgBtnExportSMRollover;
    private static Image imgSettingsRollover;
    private static Image imgManualRollover;
    private static Image imgSupportRollover;
    private static Image imgBrisanixRollover;
    private static Image imgHD100StoreRollover;
    private static Image imgAnnRollover;
    private static Image imgBlogRollover;
    /// <summary>
    /// The constructor creates the watcher only when not on Windows, and the detector only on
    /// Windows, so at most one of these two is ever non-null.
    /// </summary>
    private FileWatcher m_TNDFileWatcher = null;
    private DriveDetector m_TNDConnectionDetector = null;
    private Thread m_manualThread = null;
    private Thread m_ExportThread = null;
    private Thread mf_ExportThread = null;
    private static ThreadNotify threadNotifyManual;
    private static ThreadNotify threadNotifyExport;
    private Thread m_TransferThread = null;
    private Thread m_ThinkingThread = null;
    private static ThreadNotify threadNotifyThinking;
    private string m_text;
    private readonly object manualLock = new object();
    private SMBExporter m_exporter = null;
    private FuelExporter mf_exporter = null;
    private FormWebBrowser WebBrowserform = null;
    private FormRMTruckStop RMTruckStopForm = null;
    private bool DisconnectHD100 = false;
    private bool DeviceAlreadyConnected = false;
    private bool BytesDownloadComputeInProgress = false;
    private string s;
    /// <summary>
    /// Index of the first home tile shown, and how many tiles access control allows
    /// (SetActiveButtons).
    /// </summary>
    private int CurrentButton = 0;
    private int TotalButtons = 0;
    /// <summary>
    /// GLib source ids of the repeating checks SetTimers arms; 0 means none pending.
    /// </summary>
    private uint AnnouncementTimerID = 0;
    private uint BannerRefreshTimerID = 0;
    private uint ClientUpdateTimerID = 0;
    #endregion

    #region Widgets
    private VBox vBoxMain;
    private EventBox HeaderEventBox;
    private HBox hboxHeader;
    private PriteVik.Header headerMainWindow;
    private EventBox BodyEventBox;
    private VBox vboxOutsideBody;
    private HBox hboxSurvey;
    private PriteVik.DriverSurveyWidget driversurveywidget1;
    private HBox hboxSDCard;
    private PriteVik.SDCardWidget sdcardwidget1;
    private HBox hboxRMTruckStop;
    private PriteVik.RMTruckStop rmtruckstop1;
    private HBox hboxHD100Introduction;
    private PriteVik.HD100IntroductionWidget hd100introductionwidget1;
    private HBox hboxCymeVoTrips;
    private PriteVik.CymeVoTrips cymevotrips1;
    private VBox vboxHome;
    private PriteVik.ErrorMessageWidget errormessagewidget2;
    private VBox vboxMainButtons;
    private HBox hboxArrows;
    private Button btnLeftArrow;
    private HBox hboxTopButtons;
    private VBox vboxUpdate1;
    private Button btnUpdate2;
    private Label lblUpdate2;
    private Label lblUpdateInfo;
    private VBox vboxLifetimeMaps;
    private Button btnLifetimeMaps;
    private Label lblLifetimeMaps;
    private Label lblLifetimeMapsInfo1;
    private VBox vboxRMTruckStop1;
    private Button btnRMTruckStop;
    private Label lblRMTruckStop;
    private Label lblRMTruckStopInfo;
    private VBox vboxTraffic;
    private Button btnLicenseTraffic;
    private Label lblTraffic;
    private Label lblTrafficInfo;
    private VBox vboxPredictiveTraffic;
    private Button btnPredictiveTraffic;
    private Label lblPredictiveTraffic;
    private Label lblPredictiveTrafficInfo;
    private VBox vboxLoadBoard;
    private Button btnLoadBoard;
    private Label lblLoadBoard;
    private Label lblLoadBoardInfo;
    private VBox vboxImportTrip;
    private Button btnImportTrip;
    private Label lblImportTrip;
    private Label lblImportTripInfo;
    private VBox vboxTripMaker;
    private Button btnTripMaker;
    private Label lblTripMaker;
    private Label lblTripMakerInfo;
    private VBox vboxConnect;
    private Button btnConnect;
    private Label lblConnect;
    private Label lblConnectInfo;
    private VBox vboxHD100Store1;
    private Button btnHD100Store1;
    private Label lblHD100Store1;
    private Label lblHD100StoreInfo;
    private VBox vboxDriverSurvey;
    private Button btnDriverSurvey;
    private Label lblDriverSurvey;
    private Label lblDriverSurveyInfo;
    private VBox vboxDrariNo;
    private Button btnDrariNo;
    private Label lblDrariNo;
    private Label lblDrariNoInfo;
    private VBox vboxDownloadSMB;
    private Button btnExport;
    private Label lblExportStateMileage;
    private Label lblExportStateMileageInfo;
    private VBox vboxCustomPOI;
    private Button btnSendLocations;
    private Label lblSendLocations;
    private Label lblSendLocationInfo;
    private Button btnRightArrow;
    private HSeparator hseparator13;
    private VBox vboxMainBottom;
    private HBox hboxBottomButtons;
    private VBox vboxSettings;
    private Button btnSettings;
    private Label lblSettings;
    private Label lblSettingsInfo;
    private VBox vboxManual;
    private Button btnManual;
    private Label lblManual;
    private Label lblManualInfo;
    private VBox vboxSupport;
    private Button btnSupport;
    private Label lblSupport1;
    private Label lblSupportInfo;
    private VBox vboxCalvoRa;
    private Button btnCalvoRa;
    private Label lblCalvoRa;
    private Label lblCalvoRaInfo;
    private VBox vboxAnnouncements;
    private Button btnAnnouncements;
    private Label lblAnnouncements;
    private Label lblAnnouncementsInfo;
    private VBox vboxBlog;
    private Button btnBlog;
    private Label lblBlog;
    private Label lblBlogInfo;
    private HBox hbox170;
    private Alignment alignment262;
    private Button Banners;
    private VBox vboxXiteWarning;
    private HBox hboxXiteWarning;
    private Alignment XiteWarningAlignment1;
    private EventBox XiteEventBox;
    private HBox HboxXiteWarning2;
    private Image XiteWarningImage;
    private Label XiteWarningLabel;
    private Alignment XiteWarningAlignment2;
    private Alignment XiteWarningAlignmentBottom;
    private HBox hboxCymeVoLogin;
    private PriteVik.CymeVoLogin cymevologin1;
    private HBox hboxHD100Activation;
    private PriteVik.HD100ActivationWidget hd100activationwidget1;
    private HBox hboxPOIorExport;
    private VBox vbox92;
    private PriteVik.POIWidget poiwidget;
    private PriteVik.ExportWidget exportwidget1;
    private HBox hBoxDownloadSMB;
    private PriteVik.StatusMessage statusmessage1;
    private HBox hboxSettings;
    private PriteVik.ToolsWidget toolswidget1;
    private HBox hboxMapDownloadMain;
    private PriteVik.LifetimeMapsWidget lifetimemapswidget;
    private HBox hBoxMapUnlock;
    private PriteVik.UnlockMapsWidget unlockmapswidget;
    private HBox hboxUpdateMain2;
    private PriteVik.UpdateWidget updatewidget;
    private VBox vboxRegistration;
    private PriteVik.RegWidget regwidget1;
    private VBox vboxGeneralMessage;
    private Alignment alignment503;
    private PriteVik.Footer footer15;
    private HBox hbox304;
    private HBox hbox305;
    private Alignment alignment515;
    private HBox hbox306;
    private Alignment alignment516;
    private EventBox eventbox3;
    private VBox vbox203;
    private Label lblGenericMessage1;
    private Alignment alignment517;
    private HBox hbox307;
    private Alignment alignment518;
    private Alignment alignment519;
    private Alignment alignment520;
    private HBox hbox308;
    private Alignment alignment521;
    private Alignment alignment522;
    private HBox hbox309;
    private Alignment alignment523;
    private Alignment alignment524;
    private HBox hbox310;
    private Alignment alignment525;
    private Alignment alignment526;
    #endregion


    #region Constructor
    /// <summary>
    /// Builds the window hidden, loads the button images, connects the header, footer and drive
    /// events, then runs Initialize, whose refresh shows the home view.
    /// </summary>
    public MainWindow(RMDevices devices, DocUtils.ApplicationType appType, bool isWindows)
    {
        // Build has to run first: CreateImages sets CanFocus on the buttons, and the lines below
        // hook headerMainWindow and footer15. Those fields have no initializer and would still be
        // null before Build.
        Build();
        // With a null response CreateImages keeps the read-state announcement images and leaves
        // showAnnouncementsRollover false, so startup forces no hover image.
        CreateImages(null);

        // A Register click in the header switches the body to the registration view through
        // ProcessHideShow.
        headerMainWindow.handleRegisterClick += delegate(object sender, EventArgs e)
        {
            ProcessHideShow(DocUtils.DRALARIAClickItem.REGISTRATION);
        };
        // The footer's own handler redirects through the controller first; this one then shows
        // the home tiles.
        footer15.GoHomeButton.Clicked += new EventHandler(HomeClicked);

        // Drives are heard through device change messages on Windows and through the folder of
        // mounted volumes elsewhere.
        if (isWindows)
        {
            // Arrival and removal of a drive reach this window as DriveDetector events.
            m_TNDConnectionDetector = new DriveDetector();
            m_TNDConnectionDetector.DeviceArrived += new DriveDetectorEventHandler(OnWindowsDriveArrived);
            m_TNDConnectionDetector.DeviceRemoved += new DriveDetectorEventHandler(OnWindowsDriveRemoved);
        }
        else
        {
            // If creating or hooking the watcher throws, the error is logged and the window still
            // opens. When the constructor itself throws, m_TNDFileWatcher stays null and no drive
            // events reach this window.
            try
            {
                m_TNDFileWatcher = new FileWatcher();
                m_TNDFileWatcher.Created += new System.IO.FileSystemEventHandler(OnMacDriveArrived);
                m_TNDFileWatcher.Deleted += new System.IO.FileSystemEventHandler(OnMacDriveRemoved);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the stack trace is dropped.
                Program.Log.Error("Drive watcher not started: " + ex.Message);
            }
        }

        Initialize(devices, appType, isWindows);
    }
    #endregion

    #region InitializeImages
    /// <summary>
    /// Loads every home button image from embedded resources in active, pressed and rollover
    /// states, then resizes them and turns off keyboard focus on the buttons. responseBase chooses
    /// only the three announcement images; all other file names are fixed. ResizeImages runs after
    /// every image is loaded, so it must stay after the last assignment.
    /// </summary>
    private void CreateImages(object responseBase)
    {
        imgSendLocActive = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_sendlocation_active.png")));
        imgRMTruckStopActive = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn-hd100-active.png")));
        imgRMTruckStopActiveAlert = new Image(
           Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn-hd100-alert-active.png")));
        imgDrariNoActive = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_drarino_active.png")));
        imgBtnExportSMactive = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_exportmileage_active.png")));
        imgTrafficActive = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_traffic_active.png")));
        imgPredictiveTrafficActive = new Image(
         Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_predictive_traffic_active.png")));
        imgLoadBoardActive = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_getloaded_active.png")));
        imgSettingsActive = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_settings_active.png")));
        imgManualActive = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_manual_active.png")));
        imgSupportActive = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_support_active.png")));
        imgBrisanixActive = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_brisanix_active.png")));
        imgHD100StoreActive = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_rmstore_active.png")));
        imgLeftArrowActive = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_left_active.png")));
        imgRightArrowActive = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_right_active.png")));
        imgLeftArrowDisabled = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_left_disabled.png")));
        imgRightArrowDisabled = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_right_disabled.png")));
        imgConnectActive = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_rmconnect_active.png")));
        imgTripActive = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_cymevo_active.png")));
        imgTripMakerActive = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn-tripmaker-active.png")));
        imgDriverSurveyActive = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_survey_active.png")));

        // The defaults are the read-state images. Every path that does not find an unread
        // announcement ends with these names.
        string announcementsActiveImage = "btn_message_active.png";
        string announcementsPressedImage = "btn_message_down.png";
        string announcementsRolloverImage = "btn_message_rollover.png";
        bool showAnnouncementsRollover = false;

        // A null response keeps the read-state images. So does a response of any other type, which
        // also leaves showAnnouncementsRollover false, and so does an empty announcement list.
        if (responseBase != null)
        {
            // The check compares exact runtime types, so an instance of a subclass of
            // AnnouncementResponse takes the same path as an unrelated type and keeps the
            // defaults.
            if (typeof(DockLib.EventProcessingService.AnnouncementResponse) == responseBase.GetType())
            {
               DockLib.EventProcessingService.AnnouncementResponse respAnno = (DockLib.EventProcessingService.AnnouncementResponse)responseBase;
               bool isRead = false;
               // Each read entry, and each entry with no content, sets the read images and the
               // loop continues. The first unread entry sets the new-message images and breaks, so
               // one unread item anywhere wins. Example: entries read, unread, read stop at the
               // second entry with the btn_newmessage files, and showAnnouncementsRollover is
               // true.
               foreach (var announcement in respAnno.AnnouncementResp)
               {
                 if (announcement.ResponseContent != null)
                   {
                      DockLib.EventProcessingService.AnnouncementModel announcementModelResp = (DockLib.EventProcessingService.AnnouncementModel)announcement.ResponseContent;
                      if (announcementModelResp.IsRead)
                      {
                          isRead = true;
                          announcementsActiveImage = "btn_message_active.png";
                          announcementsPressedImage = "btn_message_down.png";
                          announcementsRolloverImage = "btn_message_rollover.png";
                          showAnnouncementsRollover = true;
                      }
                      else
                      {
                          isRead = false;
                          announcementsActiveImage = "btn_newmessage_active.png";
                          announcementsPressedImage = "btn_newmessage_down.png";
                          announcementsRolloverImage = "btn_newmessage_rollover.png";
                          showAnnouncementsRollover = true;
                          break;
                      }
                  }
                  else
                  {
                      // An entry whose ResponseContent is null is treated as read.
                      isRead = true;
                      announcementsActiveImage = "btn_message_active.png";
                      announcementsPressedImage = "btn_message_down.png";
                      announcementsRolloverImage = "btn_message_rollover.png";
                      showAnnouncementsRollover = true;
                  }
               }
            }

        }
        else
        {
            // These assignments repeat the defaults, so a null response gives the same images as
            // having no announcements.
            announcementsActiveImage = "btn_message_active.png";
            announcementsPressedImage = "btn_message_down.png";
            announcementsRolloverImage = "btn_message_rollover.png";
        }
    
        // The active announcement image is one of the three names chosen above; the pressed and
        // rollover images for announcements take the other two.
        imgAnnouncementsActive = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath(announcementsActiveImage)));
        imgBlogActive = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("Dock_Blog_Icon_Active.png")));
        // The imgUpdateAvailable fields load the updateready files, and the imgUpdate fields load
        // the updateavailable files. Keep each field paired with its current file set when editing
        // either group.
        imgUpdateAvailableActive = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_updateready_active.png")));
        imgUpdateAvailablePressed = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_updateready_down.png")));
        imgUpdateAvlRollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_updateready_rollover.png")));
        imgUpdateActive = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_updateavailable_active.png")));
        imgUpdatePressed = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_updateavailable_down.png")));
        imgUpdateRollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_updateavailable_rollover.png")));
        imgUpdateReady = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_updateactive.png")));
        imgUpdateReadyPressed = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_update_down.png")));
        imgUpdateReadyRollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_updaterollover.png")));


        imgSendLocPressed = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_sendlocation_down.png")));
        imgBtnExportSMPressed = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_exportmileage_down.png")));
        imgTrafficPressed = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_traffic_down.png")));
        imgPredictiveTrafficPressed = new Image(
         Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_predictive_traffic_down.png")));
        imgLoadBoardPressed = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_getloaded_down.png")));
        imgSettingsPressed = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_settings_down.png")));
        imgManualPressed = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_manual_down.png")));
        imgSupportPressed = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_support_down.png")));
        imgBrisanixPressed = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_brisanix_down.png")));
        imgHD100StorePressed = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_rmstore_down.png")));
        imgAnnPressed = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath(announcementsPressedImage)));
        imgBlogPressed = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("Dock_Blog_Icon_Down.png")));
        imgDrariNoPressed = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_drarino_down.png")));
        imgRMTruckStopPressed = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn-hd100-down.png")));
        imgRMTruckStopPressedAlert = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn-hd100-alert-down.png")));
        imgConnectPressed = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_rmconnect_down.png")));
        imgTripPressed = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_cymevo_down.png")));
        imgTripMakerPressed = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn-tripmaker-down.png")));
        imgDriverSurveyPressed = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_survey_down.png")));


        imgSendLocRollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_sendlocation_rollover.png")));
        imgDrariNoRollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_drarino_rollover.png")));
        imgRMTruckStopRollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn-hd100-rollover.png")));
        imgRMTruckStopRolloverAlert = new Image(
         Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn-hd100-alert-rollover.png")));
        imgBtnExportSMRollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_exportmileage_rollover.png")));
        imgTrafficRollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_traffic_rollover.png")));
        imgPredictiveTrafficRollover = new Image(
         Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_predictive_traffic_rollover.png")));
        imgLoadBoardRollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_getloaded_rollover.png")));
        imgSettingsRollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_settings_rollover.png")));
        imgManualRollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_manual_rollover.png")));
        imgSupportRollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_support_rollover.png")));
        imgBrisanixRollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_brisanix_rollover.png")));
        imgHD100StoreRollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_rmstore_rollover.png")));
        imgAnnRollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath(announcementsRolloverImage)));
        imgBlogRollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("Dock_Blog_Icon_Rollover.png")));
        imgConnectRollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_rmconnect_rollover.png")));
        imgTripRollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_cymevo_rollover.png")));
        imgTripMakerRollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn-tripmaker-hover.png")));



        // The lifetime maps button has three image sets: the default set, a ready set and a
        // not-available set, each with its own active, pressed and rollover image.
        imgLifetimeMapsActive = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_mapupdate_active.png")));
        imgLifetimeMapsPressed = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_mapupdate_down.png")));
        imgLifetimeMapsRollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_mapupdate_rollover.png")));

        imgLifetimeMapsReadyActive = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_mapupdateready_active.png")));
        imgLifetimeMapsReadyPressed = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_mapupdateready_down.png")));
        imgLifetimeMapsReadyRollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_mapupdateready_rollover.png")));

        imgLifetimeMapsNotAvailableActive = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_mapupdatenotavailable_active.png")));
        imgLifetimeMapsNotAvailablePressed = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_mapupdatenotavailable_down.png")));
        imgLifetimeMapsNotAvailableRollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_mapupdatenotavailable_rollover.png")));

        imgDriverSurveyRollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_survey_rollover.png")));

        ResizeImages();

        // With CanFocus false, keyboard focus never lands on these image buttons, so Tab skips
        // them and no focus frame is drawn over their images.
        btnAnnouncements.CanFocus = false;
        btnExport.CanFocus = false;
        btnLeftArrow.CanFocus = false;
        btnLicenseTraffic.CanFocus = false;
        btnPredictiveTraffic.CanFocus = false;
        btnLoadBoard.CanFocus = false;
        btnLifetimeMaps.CanFocus = false;
        btnManual.CanFocus = false;
        btnBlog.CanFocus = false;
        btnCalvoRa.CanFocus = false;
        btnRightArrow.CanFocus = false;
        btnSendLocations.CanFocus = false;
        btnSettings.CanFocus = false;
        btnSupport.CanFocus = false;
        btnDrariNo.CanFocus = false;
        btnUpdate2.CanFocus = false;
        Banners.CanFocus = false;
        btnConnect.CanFocus = false;
        btnImportTrip.CanFocus = false;
        btnTripMaker.CanFocus = false;
        btnHD100Store1.CanFocus = false;
        btnRMTruckStop.CanFocus = false;
        btnDriverSurvey.CanFocus = false;

        // This calls the pointer-enter handler directly, with no event arguments, to show the
        // announcement rollover image. OnBtnEntered must therefore accept a null second argument.
        if (showAnnouncementsRollover)
        {
                  OnBtnEntered(btnAnnouncements, null);
        }

    }
    #endregion

    #region RefreshMainWindow
    /// <summary>
    /// Publishes the device list, launch type and window to Program, starts background work and
    /// runs the update checks. dralariaFormEvent tells which event caused the refresh and decides
    /// whether the header status is refreshed.
    /// </summary>
    public void RefreshMainWindow(RMDevices devices, DocUtils.ApplicationType appType, bool isWindows, DocUtils.ShowFormEvent dralariaFormEvent)
    {
        // These Program statics are overwritten on each refresh. RMTruckStop is reset to 0 each
        // time.
        Program.RMDevices = devices;
        Program.RMTruckStop = 0;
        Program.LaunchAppType = appType;
        Program.IsWindows = isWindows;
        vboxHome.Visible = true;
        m_RMDevices = devices;
        Program.MainWindow = this;
        Program.CurrentWindow = "MAIN";

        // Backup starts only when a device is connected, while the analytics upload starts on
        // every refresh. Both are background threads, so they do not keep the process alive after
        // the main thread ends.
        if (Program.IsDeviceConnected)
        {
            DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.AppAnalyticMasterID.Idle, 0);

            Thread mBackupThread = new Thread(BackupUserData);
            mBackupThread.IsBackground = true;
            mBackupThread.Start();
        }
        Thread mAnalyticsThread = new Thread(UploadSQLLiteAnalytics);
        mAnalyticsThread.IsBackground = true;
        mAnalyticsThread.Start();

        // Controller.Authenticated is called once per refresh. Its result is used only in the
        // switch below, where only TransferComplete updates the header; the other values shown,
        // and any unlisted value, do nothing.
        DocUtils.ControllerStatus controllerStatus = Controller.Authenticated();

        // HD100 devices are forced to English. The choice is saved to the application settings and
        // to the SQLite setting store, so it survives a restart. Example: a non-English language
        // on an HD100 becomes English in Languages, in Settings.Default, and in the "Language"
        // row.
        if (Program.IsHD100Device && Languages.GetLanguage() != (int)Languages.enums.English)
        {
            int language = (int)Languages.enums.English;

            Languages.SetLanguage(language);
            PriteVik.Properties.Settings.Default.Language = language;
            PriteVik.Properties.Settings.Default.Save();
            DocUtils.UpdateSQLLiteSetting("Language", PriteVik.Properties.Settings.Default.Language.ToString(),
                null, DocUtils.SettingTypeMasterID.XML);
        }
        
        // Resets the first shown tile to the None value of DocUtils.Buttons on each refresh.
        CurrentButton = (int)DocUtils.Buttons.None;
        // SetTimers removes the timers added by any earlier refresh before adding new ones.
        SetTimers();
        // This method leaves btnUpdate2 insensitive; nothing in it enables the button again.
        btnUpdate2.Sensitive = false;
        // FillComponentCache runs on a background thread. The update checks below do not wait for
        // it.
        Thread mThread = new Thread(FillComponentCache);
        mThread.IsBackground = true;
        mThread.Start();

        switch (controllerStatus)
        {
            case DocUtils.ControllerStatus.TransferComplete:
                headerMainWindow.UpdateHeader();
                break;
            case DocUtils.ControllerStatus.NoUpdatesAvailable:
                break;                
            case DocUtils.ControllerStatus.PartialTransferComplete:
                break;
        }
        // Both checks run on the calling thread. CheckClientUpdate is also the callback of the
        // client update timer armed in SetTimers.
        DoCheckUpdates();
        CheckClientUpdate();

        Program.FirstStartup = false;

        // Only device connection, tray icon and timer events refresh the header status. The
        // ApplicationLaunchEvent that Initialize passes does not.
        if (dralariaFormEvent == DocUtils.ShowFormEvent.DeviceConnectionEvent ||
           dralariaFormEvent == DocUtils.ShowFormEvent.TrayIconEvent || dralariaFormEvent == DocUtils.ShowFormEvent.TimerEvent)
        {
            headerMainWindow.RefreshStatus();
        }

        headerMainWindow.DisplayServerDownMessage();

        InitializeControls();

        // Show is called only when the window is already visible, so a hidden window stays hidden
        // after a refresh.
        if (Visible) { Show(); }

        // Runs the footer home handling with null arguments to return the body to the home view.
        HandleFooterHomeClicked(null, null);
        // Firing enter and then leave on the announcements button puts it back in its non-hover
        // state, using whichever announcement images were loaded last.
        OnBtnEntered(btnAnnouncements, null);
        OnBtnLeft(btnAnnouncements, null);
    }
    #endregion

    /// <summary>
    /// Fills the header and loads the banners. Runs on every refresh, after the update checks.
    /// </summary>
    private void InitializeControls()
    {
        headerMainWindow.Initialize();
        // The flag is raised just before the banner load, so that call sees a pending refresh.
        RefreshBanner = true;
        GetBannersOrXiteMessage();
    }

    #region Initialize
    /// <summary>
    /// One-time setup: logs, records device and default settings in SQLite, initializes GLib
    /// threading, adds the internet check timer on non-Windows systems, sets the title, and runs
    /// the first refresh.
    /// </summary>
    private void Initialize(RMDevices devices, DocUtils.ApplicationType appType, bool isWindows)
    {
        Program.Log.Info("Initializing main window..");
        // Program.MainWindow is set before any storage or refresh work, so code run during
        // initialization can already reach this window.
        Program.MainWindow = this;

        DockLib.DocUtils.AlterSQLLiteSecurity("SDID", "", "TEXT", Program.CurrentDevice);
        // Default values are written for IsCacheBuilt and SoftwareVersion with the XML setting
        // type.
        DockLib.DocUtils.InsertInToSQLLiteSetting("IsCacheBuilt", "false", null, DocUtils.SettingTypeMasterID.XML);

        DockLib.DocUtils.InsertInToSQLLiteSetting("SoftwareVersion", "0.0.0.0", null, DocUtils.SettingTypeMasterID.XML);



        // The dock time is stored for the current device as a device preference. It uses local
        // time with a 24-hour clock in the yyyy-MM-dd HH:mm:ss format.
        DockLib.DocUtils.InsertInToSQLLiteSetting("LastDockDate",
            String.Format("{0:yyyy-MM-dd HH:mm:ss}",
            DateTime.Now), Program.CurrentDevice, DocUtils.SettingTypeMasterID.DevicePreference);

        // GLib threading is initialized before any GLib timeout is added below or in SetTimers.
        if (!GLib.Thread.Supported) { GLib.Thread.Init(); }

        Program.Log.Info("Client Update will be checked every " + Program.CLientUpdateCheckInterval);

        // The id of this timer is not stored, so SetTimers never removes it. It keeps firing as
        // long as CheckInternetAvailability returns true.
        if (!Program.IsWindows) GLib.Timeout.Add((uint)Program.OnlineInternetCheckInterval, new GLib.TimeoutHandler(CheckInternetAvailability));

        Program.RMDevices = devices;
        Program.LaunchAppType = appType;
        Program.IsWindows = isWindows;
        this.Name = "MainWindow";
        Title = Languages.GetString("PriteVikTitle");
        // The first refresh passes ApplicationLaunchEvent, so headerMainWindow.RefreshStatus is
        // skipped on launch.
        RefreshMainWindow(devices, appType, isWindows, DocUtils.ShowFormEvent.ApplicationLaunchEvent);
    }
    #endregion

    #region 
    /// <summary>
    /// Reloads the access control list for the current device and then re-arms the three repeating
    /// checks. It always returns true, the value that keeps a GLib.TimeoutHandler repeating.
    /// </summary>
    public bool ResetTimers()
    {
        Controller.GetAccessControlList(Program.CurrentDevice);
        SetTimers();
        return true;
    }

    /// <summary>
    /// Arms the repeating announcement check, banner refresh and client update check at
    /// Program.CLientUpdateCheckInterval. Timers already pending are removed first, so every
    /// refresh leaves one of each.
    /// </summary>
    private void SetTimers()
    {
        // Only nonzero ids are removed, because 0 means nothing is pending. GLib source ids
        // returned by Timeout.Add are never 0.
        if (AnnouncementTimerID != 0) GLib.Source.Remove(AnnouncementTimerID);
        if (BannerRefreshTimerID != 0) GLib.Source.Remove(BannerRefreshTimerID);
        if (ClientUpdateTimerID != 0) GLib.Source.Remove(ClientUpdateTimerID);

        // The unread count is fetched once now; the timer repeats it.
        CheckAnnouncements();
        // All three timers share Program.CLientUpdateCheckInterval, in milliseconds. Each keeps
        // firing while its handler returns true.
        AnnouncementTimerID = GLib.Timeout.Add((uint)Program.CLientUpdateCheckInterval, new GLib.TimeoutHandler(CheckAnnouncements));
        BannerRefreshTimerID = GLib.Timeout.Add((uint)Program.CLientUpdateCheckInterval, new GLib.TimeoutHandler(DoRefreshBanners));
        ClientUpdateTimerID = GLib.Timeout.Add((uint)Program.CLientUpdateCheckInterval, new GLib.TimeoutHandler(CheckClientUpdate));
    }
    #endregion

    /// <summary>
    /// Restarts through the launcher with "-auto" only when the app is neither busy nor shown.
    /// Environment.Exit(0) then ends this process. In every other case it does nothing and returns
    /// true.
    /// </summary>
    public bool DoRestartDock()
    {
        if (!Program.IsAppBusy && Program.IsAppHidden)
        {
            DocUtils.RestartDock("PriteVikLauncher", "-auto");
            System.Environment.Exit(0);
        }
        return true;
    }
}
}
