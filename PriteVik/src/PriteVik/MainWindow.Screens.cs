/*
 * Switches the main window between its screens and starts the two export jobs. Screen changes here
 * go through ProcessHideShow. It sets shared flags on Program and calls ToggleControls, which
 * shows the chosen screen's container, hides the rest and sometimes initializes that screen's
 * widget. It then runs ResetControls and restores the cursor, sensitivity and window visibility.
 * Device-update events and the export button both enter through it. The export handlers use
 * Program.UIAccessControl to choose the SMB or fuel-log path, ask the exporter for a file, show
 * the matching status screen and run the export on a background thread whose status callbacks go
 * through a Gtk.ThreadNotify.
 */
using System;
using System.Threading;
using System.Diagnostics;

using DockLib;
using static DockLib.DocUtils;
using DockLib.EventProcessingService;
using Gtk;
using Gdk;

namespace PriteVik
{
    public partial class MainWindow : PriteVik.BaseWindow
    {
        #region MessageQueue Event Support

        /// <summary>
        /// Process Model Update Events
        /// </summary>
        public override void ModelEventUpdateDevice()
        {
            // Device-update events from the message queue take the same path as a user click on
            // the update screen. The update widget is therefore reset and its speed test started.
            ProcessHideShow(DRALARIAClickItem.UPDATE);
        }

        #endregion

        #region Window Handling

        /// <summary>
        /// Shows the container for the given item and hides the others. Each case sets the Visible
        /// flags explicitly instead of relying on what the previous screen left, so any screen can
        /// follow any other. ProcessHideShow calls it between setting the truck-stop flag and
        /// calling ResetControls. An item with no case changes nothing beyond the defaults set
        /// before the switch: the general message box is hidden and the flags below are reset.
        /// </summary>
        private void ToggleControls(DRALARIAClickItem item)
        {
            // The general message box is hidden before the switch, so it stays visible only in the
            // MESSAGE case, which turns it back on. Its label is emptied together with it.
            this.vboxGeneralMessage.Visible = false;
            this.lblGenericMessage1.Text = "";

            // Program holds the chosen item and the flags below as state shared with other code.
            // They are reset to defaults on every switch, and each case then overrides only what
            // it needs.
            Program.PrimaryCurrentClick = item;
            // The register button is disabled for every screen. Only the MAIN case enables it
            // again.
            this.headerMainWindow.EnableBtnRegister(false);
            // Default window name. Most cases overwrite it. MESSAGE sets "MAIN" again, and an item
            // without a case keeps this default.
            Program.CurrentWindow = "MAIN";
            // Cleared on every switch, so only the UPDATE case, which sets it true, leaves the
            // user marked as being in an update transfer.
            Program.IsUserInUpdateTransfer = false;

            switch (item)
            {
                #region Main Window    
                // Home screen. vboxHome is the only container turned on, both widgets inside
                // hboxPOIorExport are hidden along with it, and the POI widget's status controls
                // are reset.
                case DRALARIAClickItem.MAIN:
                    {
                        this.hboxPOIorExport.Visible = false;
                        this.hBoxDownloadSMB.Visible = false;

                        this.poiwidget.Visible = false;
                        this.exportwidget1.Visible = false;
                        this.hboxHD100Activation.Visible = false;

                        this.vboxHome.Visible = true;
                        this.hboxSettings.Visible = false;

                        poiwidget.ResetStatusControls();

                        this.hboxUpdateMain2.Visible = false;

                        this.hboxMapDownloadMain.Visible = false;
                        this.hBoxMapUnlock.Visible = false;
                        this.vboxRegistration.Visible = false;

                        // Home is the one screen where the register button, disabled before the
                        // switch, is usable again.
                        this.headerMainWindow.EnableBtnRegister(true);

                        this.hboxCymeVoLogin.Visible = false;
                        this.hboxCymeVoTrips.Visible = false;

                        this.hboxHD100Introduction.Visible = false;
                        this.hboxRMTruckStop.Visible = false;
                        this.hboxSDCard.Visible = false;
                        this.hboxSurvey.Visible = false;
                    }
                    break;
                #endregion

                #region Update Window
                case DRALARIAClickItem.UPDATE:
                    {
                        // UPDATE is the only case that sets the update-transfer flag, and it uses
                        // the window name "UPDATE".
                        Program.IsUserInUpdateTransfer = true;
                        Program.CurrentWindow = "UPDATE";

                        this.hboxPOIorExport.Visible = false;
                        this.hBoxDownloadSMB.Visible = false;
                        this.vboxHome.Visible = false;

                        // The update widget is reset before its container is shown: completion
                        // flag off, speed test cleared, controls enabled. A repeated visit
                        // therefore starts from the same reset state as the first.
                        updatewidget.SetProcessComplete(false);
                        updatewidget.ResetSpeedTest();
                        updatewidget.SetControls(true);

                        this.hboxSettings.Visible = false;

                        this.hboxUpdateMain2.Visible = true;
                        this.hboxMapDownloadMain.Visible = false;
                        this.hBoxMapUnlock.Visible = false;
                        this.vboxRegistration.Visible = false;

                        this.hboxHD100Activation.Visible = false;
                        this.hboxCymeVoLogin.Visible = false;
                        this.hboxCymeVoTrips.Visible = false;

                        this.hboxHD100Introduction.Visible = false;
                        this.hboxRMTruckStop.Visible = false;
                        this.hboxSDCard.Visible = false;
                        this.hboxSurvey.Visible = false;

                        // The speed test starts last, after hboxUpdateMain2 is visible and every
                        // other container in this case has been hidden.
                        updatewidget.ProcessSpeedTest();
                    }
                    break;
                #endregion

                #region POI Window
                // POI and EXPORT share hboxPOIorExport. This case shows poiwidget inside it and
                // hides exportwidget1, and EXPORT does the reverse.
                case DRALARIAClickItem.POI:
                    {
                        Program.CurrentWindow = "POI";
                        this.hboxPOIorExport.Visible = true;
                        this.poiwidget.Visible = true;
                        this.exportwidget1.Visible = false;

                        poiwidget.ResetStatusControls();

                        this.hBoxDownloadSMB.Visible = false;
                        this.vboxHome.Visible = false;
                        this.hboxSettings.Visible = false;
                        this.hboxUpdateMain2.Visible = false;

                        this.hboxMapDownloadMain.Visible = false;
                        this.hBoxMapUnlock.Visible = false;
                        this.vboxRegistration.Visible = false;

                        this.hboxHD100Activation.Visible = false;
                        this.hboxCymeVoLogin.Visible = false;
                        this.hboxCymeVoTrips.Visible = false;

                        this.hboxHD100Introduction.Visible = false;
                        this.hboxRMTruckStop.Visible = false;

                        this.hboxSDCard.Visible = false;
                        this.hboxSurvey.Visible = false;
                    }
                    break;
                #endregion

                #region SMB Window
                // SMB and FUELLOGEXPORT show the same hBoxDownloadSMB container and both reset
                // statusmessage1. They differ only in the window name, "SMB" or "Fuel".
                case DRALARIAClickItem.SMB:
                    {
                        Program.CurrentWindow = "SMB";
                        this.hboxPOIorExport.Visible = false;
                        this.hBoxDownloadSMB.Visible = true;

                        // ExportSMB switches to this screen before it starts its worker thread, so
                        // statusmessage1 is reset before the export runs.
                        statusmessage1.ResetControls();

                        this.vboxHome.Visible = false;
                        this.poiwidget.Visible = false;
                        this.exportwidget1.Visible = false;

                        poiwidget.ResetStatusControls();

                        this.hboxSettings.Visible = false;
                        this.hboxUpdateMain2.Visible = false;

                        this.hboxMapDownloadMain.Visible = false;
                        this.hBoxMapUnlock.Visible = false;
                        this.vboxRegistration.Visible = false;

                        this.hboxHD100Activation.Visible = false;
                        this.hboxCymeVoLogin.Visible = false;
                        this.hboxCymeVoTrips.Visible = false;

                        this.hboxHD100Introduction.Visible = false;
                        this.hboxRMTruckStop.Visible = false;

                        this.hboxSDCard.Visible = false;
                        this.hboxSurvey.Visible = false;
                    }
                    break;
                #endregion

                #region Fuel Log Export Window
                case DRALARIAClickItem.FUELLOGEXPORT:
                    {
                        Program.CurrentWindow = "Fuel";
                        this.hboxPOIorExport.Visible = false;
                        this.hBoxDownloadSMB.Visible = true;

                        statusmessage1.ResetControls();

                        this.vboxHome.Visible = false;
                        this.poiwidget.Visible = false;
                        this.exportwidget1.Visible = false;

                        poiwidget.ResetStatusControls();

                        this.hboxSettings.Visible = false;
                        this.hboxUpdateMain2.Visible = false;

                        this.hboxMapDownloadMain.Visible = false;
                        this.hBoxMapUnlock.Visible = false;
                        this.vboxRegistration.Visible = false;

                        this.hboxHD100Activation.Visible = false;
                        this.hboxCymeVoLogin.Visible = false;
                        this.hboxCymeVoTrips.Visible = false;

                        this.hboxHD100Introduction.Visible = false;
                        this.hboxHD100Introduction.Visible = false;
                        this.hboxRMTruckStop.Visible = false;

                        this.hboxSDCard.Visible = false;
                        this.hboxSurvey.Visible = false;
                    }
                    break;
                #endregion

                #region Export Window
                // Export chooser screen. It is opened by the export button when both export kinds
                // are enabled, and again when a file selection is cancelled in that configuration.
                case DRALARIAClickItem.EXPORT:
                    { 
                        Program.CurrentWindow = "Export";
                        this.hboxPOIorExport.Visible = true;
                        this.hBoxDownloadSMB.Visible = false;

                        statusmessage1.ResetControls();

                        this.vboxHome.Visible = false;
                        this.poiwidget.Visible = false;
                        this.exportwidget1.Visible = true;

                        // This case resets exportwidget1's status controls instead of poiwidget's,
                        // matching the widget it shows.
                        exportwidget1.ResetStatusControls();

                        this.hboxSettings.Visible = false;
                        this.hboxUpdateMain2.Visible = false;

                        this.hboxMapDownloadMain.Visible = false;
                        this.hBoxMapUnlock.Visible = false;
                        this.vboxRegistration.Visible = false;

                        this.hboxHD100Activation.Visible = false;
                        this.hboxCymeVoLogin.Visible = false;
                        this.hboxCymeVoTrips.Visible = false;

                        this.hboxHD100Introduction.Visible = false;
                        this.hboxRMTruckStop.Visible = false;

                        this.hboxSDCard.Visible = false;
                        this.hboxSurvey.Visible = false;
                    }
                    break;
                #endregion

                #region Registration Window
                // Registration screen. regwidget1 is initialized first. The access control then
                // decides whether Home may be used and whether the header shows the registered-to
                // text.
                case DRALARIAClickItem.REGISTRATION:
                    {
                        Program.CurrentWindow = "REGISTER";
                        this.hboxPOIorExport.Visible = false;
                        this.hBoxDownloadSMB.Visible = false;

                        this.vboxHome.Visible = false;
                        this.poiwidget.Visible = false;

                        poiwidget.ResetStatusControls();

                        this.exportwidget1.Visible = false;
                        this.hboxSettings.Visible = false;

                        this.hboxUpdateMain2.Visible = false;
                        this.hboxMapDownloadMain.Visible = false;
                        this.hBoxMapUnlock.Visible = false;
                        this.vboxRegistration.Visible = true;

                        this.hboxHD100Activation.Visible = false;
                        this.hboxCymeVoLogin.Visible = false;
                        this.hboxCymeVoTrips.Visible = false;

                        this.hboxHD100Introduction.Visible = false;
                        this.hboxRMTruckStop.Visible = false;

                        this.hboxSDCard.Visible = false;
                        this.hboxSurvey.Visible = false;

                        regwidget1.Initialize();

                        // When UIAccessControl is null or registration is not required,
                        // IsHomeEnabled and RegisteredToVisible keep whatever values they already
                        // had.
                        if (Program.UIAccessControl != null && Program.UIAccessControl.IsUserRegistrationRequired == true)
                        {
                            // The user counts as unregistered only when IsUserRegistered is false
                            // and RegisteredTo is either empty or equal to the "Not Registered"
                            // text as Languages compares it. In that case Home is disabled and the
                            // header label shown. Example: IsUserRegistered false and RegisteredTo
                            // "" gives IsHomeEnabled false. IsUserRegistered false with
                            // RegisteredTo holding a name falls to the else branch.
                            if (Program.IsUserRegistered == false && (
                            String.IsNullOrEmpty(Program.RegisteredTo) || Languages.IsEqualToALanguage("Not Registered", Program.RegisteredTo)))
                            {
                                regwidget1.IsHomeEnabled = false;
                                headerMainWindow.RegisteredToVisible = true;
                            }
                            else
                            {
                                regwidget1.IsHomeEnabled = true;

                                // A single space in RegisteredTo hides the header label, and any
                                // other value shows it, including "" once IsUserRegistered is
                                // true. Example: a registered user with RegisteredTo " " gets Home
                                // enabled and no label.
                                if (Program.RegisteredTo == " ")
                                {
                                    headerMainWindow.RegisteredToVisible = false;
                                }
                                else
                                {
                                    headerMainWindow.RegisteredToVisible = true;
                                }
                            }
                        }
                    }
                    break;
                #endregion

                #region Settings Window
                case DRALARIAClickItem.SETTINGS:
                    {
                        Program.CurrentWindow = "SETTINGS";
                        this.hboxPOIorExport.Visible = false;
                        this.poiwidget.Visible = false;

                        poiwidget.ResetStatusControls();

                        this.exportwidget1.Visible = false;
                        this.hBoxDownloadSMB.Visible = false;

                        this.vboxHome.Visible = false;
                        this.hboxSettings.Visible = true;

                        this.hboxUpdateMain2.Visible = false;
                        this.hboxMapDownloadMain.Visible = false;
                        this.hBoxMapUnlock.Visible = false;
                        this.vboxRegistration.Visible = false;

                        this.hboxHD100Activation.Visible = false;
                        this.hboxCymeVoLogin.Visible = false;
                        this.hboxCymeVoTrips.Visible = false;

                        this.hboxHD100Introduction.Visible = false;
                        this.hboxRMTruckStop.Visible = false;

                        this.hboxSDCard.Visible = false;
                        this.hboxSurvey.Visible = false;
                        // toolswidget1 is initialized on every visit to the settings screen, after
                        // its container has been made visible.
                        toolswidget1.Initialize();
                    }
                    break;
                #endregion

                #region Download Message Window
                // The message screen keeps the window name "MAIN" and is the only case that shows
                // vboxGeneralMessage. lblGenericMessage1 was emptied before the switch, so message
                // text has to be set after this call to survive.
                case DRALARIAClickItem.MESSAGE:
                    {
                        Program.CurrentWindow = "MAIN";
                        this.hboxPOIorExport.Visible = false;
                        this.poiwidget.Visible = false;

                        poiwidget.ResetStatusControls();

                        this.exportwidget1.Visible = false;
                        this.hBoxDownloadSMB.Visible = false;

                        this.vboxHome.Visible = false;
                        this.hboxSettings.Visible = false;

                        this.hboxUpdateMain2.Visible = false;
                        this.hboxMapDownloadMain.Visible = false;
                        this.hBoxMapUnlock.Visible = false;
                        this.vboxRegistration.Visible = false;

                        this.vboxGeneralMessage.Visible = true;

                        this.hboxHD100Activation.Visible = false;
                        this.hboxCymeVoLogin.Visible = false;
                        this.hboxCymeVoTrips.Visible = false;

                        this.hboxHD100Introduction.Visible = false;
                        this.hboxRMTruckStop.Visible = false;

                        this.hboxSDCard.Visible = false;
                        this.hboxSurvey.Visible = false;
                    }
                    break;
                #endregion

                #region Lifetime Maps Maps Window
                case DRALARIAClickItem.LIFETIMEMAPS:
                    {
                        Program.CurrentWindow = "LIFETIMEMAPS";

                        // This case and the two traffic cases leave poiwidget and exportwidget1 as
                        // they were. Hiding their parent hboxPOIorExport keeps them off screen in
                        // GTK.
                        this.hboxPOIorExport.Visible = false;
                        this.hBoxDownloadSMB.Visible = false;
                        this.vboxHome.Visible = false;
                        this.hboxSettings.Visible = false;
                        this.hboxUpdateMain2.Visible = false;
                        this.hboxHD100Activation.Visible = false;
                        this.hboxHD100Introduction.Visible = false;

                        // LifeTimeMapsLocked picks exactly one of two panels. True shows
                        // hBoxMapUnlock and hides the download panel, and false does the reverse.
                        if (Program.LifeTimeMapsLocked == true)
                        {
                            this.hBoxMapUnlock.Visible = true;
                            this.hboxMapDownloadMain.Visible = false;
                        }
                        else
                        {
                            this.hBoxMapUnlock.Visible = false;
                            this.hboxMapDownloadMain.Visible = true;
                        }

                        this.vboxRegistration.Visible = false;

                        this.hboxCymeVoLogin.Visible = false;
                        this.hboxCymeVoTrips.Visible = false;

                        this.hboxRMTruckStop.Visible = false;

                        this.hboxSDCard.Visible = false;
                        this.hboxSurvey.Visible = false;
                    }
                    break;
                #endregion

                #region Traffic Maps
                case DRALARIAClickItem.TRAFFICMAPS:
                    { 
                        Program.CurrentWindow = "TRAFFIC";
                        this.hboxPOIorExport.Visible = false;
                        this.hBoxDownloadSMB.Visible = false;

                        this.vboxHome.Visible = false;
                        this.hboxSettings.Visible = false;

                        this.hboxUpdateMain2.Visible = false;

                        // Traffic maps always show the unlock panel and never the download panel,
                        // without the LifeTimeMapsLocked check used for lifetime maps.
                        this.hBoxMapUnlock.Visible = true;

                        this.hboxMapDownloadMain.Visible = false;
                        this.vboxRegistration.Visible = false;

                        this.hboxHD100Activation.Visible = false;
                        this.hboxCymeVoLogin.Visible = false;
                        this.hboxCymeVoTrips.Visible = false;

                        this.hboxHD100Introduction.Visible = false;
                        this.hboxRMTruckStop.Visible = false;

                        this.hboxSDCard.Visible = false;
                        this.hboxSurvey.Visible = false;
                    }
                    break;
                #endregion

                #region Predictive Traffic Maps
                case DRALARIAClickItem.PREDICTIVETRAFFIC:
                    {
                        Program.CurrentWindow = "PREDICTIVETRAFFIC";

                        this.hboxPOIorExport.Visible = false;
                        this.hBoxDownloadSMB.Visible = false;

                        this.vboxHome.Visible = false;
                        this.hboxSettings.Visible = false;

                        this.hboxUpdateMain2.Visible = false;

                        // Same panels as traffic maps. Only the window name "PREDICTIVETRAFFIC"
                        // differs.
                        this.hBoxMapUnlock.Visible = true;

                        this.hboxMapDownloadMain.Visible = false;
                        this.vboxRegistration.Visible = false;

                        this.hboxHD100Activation.Visible = false;
                        this.hboxCymeVoLogin.Visible = false;                        
                        this.hboxCymeVoTrips.Visible = false;

                        this.hboxHD100Introduction.Visible = false;
                        this.hboxRMTruckStop.Visible = false;

                        this.hboxSDCard.Visible = false;
                        this.hboxSurvey.Visible = false;
                    }
                    break;
                #endregion

                #region HD100 Activation
                case DRALARIAClickItem.HD100ACTIVATION:
                    {
                        Program.CurrentWindow = "HD100ACTIVATION";
                        this.hboxPOIorExport.Visible = false;
                        this.hBoxDownloadSMB.Visible = false;

                        this.poiwidget.Visible = false;
                        poiwidget.ResetStatusControls();
                        
                        this.exportwidget1.Visible = false;
                        this.hboxSettings.Visible = false;

                        this.hboxUpdateMain2.Visible = false;
                        this.hboxMapDownloadMain.Visible = false;
                        this.hBoxMapUnlock.Visible = false;
                        this.vboxRegistration.Visible = false;

                        this.hboxHD100Activation.Visible = true;
                        // hd100activationwidget1 is initialized right after its container becomes
                        // visible, on every visit.
                        hd100activationwidget1.Initialize();

                        this.vboxHome.Visible = false;
                        this.hboxCymeVoLogin.Visible = false;
                        this.hboxCymeVoTrips.Visible = false;

                        this.hboxHD100Introduction.Visible = false;
                        this.hboxRMTruckStop.Visible = false;

                        this.hboxSDCard.Visible = false;
                        this.hboxSurvey.Visible = false;
                    }
                    break;
                #endregion

                #region HD100 Introduction
                case DRALARIAClickItem.HD100INTRODUCTION:
                    {
                        Program.CurrentWindow = "HD100INTRODUCTION";
                        this.hboxPOIorExport.Visible = false;
                        this.hBoxDownloadSMB.Visible = false;

                        this.poiwidget.Visible = false;
                        poiwidget.ResetStatusControls();

                        this.exportwidget1.Visible = false;
                        this.hboxSettings.Visible = false;

                        this.hboxUpdateMain2.Visible = false;
                        this.hboxMapDownloadMain.Visible = false;
                        this.hBoxMapUnlock.Visible = false;
                        this.vboxRegistration.Visible = false;

                        this.hboxHD100Activation.Visible = false;
                        // The introduction widget is initialized while its container is still
                        // hidden. The container is made visible later in this case.
                        hd100introductionwidget1.Initialize();

                        this.vboxHome.Visible = false;
                        this.hboxCymeVoLogin.Visible = false;
                        this.hboxCymeVoTrips.Visible = false;

                        this.hboxHD100Introduction.Visible = true;
                        this.hboxRMTruckStop.Visible = false;
                        this.hboxSDCard.Visible = false;
                        this.hboxSurvey.Visible = false;
                    }
                    break;
                #endregion

                #region CymeVo Login
                case DRALARIAClickItem.CYMEVOLOGIN:
                    {
                        Program.CurrentWindow = "CYMEVOLOGIN";
                        this.hboxPOIorExport.Visible = false;
                        this.hBoxDownloadSMB.Visible = false;

                        this.poiwidget.Visible = false;
                        this.exportwidget1.Visible = false;
                        this.hboxSettings.Visible = false;

                        this.hboxUpdateMain2.Visible = false;
                        this.hboxMapDownloadMain.Visible = false;
                        this.hBoxMapUnlock.Visible = false;
                        this.vboxRegistration.Visible = false;
                        this.hboxHD100Activation.Visible = false;

                        this.vboxHome.Visible = false;
                        this.hboxCymeVoLogin.Visible = true;
                        this.hboxCymeVoTrips.Visible = false;

                        this.hboxHD100Introduction.Visible = false;
                        this.hboxRMTruckStop.Visible = false;

                        // cymevologin1 is initialized each time the login screen opens, after its
                        // container is set visible.
                        cymevologin1.Initialize();

                        this.hboxSDCard.Visible = false;
                        this.hboxSurvey.Visible = false;
                    }
                    break;
                #endregion

                #region CymeVo Trips
                case DRALARIAClickItem.CYMEVOTRIPS:
                    {
                        Program.CurrentWindow = "CYMEVOTRIPS";
                        this.hboxPOIorExport.Visible = false;
                        this.hBoxDownloadSMB.Visible = false;

                        this.poiwidget.Visible = false;
                        this.exportwidget1.Visible = false;
                        this.hboxSettings.Visible = false;

                        this.hboxUpdateMain2.Visible = false;
                        this.hboxMapDownloadMain.Visible = false;
                        this.hBoxMapUnlock.Visible = false;
                        this.vboxRegistration.Visible = false;
                        this.hboxHD100Activation.Visible = false;

                        this.vboxHome.Visible = false;
                        this.hboxCymeVoLogin.Visible = false;
                        this.hboxCymeVoTrips.Visible = true;

                        this.hboxHD100Introduction.Visible = false;
                        this.hboxRMTruckStop.Visible = false;

                        this.hboxSDCard.Visible = false;
                        this.hboxSurvey.Visible = false;
                        // The trips screen reloads its route table on every visit instead of
                        // calling an Initialize method.
                        cymevotrips1.LoadRouteTable();
                    }
                    break;
                #endregion

                #region Truck Stop
                case DRALARIAClickItem.RMTRUCKSTOP:
                    {
                        Program.CurrentWindow = "RMTRUCKSTOP";
                        this.hboxPOIorExport.Visible = false;
                        this.hBoxDownloadSMB.Visible = false;

                        this.poiwidget.Visible = false;
                        poiwidget.ResetStatusControls();
                        this.exportwidget1.Visible = false;
                        this.hboxSettings.Visible = false;

                        this.hboxUpdateMain2.Visible = false;
                        this.hboxMapDownloadMain.Visible = false;
                        this.hBoxMapUnlock.Visible = false;
                        this.vboxRegistration.Visible = false;
                        this.hboxHD100Activation.Visible = false;

                        this.vboxHome.Visible = false;
                        this.hboxCymeVoLogin.Visible = false;
                        this.hboxCymeVoTrips.Visible = false;

                        this.hboxHD100Introduction.Visible = false;
                        this.hboxRMTruckStop.Visible = true;

                        this.hboxSDCard.Visible = false;
                        this.hboxSurvey.Visible = false;

                        // rmtruckstop1 is initialized after its container is shown. By this point
                        // ProcessHideShow has already set Program.IsRMTruckStop to true.
                        rmtruckstop1.Initialize();
                    }
                    break;
                #endregion

                #region Insert SD Card
                case DRALARIAClickItem.INSERTSDCARD:
                    {
                        Program.CurrentWindow = "INSERTSDCARD";
                        this.hboxPOIorExport.Visible = false;
                        this.hBoxDownloadSMB.Visible = false;

                        this.poiwidget.Visible = false;
                        this.exportwidget1.Visible = false;
                        this.hboxSettings.Visible = false;

                        this.hboxUpdateMain2.Visible = false;
                        this.hboxMapDownloadMain.Visible = false;
                        this.hBoxMapUnlock.Visible = false;
                        this.vboxRegistration.Visible = false;
                        this.hboxHD100Activation.Visible = false;

                        this.vboxHome.Visible = false;
                        this.hboxCymeVoLogin.Visible = false;
                        this.hboxCymeVoTrips.Visible = false;

                        this.hboxHD100Introduction.Visible = false;
                        this.hboxRMTruckStop.Visible = false;

                        this.hboxSDCard.Visible = true;
                        this.hboxSurvey.Visible = false;
                        // sdcardwidget1 is initialized on each visit, after the SD card container
                        // is visible.
                        sdcardwidget1.Initialize();
                    }
                    break;
                #endregion

                #region Insert Driver Survey
                case DRALARIAClickItem.DRIVERSURVEY:
                    {
                        Program.CurrentWindow = "DRIVERSURVEY";
                        this.hboxPOIorExport.Visible = false;
                        this.hBoxDownloadSMB.Visible = false;

                        this.poiwidget.Visible = false;
                        this.exportwidget1.Visible = false;
                        this.hboxSettings.Visible = false;

                        this.hboxUpdateMain2.Visible = false;
                        this.hboxMapDownloadMain.Visible = false;
                        this.hBoxMapUnlock.Visible = false;
                        this.vboxRegistration.Visible = false;
                        this.hboxHD100Activation.Visible = false;

                        this.vboxHome.Visible = false;
                        this.hboxCymeVoLogin.Visible = false;
                        this.hboxCymeVoTrips.Visible = false;

                        this.hboxHD100Introduction.Visible = false;
                        this.hboxRMTruckStop.Visible = false;

                        this.hboxSDCard.Visible = false;
                        this.hboxSurvey.Visible = true;
                        // driversurveywidget1 is initialized on each visit, after the survey
                        // container is visible.
                        driversurveywidget1.Initialize();
                    }
                    break;
                #endregion
            }

            // Requests a single redraw of the window after the chosen case has applied all of its
            // visibility changes.
            this.QueueDraw();
        }

        /// <summary>
        /// Screen changes in this code go through here. It logs the item, shows a Circle cursor,
        /// sets the truck-stop flag, applies visibility through ToggleControls and passes the same
        /// item to ResetControls. For MAIN it also refreshes the active buttons. It then restores
        /// sensitivity and the pointer cursor, and finally reads the Pairing setting to decide
        /// whether the window itself is shown.
        /// </summary>
        public void ProcessHideShow(DRALARIAClickItem item)
        {            
            // The item is logged to Program.Log and to DALDENORLogger with an IN marker. A
            // matching OUT entry is written once the cursor is back to normal.
            Program.Log.Info("Entered process hide show inside main window. User clicked " + item.ToString());
            DALDENORLogger.Log(LogPosition.IN, "Entered process hide show inside main window. User clicked " + item.ToString(), DALDENORLogType.XNDLOGTYPE_RUNNINGPROCESS);
            
            // The Circle cursor stays while the screens switch and is replaced by the normal
            // pointer below.
            this.RootWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.Circle);

            // IsRMTruckStop is set before ToggleControls and ResetControls run, so it already
            // holds the new value during both. Every item other than RMTRUCKSTOP clears it.
            if (item == DRALARIAClickItem.RMTRUCKSTOP)
            {
                Program.IsRMTruckStop = true;
            }
            else
            {
                Program.IsRMTruckStop = false;
            }

            ToggleControls(item);

            // ResetControls runs after the visibility switch and receives the same item.
            ResetControls(item);

            // Active buttons are refreshed only when returning to the home screen.
            if (item == DRALARIAClickItem.MAIN)
                SetActiveButtons();

            // Sensitivity is set to true on every pass, whatever it was before this call.
            this.Sensitive = true;

            // The pointer cursor is restored only when RootWindow is non-null.
            if(this.RootWindow != null)
                this.RootWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.LeftPtr);
            DALDENORLogger.Log(LogPosition.OUT, "Exiting process hide show inside main window. User clicked " + item.ToString(), DALDENORLogType.XNDLOGTYPE_RUNNINGPROCESS);

            // The Pairing setting is read from the settings store after every screen change.
            string pairing = DocUtils.GetSQLLiteSettingValue(null, "Pairing");

            // The window is shown unless pairing is pending. For "NeedsPairing" or
            // "NeedsRepairing", Visible is left unchanged, except on an HD100 device, which is
            // always shown. Nothing here hides the window. Example: Pairing "NeedsRepairing" on a
            // device that is not HD100 leaves Visible as it was, and any other value sets it true.
            if ((!pairing.Equals("NeedsPairing") && !pairing.Equals("NeedsRepairing")) || Program.IsHD100Device)
                this.Visible = true;
                       
        }

        #endregion

        #region Button Events

      
        /// <summary>
        /// Process Export OnClick Events
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnBtnExportClicked(object sender, EventArgs e)
        {
            // Nothing happens when UIAccessControl is null or when neither export kind is enabled.
            if (Program.UIAccessControl != null)
            {
                // With both kinds enabled the export chooser opens. With one kind enabled that
                // export starts at once, without the chooser. Example: IsExportStateMileageEnable
                // true and IsExportFuelLogEnable false calls ExportSMB.
                if (Program.UIAccessControl.IsExportStateMileageEnable == true &&
                    Program.UIAccessControl.IsExportFuelLogEnable == true)
                    ProcessHideShow(DRALARIAClickItem.EXPORT);
                else if (Program.UIAccessControl.IsExportStateMileageEnable == true)
                    ExportSMB();
                else if (Program.UIAccessControl.IsExportFuelLogEnable == true)
                    ExportFuel();
            }
        }

        /// <summary>
        /// Runs the export enabled by IsExportStateMileageEnable. The exporter asks for a file
        /// first. Only if SelectFile succeeds is the SMB status screen shown and the export started
        /// on a background thread. Program.UIAccessControl must be non-null, because the cancel
        /// path reads it.
        /// </summary>
        public void ExportSMB()
        {
            // A new exporter is created on each call and stored in m_exporter, replacing any
            // earlier one.
            m_exporter = new SMBExporter();
            if (m_exporter.SelectFile())
            {
                // The SMB screen is shown before the thread exists, so ToggleControls has already
                // reset statusmessage1 when the worker starts.
                ProcessHideShow(DRALARIAClickItem.SMB);
                // Gtk.ThreadNotify lets the worker thread trigger UpdateExportStatus on the GTK
                // main loop, where widgets may be touched. The threadNotifyExport field is shared
                // with ExportFuel and is overwritten by whichever export started last.
                threadNotifyExport = new Gtk.ThreadNotify(new Gtk.ReadyEvent(this.UpdateExportStatus));
                m_ExportThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.DoExport));
                // A background thread does not keep the process alive when the application exits.
                m_ExportThread.IsBackground = true;
                // The status footer and the registration button are disabled before Start, so both
                // are already locked when the export begins.
                statusmessage1.MsgFooter.Sensitive = false;
                EnableRegistrationButton(false);
                m_ExportThread.Start();
            }
            else
            {
                // On a failed selection the user returns to the chooser if both export kinds are
                // enabled, and to home otherwise. Example: only mileage enabled and SelectFile
                // false leads to MAIN.
                if (Program.UIAccessControl.IsExportStateMileageEnable == true &&
                    Program.UIAccessControl.IsExportFuelLogEnable == true)
                    ProcessHideShow(DRALARIAClickItem.EXPORT);
                else
                    ProcessHideShow(DRALARIAClickItem.MAIN);
            }
        }

        /// <summary>
        /// Fuel-log counterpart of ExportSMB. It follows the same order of steps with FuelExporter,
        /// the FUELLOGEXPORT screen, UpdateFuelExportStatus and DoFuelExport, and it has the same
        /// need for a non-null UIAccessControl on the cancel path.
        /// </summary>
        public void ExportFuel()
        {
            mf_exporter = new FuelExporter();
            if (mf_exporter.SelectFile())
            {
                ProcessHideShow(DRALARIAClickItem.FUELLOGEXPORT);
                // Reuses threadNotifyExport, so starting a fuel export replaces the notifier of an
                // earlier SMB export.
                threadNotifyExport = new Gtk.ThreadNotify(new Gtk.ReadyEvent(this.UpdateFuelExportStatus));
                mf_ExportThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.DoFuelExport));
                mf_ExportThread.IsBackground = true;
                statusmessage1.MsgFooter.Sensitive = false;
                EnableRegistrationButton(false);
                mf_ExportThread.Start();
            }
            else
            {
                // Same return rule as in ExportSMB: the chooser when both kinds are enabled, home
                // otherwise.
                if (Program.UIAccessControl.IsExportStateMileageEnable == true &&
                    Program.UIAccessControl.IsExportFuelLogEnable == true)
                    ProcessHideShow(DRALARIAClickItem.EXPORT);
                else
                    ProcessHideShow(DRALARIAClickItem.MAIN);
            }
        }

        /// <summary>
        /// Reset to Traffic for Pre-Selected Traffic Provider
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnBtnLicenseTrafficClicked(object sender, EventArgs e)
        {
            // Only delegates to ResetTraffic, passing false.
            ResetTraffic(false);
        }

        #endregion
    }
}
