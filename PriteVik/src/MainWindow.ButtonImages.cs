/*
 * Swaps the images on the main window's buttons as the pointer enters, leaves, presses and
 * releases them, and opens browser pages or the settings view for four of the buttons. The pointer
 * handlers share one set of image fields and dispatch on each widget's Name string, so a button
 * changes image only if its name matches a case. Most buttons have active, pressed and rollover
 * images; for the update, truck stop and lifetime maps buttons, current program state picks the
 * image family each time. The leave handler calls ResizeImages, which shrinks every image in place
 * on screens 600 pixels tall or shorter. The release handler delegates to the leave handler, so a
 * finished click ends on the active image.
 */
using System;
using System.Security.Policy;
using System.IO.Ports;
using Gtk;
using PriteVik;
using DockLib;

namespace PriteVik
{
public partial class MainWindow : BaseWindow
{
	/// <summary>
	/// Hover handler: sets the hand cursor, then gives the named button its rollover image and
	/// resets its GTK state to Normal. A null sender, or a sender that is not a Button, gets only
	/// the cursor change. A name with no case falls to default and changes nothing else.
	/// </summary>
	protected void OnBtnEntered(object sender, EventArgs e){
		// CreateImages calls this for the announcement count before the window is first shown.
		if (this.GdkWindow != null) this.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.Hand1);
		if(sender != null){
			// The as cast yields null for any sender that is not a Button, and the next check
			// filters that out instead of throwing.
			Button b = sender as Button;
			if(b != null){
				switch (b.Name) {
					case "btnUpdate2":
						// The inner switch has no default, so an UpdateStatus value not listed
						// keeps the image the button already had, though its state is still reset
						// below.
						switch (Controller.UpdateStatus) {
							case DocUtils.UpdateStatus.Starting:
							case DocUtils.UpdateStatus.Check:
								this.btnUpdate2.Image = imgUpdateAvlRollover;
								break;
							case DocUtils.UpdateStatus.CheckReady:
							case DocUtils.UpdateStatus.Download:
								this.btnUpdate2.Image = imgUpdateReadyRollover;
								break;
							// RenewError and NotRenewed share the ready rollover with CheckReady
							// and Download; only Starting and Check use the available rollover.
							case DocUtils.UpdateStatus.RenewError:
							case DocUtils.UpdateStatus.NotRenewed:
								this.btnUpdate2.Image = imgUpdateReadyRollover;
								break;
						}
						// Forcing Normal after the swap keeps the button out of the prelight state
						// GTK gives a hovered button, so the rollover image alone marks the hover.
						this.btnUpdate2.State = StateType.Normal;
						break;
					case "btnSendLocations":
						this.btnSendLocations.Image = imgSendLocRollover;
this.btnSendLocations.State = StateType.Normal;
						break;
					case "btnDrariNo":
						this.btnDrariNo.Image = imgDrariNoRollover;
this.btnDrariNo.State = StateType.Normal;
						break;
					case "btnRMTruckStop":
						// DisplayHD100RenewIcon selects the Alert family of truck stop images; the
						// leave and press handlers test the same flag, so all three stay in one
						// family while it holds.
						if(Program.DisplayHD100RenewIcon){
							this.btnRMTruckStop.Image = imgRMTruckStopRolloverAlert;
						}
						else{
							this.btnRMTruckStop.Image = imgRMTruckStopRollover;
						}
this.btnRMTruckStop.State = StateType.Normal;
						break;
					case "btnExport":
						this.btnExport.Image = imgBtnExportSMRollover;
this.btnExport.State = StateType.Normal;
						break;
					case "btnSettings":
						this.btnSettings.Image = imgSettingsRollover;
this.btnSettings.State = StateType.Normal;
						break;
					case "btnManual":
						this.btnManual.Image = imgManualRollover;
this.btnManual.State = StateType.Normal;
						break;
					case "btnSupport":
						this.btnSupport.Image = imgSupportRollover;
this.btnSupport.State = StateType.Normal;
						break;
					case "btnCalvoRa":
						this.btnCalvoRa.Image = imgBrisanixRollover;
this.btnCalvoRa.State = StateType.Normal;
						break;
					case "btnAnnouncements":
						this.btnAnnouncements.Image = imgAnnRollover;
this.btnAnnouncements.State = StateType.Normal;
						break;
					case "btnLicenseTraffic":
						this.btnLicenseTraffic.Image = imgTrafficRollover;
this.btnLicenseTraffic.State = StateType.Normal;
						break;
					case "btnPredictiveTraffic":
						this.btnPredictiveTraffic.Image = imgPredictiveTrafficRollover;
this.btnPredictiveTraffic.State = StateType.Normal;
						break;
					case "btnLoadBoard":
						this.btnLoadBoard.Image = imgLoadBoardRollover;
this.btnLoadBoard.State = StateType.Normal;
						break;
					case "btnLifetimeMaps":
						this.btnLifetimeMaps.Image = imgLifetimeMapsRollover;
						// lockAccess is true when maps are unavailable or locked; for example,
						// available true and locked false gives false and reaches the updater
						// test.
						bool lockAccess = !Program.LifeTimeMapsAvailable || Program.LifeTimeMapsLocked;
						if(!lockAccess){
							// The null check guards the HasUpdates read. When no updater exists,
							// or it has no pending updates, the Ready rollover is used; only
							// pending updates give the plain rollover.
							if(Program.MapDataDownloadUpdater != null && Program.MapDataDownloadUpdater.HasUpdates){
								this.btnLifetimeMaps.Image = imgLifetimeMapsRollover;
							}
							else{
								this.btnLifetimeMaps.Image = imgLifetimeMapsReadyRollover;
							}
						}
						else{
							// A locked or unavailable state wins over any updater result, so the
							// NotAvailable rollover shows whatever the updater reports.
							this.btnLifetimeMaps.Image = imgLifetimeMapsNotAvailableRollover;
						}
this.btnLifetimeMaps.State = StateType.Normal;
						break;
					case "btnConnect":
						this.btnConnect.Image = imgConnectRollover;
						this.btnConnect.State = StateType.Normal;
						break;
					case "btnImportTrip":
						this.btnImportTrip.Image = imgTripRollover;
						this.btnImportTrip.State = StateType.Normal;
						break;
					case "btnTripMaker":
						this.btnTripMaker.Image = imgTripMakerRollover;
						this.btnTripMaker.State = StateType.Normal;
						break;
					// The case is the widget's Name string, "btnHD100Store", while the field whose
					// image changes is btnHD100Store1.
					case "btnHD100Store":
						this.btnHD100Store1.Image = imgHD100StoreRollover;
						this.btnHD100Store1.State = StateType.Normal;
						break;
					case "btnDriverSurvey":
						this.btnDriverSurvey.Image = imgDriverSurveyRollover;
						this.btnDriverSurvey.State = StateType.Normal;
						break;
					// The two arrow buttons and Banners get no image change on hover, only the
					// state reset.
					case "btnLeftArrow":
						this.btnLeftArrow.State = StateType.Normal;
						break;
					case "btnRightArrow":
						this.btnRightArrow.State = StateType.Normal;
						break;
					case "btnBlog":
						this.btnBlog.Image = imgBlogRollover;
						this.btnBlog.State = StateType.Normal;
						break;
					case "Banners":
						this.Banners.State = StateType.Normal;
						break;
					default:
						break;
				}
			}
		}
	}
	/// <summary>
	/// Runs only when the primary screen is at most 600 pixels tall. It scales large button images
	/// to 117 by 75 and small ones to 53 by 50 with bilinear filtering, and sets large-button label
	/// heights to 38. ScaleSimple takes absolute sizes, so the repeated calls from OnBtnLeft keep
	/// these sizes instead of shrinking the images further.
	/// </summary>
	protected void ResizeImages(){
		// Height is read from the WinForms primary screen, not the GTK screen. A 1024 by 600
		// display qualifies; a 1366 by 768 display leaves every image at its loaded size.
		if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600) {
			int top = 117;
			int top2 = 75;
			
			// Each line replaces the Pixbuf with the new scaled copy ScaleSimple returns. Every
			// variant of a button gets the same size, so swapping among them on hover or press
			// keeps the button's footprint.
			imgUpdateAvailableActive.Pixbuf = imgUpdateAvailableActive.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgUpdateAvailablePressed.Pixbuf = imgUpdateAvailablePressed.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgUpdateAvlRollover.Pixbuf = imgUpdateAvlRollover.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			
			imgUpdateActive.Pixbuf = imgUpdateActive.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgUpdatePressed.Pixbuf = imgUpdatePressed.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgUpdateRollover.Pixbuf = imgUpdateRollover.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			
			imgUpdateReady.Pixbuf = imgUpdateReady.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgUpdateReadyPressed.Pixbuf = imgUpdateReadyPressed.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgUpdateReadyRollover.Pixbuf = imgUpdateReadyRollover.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			
			imgSendLocActive.Pixbuf = imgSendLocActive.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgSendLocPressed.Pixbuf = imgSendLocPressed.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgSendLocRollover.Pixbuf = imgSendLocRollover.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			
			imgDrariNoActive.Pixbuf = imgDrariNoActive.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgDrariNoPressed.Pixbuf = imgDrariNoPressed.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgDrariNoRollover.Pixbuf = imgDrariNoRollover.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			
			// The plain truck stop family is scaled alongside the Alert family below, since either
			// may be shown depending on DisplayHD100RenewIcon.
			imgRMTruckStopActive.Pixbuf = imgRMTruckStopActive.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgRMTruckStopPressed.Pixbuf = imgRMTruckStopPressed.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgRMTruckStopRollover.Pixbuf = imgRMTruckStopRollover.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			
			imgRMTruckStopActiveAlert.Pixbuf = imgRMTruckStopActiveAlert.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgRMTruckStopPressedAlert.Pixbuf = imgRMTruckStopPressedAlert.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgRMTruckStopRolloverAlert.Pixbuf = imgRMTruckStopRolloverAlert.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			
			imgBtnExportSMactive.Pixbuf = imgBtnExportSMactive.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgBtnExportSMPressed.Pixbuf = imgBtnExportSMPressed.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgBtnExportSMRollover.Pixbuf = imgBtnExportSMRollover.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);

			imgTrafficActive.Pixbuf = imgTrafficActive.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgTrafficPressed.Pixbuf = imgTrafficPressed.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgTrafficRollover.Pixbuf = imgTrafficRollover.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);

			imgPredictiveTrafficActive.Pixbuf = imgPredictiveTrafficActive.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgPredictiveTrafficPressed.Pixbuf = imgPredictiveTrafficPressed.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgPredictiveTrafficRollover.Pixbuf = imgPredictiveTrafficRollover.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);

			imgLoadBoardActive.Pixbuf = imgLoadBoardActive.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgLoadBoardPressed.Pixbuf = imgLoadBoardPressed.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgLoadBoardRollover.Pixbuf = imgLoadBoardRollover.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);

			// All three lifetime maps families are scaled here because the handlers choose among
			// them only at event time.
			imgLifetimeMapsActive.Pixbuf = imgLifetimeMapsActive.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgLifetimeMapsPressed.Pixbuf = imgLifetimeMapsPressed.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgLifetimeMapsRollover.Pixbuf = imgLifetimeMapsRollover.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);

			imgLifetimeMapsReadyActive.Pixbuf = imgLifetimeMapsReadyActive.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgLifetimeMapsReadyPressed.Pixbuf = imgLifetimeMapsReadyPressed.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgLifetimeMapsReadyRollover.Pixbuf = imgLifetimeMapsReadyRollover.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);

			imgLifetimeMapsNotAvailableActive.Pixbuf = imgLifetimeMapsNotAvailableActive.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgLifetimeMapsNotAvailablePressed.Pixbuf = imgLifetimeMapsNotAvailablePressed.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgLifetimeMapsNotAvailableRollover.Pixbuf = imgLifetimeMapsNotAvailableRollover.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			
			imgConnectActive.Pixbuf = imgConnectActive.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgConnectPressed.Pixbuf = imgConnectPressed.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgConnectRollover.Pixbuf = imgConnectRollover.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			
			imgTripActive.Pixbuf = imgTripActive.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgTripPressed.Pixbuf = imgTripPressed.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgTripRollover.Pixbuf = imgTripRollover.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			
			imgTripMakerActive.Pixbuf = imgTripMakerActive.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgTripMakerPressed.Pixbuf = imgTripMakerPressed.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgTripMakerRollover.Pixbuf = imgTripMakerRollover.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			
			imgHD100StoreActive.Pixbuf = imgHD100StoreActive.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgHD100StorePressed.Pixbuf = imgHD100StorePressed.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgHD100StoreRollover.Pixbuf = imgHD100StoreRollover.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			
			imgDriverSurveyActive.Pixbuf = imgDriverSurveyActive.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgDriverSurveyPressed.Pixbuf = imgDriverSurveyPressed.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			imgDriverSurveyRollover.Pixbuf = imgDriverSurveyRollover.Pixbuf.ScaleSimple(top, top2, Gdk.InterpType.Bilinear);
			
			// Smaller target used for the settings, manual, support, CalvoRa, blog, announcement
			// and arrow images.
			int top3 = 53;
			int top4 = 50;

			imgSettingsActive.Pixbuf = imgSettingsActive.Pixbuf.ScaleSimple(top3, top4, Gdk.InterpType.Bilinear);
			imgSettingsPressed.Pixbuf = imgSettingsPressed.Pixbuf.ScaleSimple(top3, top4, Gdk.InterpType.Bilinear);
			imgSettingsRollover.Pixbuf = imgSettingsRollover.Pixbuf.ScaleSimple(top3, top4, Gdk.InterpType.Bilinear);

			imgManualActive.Pixbuf = imgManualActive.Pixbuf.ScaleSimple(top3, top4, Gdk.InterpType.Bilinear);
			imgManualPressed.Pixbuf = imgManualPressed.Pixbuf.ScaleSimple(top3, top4, Gdk.InterpType.Bilinear);
			imgManualRollover.Pixbuf = imgManualRollover.Pixbuf.ScaleSimple(top3, top4, Gdk.InterpType.Bilinear);
			
			imgSupportActive.Pixbuf = imgSupportActive.Pixbuf.ScaleSimple(top3, top4, Gdk.InterpType.Bilinear);
			imgSupportPressed.Pixbuf = imgSupportPressed.Pixbuf.ScaleSimple(top3, top4, Gdk.InterpType.Bilinear);
			imgSupportRollover.Pixbuf = imgSupportRollover.Pixbuf.ScaleSimple(top3, top4, Gdk.InterpType.Bilinear);
			
			imgBrisanixActive.Pixbuf = imgBrisanixActive.Pixbuf.ScaleSimple(top3, top4, Gdk.InterpType.Bilinear);
			imgBrisanixPressed.Pixbuf = imgBrisanixPressed.Pixbuf.ScaleSimple(top3, top4, Gdk.InterpType.Bilinear);
			imgBrisanixRollover.Pixbuf = imgBrisanixRollover.Pixbuf.ScaleSimple(top3, top4, Gdk.InterpType.Bilinear);
			
			imgBlogActive.Pixbuf = imgBlogActive.Pixbuf.ScaleSimple(top3, top4, Gdk.InterpType.Bilinear);
			imgBlogPressed.Pixbuf = imgBlogPressed.Pixbuf.ScaleSimple(top3, top4, Gdk.InterpType.Bilinear);
			imgBlogRollover.Pixbuf = imgBlogRollover.Pixbuf.ScaleSimple(top3, top4, Gdk.InterpType.Bilinear);
			
			imgAnnouncementsActive.Pixbuf = imgAnnouncementsActive.Pixbuf.ScaleSimple(top3, top4, Gdk.InterpType.Bilinear);
			imgAnnPressed.Pixbuf = imgAnnPressed.Pixbuf.ScaleSimple(top3, top4, Gdk.InterpType.Bilinear);
			imgAnnRollover.Pixbuf = imgAnnRollover.Pixbuf.ScaleSimple(top3, top4, Gdk.InterpType.Bilinear);

			// The arrows have only active and disabled images in this file, and both kinds are
			// scaled so either can be shown at the small size.
			imgLeftArrowActive.Pixbuf = imgLeftArrowActive.Pixbuf.ScaleSimple(top3, top4, Gdk.InterpType.Bilinear);
			imgRightArrowActive.Pixbuf = imgRightArrowActive.Pixbuf.ScaleSimple(top3, top4, Gdk.InterpType.Bilinear);
			imgLeftArrowDisabled.Pixbuf = imgLeftArrowDisabled.Pixbuf.ScaleSimple(top3, top4, Gdk.InterpType.Bilinear);
			imgRightArrowDisabled.Pixbuf = imgRightArrowDisabled.Pixbuf.ScaleSimple(top3, top4, Gdk.InterpType.Bilinear);

			// 50 minus 12 gives a 38 pixel height request for the label of each large button.
			lblUpdate2.HeightRequest = top4 - 12;
			lblLifetimeMaps.HeightRequest = top4 - 12;
			lblLoadBoard.HeightRequest = top4 - 12;
			lblDrariNo.HeightRequest = top4 - 12;
			lblRMTruckStop.HeightRequest = top4 - 12;
			lblTraffic.HeightRequest = top4 - 12;
			lblPredictiveTraffic.HeightRequest = top4 - 12;
			lblExportStateMileage.HeightRequest = top4 - 12;
			lblSendLocations.HeightRequest = top4 - 12;
		}
	}
	/// <summary>
	/// Leave handler: restores the arrow cursor, reruns ResizeImages, then puts back the named
	/// button's active image. Unlike the hover handler, it reads GdkWindow without a null check,
	/// leaves State alone and has no cases for the arrows or Banners.
	/// </summary>
	protected void OnBtnLeft(object sender, EventArgs e){
		this.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.LeftPtr);
		// Resizing runs before the image is chosen, so on small screens the active image assigned
		// below already has its reduced size.
		ResizeImages();
		if(sender != null){
			Button b = sender as Button;
			if(b != null){
				switch (b.Name) {
					case "btnUpdate2":
						// As on hover, unlisted statuses keep the current image, and RenewError
						// and NotRenewed share the ready image with CheckReady and Download.
						switch (Controller.UpdateStatus) {
							case DocUtils.UpdateStatus.Starting:
							case DocUtils.UpdateStatus.Check:
								this.btnUpdate2.Image = imgUpdateAvailableActive;
								break;
							case DocUtils.UpdateStatus.CheckReady:
							case DocUtils.UpdateStatus.Download:
								this.btnUpdate2.Image = imgUpdateReady;
								break;
							case DocUtils.UpdateStatus.RenewError:
							case DocUtils.UpdateStatus.NotRenewed:
								this.btnUpdate2.Image = imgUpdateReady;
								break;
						}
						break;
					case "btnSendLocations":
						this.btnSendLocations.Image = imgSendLocActive;
						break;
					case "btnDrariNo":
						this.btnDrariNo.Image = imgDrariNoActive;
						break;
					case "btnRMTruckStop":
						// The same DisplayHD100RenewIcon test as on hover keeps the active image
						// in the Alert family while the flag is set.
						if(Program.DisplayHD100RenewIcon){
							this.btnRMTruckStop.Image = imgRMTruckStopActiveAlert;
						}
						else{
							this.btnRMTruckStop.Image = imgRMTruckStopActive;
						}
						break;
					case "btnExport":
						this.btnExport.Image = imgBtnExportSMactive;
						break;
					case "btnSettings":
						this.btnSettings.Image = imgSettingsActive;
						break;
					case "btnManual":
						this.btnManual.Image = imgManualActive;
						break;
					case "btnSupport":
						this.btnSupport.Image = imgSupportActive;
						break;
					case "btnCalvoRa":
						this.btnCalvoRa.Image = imgBrisanixActive;
						break;
					case "btnAnnouncements":
						this.btnAnnouncements.Image = imgAnnouncementsActive;
						break;
					case "btnBlog":
						this.btnBlog.Image = imgBlogActive;
						break;
					case "btnLicenseTraffic":
						this.btnLicenseTraffic.Image = imgTrafficActive;
						break;
					case "btnPredictiveTraffic":
						this.btnPredictiveTraffic.Image = imgPredictiveTrafficActive;
						break;
					case "btnLoadBoard":
						this.btnLoadBoard.Image = imgLoadBoardActive;
						break;
					case "btnLifetimeMaps":
						// Same lock test as on hover; for example, LifeTimeMapsLocked true gives
						// the NotAvailable active image whatever the updater holds.
						bool lockAccess = !Program.LifeTimeMapsAvailable || Program.LifeTimeMapsLocked;
						if(!lockAccess){
							if(Program.MapDataDownloadUpdater != null && Program.MapDataDownloadUpdater.HasUpdates){
								this.btnLifetimeMaps.Image = imgLifetimeMapsActive;
							}
							else{
								this.btnLifetimeMaps.Image = imgLifetimeMapsReadyActive;
							}
						}
						else{
							this.btnLifetimeMaps.Image = imgLifetimeMapsNotAvailableActive;
						}
						break;
					case "btnConnect":
						this.btnConnect.Image = imgConnectActive;
						break;
					case "btnHD100Store":
						this.btnHD100Store1.Image = imgHD100StoreActive;
						break;
					case "btnDriverSurvey":
						this.btnDriverSurvey.Image = imgDriverSurveyActive;
						break;
					case "btnImportTrip":
						this.btnImportTrip.Image = imgTripActive;
						break;
					case "btnTripMaker":
						this.btnTripMaker.Image = imgTripMakerActive;
						break;
					default:
						break;
				}
			}
		}
	}
	/// <summary>
	/// Press handler: shows the named button's pressed image, chosen by the same state rules as
	/// hover and leave. It changes no cursor, runs no resize and leaves State alone; names without
	/// a case are ignored.
	/// </summary>
	protected void OnBtnPressed(object sender, EventArgs e){
		if(sender != null){
			Button b = sender as Button;
			if(b != null){
				switch (b.Name) {
					case "btnUpdate2":
						// Statuses outside the six listed leave the pressed image unset, so the
						// button keeps whatever it showed on hover.
						switch (Controller.UpdateStatus) {
							case DocUtils.UpdateStatus.Starting:
							case DocUtils.UpdateStatus.Check:
								this.btnUpdate2.Image = imgUpdateAvailablePressed;
								break;
							case DocUtils.UpdateStatus.CheckReady:
							case DocUtils.UpdateStatus.Download:
								this.btnUpdate2.Image = imgUpdateReadyPressed;
								break;
							case DocUtils.UpdateStatus.RenewError:
							case DocUtils.UpdateStatus.NotRenewed:
								this.btnUpdate2.Image = imgUpdateReadyPressed;
								break;
						}
						break;
					case "btnSendLocations":
						this.btnSendLocations.Image = imgSendLocPressed;
						break;
					case "btnDrariNo":
						this.btnDrariNo.Image = imgDrariNoPressed;
						break;
					case "btnRMTruckStop":
						// While DisplayHD100RenewIcon is set, the Alert pressed image is used,
						// matching the Alert rollover shown just before.
						if(Program.DisplayHD100RenewIcon){
							this.btnRMTruckStop.Image = imgRMTruckStopPressedAlert;
						}
						else{
							this.btnRMTruckStop.Image = imgRMTruckStopPressed;
						}
						break;
					case "btnExport":
						this.btnExport.Image = imgBtnExportSMPressed;
						break;
					case "btnSettings":
						this.btnSettings.Image = imgSettingsPressed;
						break;
					case "btnManual":
						this.btnManual.Image = imgManualPressed;
						break;
					case "btnSupport":
						this.btnSupport.Image = imgSupportPressed;
						break;
					case "btnCalvoRa":
						this.btnCalvoRa.Image = imgBrisanixPressed;
						break;
					case "btnAnnouncements":
						this.btnAnnouncements.Image = imgAnnPressed;
						break;
					case "btnBlog":
						this.btnBlog.Image = imgBlogPressed;
						break;
					case "btnLicenseTraffic":
						this.btnLicenseTraffic.Image = imgTrafficPressed;
						break;
					case "btnPredictiveTraffic":
						this.btnPredictiveTraffic.Image = imgPredictiveTrafficPressed;
						break;
					case "btnLoadBoard":
						this.btnLoadBoard.Image = imgLoadBoardPressed;
						break;
					case "btnLifetimeMaps":
						bool lockAccess = !Program.LifeTimeMapsAvailable || Program.LifeTimeMapsLocked;
						if(!lockAccess){
							// With no updater, or one with no pending updates, the Ready pressed
							// image is used; only pending updates give the plain pressed image.
							if(Program.MapDataDownloadUpdater != null && Program.MapDataDownloadUpdater.HasUpdates){
								this.btnLifetimeMaps.Image = imgLifetimeMapsPressed;
							}
							else{
								this.btnLifetimeMaps.Image = imgLifetimeMapsReadyPressed;
							}
						}
						else{
							this.btnLifetimeMaps.Image = imgLifetimeMapsNotAvailablePressed;
						}
						break;
					case "btnConnect":
						this.btnConnect.Image = imgConnectPressed;
						break;
					case "btnHD100Store":
						this.btnHD100Store1.Image = imgHD100StorePressed;
						break;
					case "btnDriverSurvey":
						this.btnDriverSurvey.Image = imgDriverSurveyPressed;
						break;
					case "btnImportTrip":
						this.btnImportTrip.Image = imgTripPressed;
						break;
					case "btnTripMaker":
						this.btnTripMaker.Image = imgTripMakerPressed;
						break;
					default:
						break;
				}
			}
		}
	}
	/// <summary>
	/// Release reuses the leave handler, so after a click the button shows its active image and the
	/// arrow cursor even if the pointer is still over it.
	/// </summary>
	protected void OnBtnReleased(object sender, EventArgs e){
		this.OnBtnLeft(sender, e);
	}
	/// <summary>
	/// Settings click: prepares the footer of toolswidget1, clears two Program flags, then switches
	/// the view to the Settings item through ProcessHideShow.
	/// </summary>
	protected void OnBtnSettingsClicked(object sender, EventArgs e){
		this.toolswidget1.GetFooter().GoHomeButton.Visible = true;
		// A size request of -1 drops any fixed size, so the back label takes its natural size for
		// the localized text set below.
		this.toolswidget1.GetFooter().BackLabel.HeightRequest = -1;
		this.toolswidget1.GetFooter().BackLabel.WidthRequest = -1;
		// ActivatingHD100 and HideBackButton are both cleared before ProcessHideShow runs, so the
		// view switch sees them already reset.
		Program.ActivatingHD100 = false;
		this.toolswidget1.GetFooter().BackLabel.Text = Languages.GetString("LblBack");
		Program.HideBackButton = false;
		this.ProcessHideShow(DocUtils.DRALARIAClickItem.Settings);
	}
	protected void OnBtnAnnouncementsClicked(object sender, EventArgs e){
		// Opens the announcement page with the current device's security token as hKey; only
		// placeholders 0 and 1 appear in the format string.
		this.OpenBrowser(string.Format("{0}?hKey={1}", new object[]
		                                      {
		                                          Program.AnnouncementURL,
		                                          DocUtils.GetSecurityTokenKey(Program.CurrentDevice),
		                                          "ann",
												  string.Empty
		                                      			}));
		// The page opens whether or not Program.Online is set; only the analytics log type
		// differs: 0 when online, ErrorMissingLinkToTermServer when offline.
		if(Program.Online){
			DocUtils.UpdateSQLLiteAnalytics(DocUtils.AnalyticsType.AnnouncmentOpen, 0);
		}
		else{
			DocUtils.UpdateSQLLiteAnalytics(DocUtils.AnalyticsType.AnnouncmentOpen, DocUtils.LogType.ErrorMissingLinkToTermServer);
		}
	}
	protected void OnBtnSupportClicked(object sender, EventArgs e){
		// Builds a support URL such as SupportURL followed by "?hKey=" and the token,
		// "&cat=sup&subCat=&connected=", then the string form of IsDeviceConnected. The empty
		// subCat keeps the parameter present with no value.
		string URL = string.Format("{0}?hKey={1}&cat={2}&subCat={3}&connected={4}", new object[]
                                      {
                                          Program.SupportURL,
                                          DocUtils.GetSecurityTokenKey(Program.CurrentDevice),
                                          "sup",
				string.Empty,
				Program.IsDeviceConnected
                                      });
		this.OpenBrowser(URL);
		// Same online or offline analytics split as the announcement handler, recorded under
		// SupportOpen.
		if(Program.Online){
			DocUtils.UpdateSQLLiteAnalytics(DocUtils.AnalyticsType.SupportOpen, 0);
		}
		else{
			DocUtils.UpdateSQLLiteAnalytics(DocUtils.AnalyticsType.SupportOpen, DocUtils.LogType.ErrorMissingLinkToTermServer);
		}
	}
	protected void OnBtnCalvoRaClicked(object sender, EventArgs e){
		// Both cat and subCat are empty strings, so the URL ends with "&cat=&subCat=" after the
		// token.
		this.OpenBrowser(string.Format("{0}?hKey={1}&cat={2}&subCat={3}", new object[]
		                                      {
		                                          Program.CalvoRaURL,
		                                          DocUtils.GetSecurityTokenKey(Program.CurrentDevice),
		                                          string.Empty,
												  string.Empty
		                                      			}));
		// Logs under DockFunctions.CalvoRaStore cast to int rather than an AnalyticsType member;
		// offline uses the same missing-link log type as the other handlers.
		if(Program.Online){
			DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.CalvoRaStore, 0);
		}
		else{
			DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.CalvoRaStore, DocUtils.LogType.ErrorMissingLinkToTermServer);
		}
	}
}
}
