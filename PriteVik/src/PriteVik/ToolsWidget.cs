/*
 * Declares the state behind a GTK panel of option choices and tool buttons: layout containers,
 * labels, radio buttons, buttons, a combo box and several custom child widgets. It also holds
 * three shared GTK thread-notify handles, three worker-thread references and one static string,
 * and imports a Windows shell function for looking up special folder paths. Declaring a field does
 * not attach it to anything. Parent/child nesting is set wherever the widgets are created and
 * packed, and declaration order only hints at the intended grouping.
 */
using System;
using System.Threading;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Gtk;
using Mono.Unix;

namespace PriteVik
{
    [ToolboxItem(true)]
    public partial class ToolsWidget : Gtk.Bin
    {
        /// <summary>
        /// Every widget field starts as null until it is assigned, so touching any of them before
        /// the widget tree is built throws a NullReferenceException.
        /// </summary>
        private Gtk.VBox vboxToolsContainer;

        private Gtk.HBox hboxToolsHeader;

        private Footer footer1;

        private Gtk.VBox vboxToolsMain;

        private Gtk.VBox vboxTop;

        private Gtk.HBox hbox8;

        private Gtk.VBox vboxLanguage;

        private Gtk.Label lblLanguage;

        private Gtk.VBox vbox28;

        private Gtk.HBox hbox16;

        private Gtk.Alignment alignment24;

        private Gtk.Alignment alignment33;

        /// <summary>
        /// GTK radio buttons are mutually exclusive only when they share a group. The field type
        /// does not set a group, so radiobutton1 to radiobutton3 behave as one choice only if they
        /// are joined when created.
        /// </summary>
        private Gtk.RadioButton radiobutton1;

        private Gtk.Alignment alignment25;

        private Gtk.Label lblEnglish;

        private Gtk.HBox hbox17;

        private Gtk.Alignment alignment27;

        private Gtk.Alignment alignment34;

        private Gtk.RadioButton radiobutton2;

        private Gtk.Alignment alignment26;

        private Gtk.Label lblFrench;

        private Gtk.HBox hbox19;

        private Gtk.Alignment alignment30;

        private Gtk.Alignment alignment35;

        private Gtk.RadioButton radiobutton3;

        private Gtk.Alignment alignment31;

        private Gtk.Label lblSpanish;

        private Gtk.VBox vboxAutostart;

        private Gtk.Label lblAutostart;

        private Gtk.VBox vbox29;

        private Gtk.HBox hbox20;

        private Gtk.Alignment alignment32;

        private Gtk.Alignment alignment36;

        /// <summary>
        /// radiobutton4 and radiobutton5 form a separate pair from the three above. Grouping them
        /// with the first three would make a choice here clear the choice there.
        /// </summary>
        private Gtk.RadioButton radiobutton4;

        private Gtk.Alignment alignment37;

        private Gtk.Label lblOn;

        private Gtk.HBox hbox22;

        private Gtk.Alignment alignment38;

        private Gtk.Alignment alignment39;

        private Gtk.RadioButton radiobutton5;

        private Gtk.Alignment alignment40;

        private Gtk.Label lblOff;

        /// <summary>
        /// hbox23 is declared with three alignments and a label but no radio button. It breaks the
        /// radio-row pattern used by the rows before it.
        /// </summary>
        private Gtk.HBox hbox23;

        private Gtk.Alignment alignment41;

        private Gtk.Alignment alignment42;

        private Gtk.Alignment alignment43;

        private Gtk.Label lblSpace3;

        private Gtk.VBox vboxSharePOIRatings;

        private Gtk.Label lblSharePOIRatings;

        private Gtk.VBox vbox31;

        private Gtk.HBox hbox26;

        private Gtk.Alignment alignment53;

        private Gtk.Alignment alignment54;

        /// <summary>
        /// radiobutton6 and radiobutton7, then radiobutton10 and radiobutton11, and later
        /// radiobutton8 and radiobutton9, follow the same two-option pattern. Numbering is not in
        /// display order: 10 and 11 are declared before 8 and 9.
        /// </summary>
        private Gtk.RadioButton radiobutton6;

        private Gtk.Alignment alignment55;

        private Gtk.Label lblYes;

        private Gtk.HBox hbox27;

        private Gtk.Alignment alignment56;

        private Gtk.Alignment alignment57;

        private Gtk.RadioButton radiobutton7;

        private Gtk.Alignment alignment58;

        private Gtk.Label lblNo;

        private Gtk.HBox hbox28;

        private Gtk.Alignment alignment59;

        private Gtk.Alignment alignment60;

        private Gtk.Alignment alignment61;

        private Gtk.Label lblSpace4;

        private Gtk.VBox vboxSurvey;

        private Gtk.Label lblSurvey;

        private Gtk.VBox vbox40;

        private Gtk.HBox hbox39;

        private Gtk.Alignment alignment82;

        private Gtk.Alignment alignment83;

        private Gtk.RadioButton radiobutton10;

        private Gtk.Alignment alignment84;

        private Gtk.Label lblSurveyOn;

        private Gtk.HBox hbox40;

        private Gtk.Alignment alignment85;

        private Gtk.Alignment alignment86;

        private Gtk.RadioButton radiobutton11;

        private Gtk.Alignment alignment87;

        private Gtk.Label lblSurveyOff;

        private Gtk.HBox hbox41;

        private Gtk.Alignment alignment88;

        private Gtk.Alignment alignment89;

        private Gtk.Alignment alignment90;

        private Gtk.Label lblSpace6;

        private Gtk.VBox vboxReleaseNotes;

        private Gtk.VBox vbox21;

        private Gtk.Button btnReleaseNotes;

        private Gtk.Label lblReleaseNotes;

        private Gtk.Label lblVRNReq;

        private Gtk.VBox vboxDefaultHomeScreen;

        private Gtk.Label lblDefaultHomeScreen;

        private Gtk.VBox vbox32;

        private Gtk.HBox hbox29;

        private Gtk.Alignment alignment62;

        private Gtk.Alignment alignment65;

        private Gtk.RadioButton radiobutton8;

        private Gtk.Alignment alignment66;

        private Gtk.Label lblDockMainMenu;

        private Gtk.HBox hbox30;

        private Gtk.Alignment alignment67;

        private Gtk.Alignment alignment68;

        private Gtk.RadioButton radiobutton9;

        private Gtk.Alignment alignment69;

        private Gtk.Label lblRMTruckStop;

        private Gtk.HBox hbox31;

        private Gtk.Alignment alignment70;

        private Gtk.Alignment alignment71;

        private Gtk.Alignment alignment72;

        private Gtk.Label lblSpace5;

        private Gtk.VBox vboxBottom;

        private Gtk.VBox vbox5;

        private Gtk.VBox vbox24;

        private Gtk.Label lblRepair1;

        private Gtk.HSeparator hseparator2;

        private Gtk.HBox hbox18;

        /// <summary>
        /// Each tool button section repeats the same shape: an outer VBox, an inner VBox, a named
        /// VBox, another VBox, then a button with a description label and a second label ending in
        /// Req.
        /// </summary>
        private Gtk.VBox vboxUnpairHD100Outer;

        private Gtk.VBox vbox26;

        private Gtk.VBox vboxUnpairHD100;

        private Gtk.VBox vbox27;

        private Gtk.Button btnUnpairHD100;

        private Gtk.Label lblUnpairHD100;

        private Gtk.Label lblUnpairHD100Req;

        private Gtk.VBox vboxBackupUserDataOuter;

        private Gtk.VBox vbox12;

        private Gtk.VBox vboxBackupUserData;

        private Gtk.VBox vbox15;

        private Gtk.Button btnBackupUserData;

        private Gtk.Label lblBackupUserData;

        private Gtk.Label lblBackupUserDataReq;

        private Gtk.VBox vboxRestoreUserDataOuter;

        private Gtk.VBox vbox18;

        private Gtk.VBox vboxRestoreUserData;

        private Gtk.VBox vbox17;

        private Gtk.Button btnRestoreUserData;

        private Gtk.Label lblRestoreUserData;

        private Gtk.Label lblRestoreUserDataReq;

        private Gtk.VBox vboxDevDiagnosticsOuter;

        private Gtk.VBox vbox19;

        private Gtk.VBox vboxDevDiagnostics;

        private Gtk.VBox vbox20;

        private Gtk.Button btnDevDiagnostics;

        private Gtk.Label lblDeviceDiagnostics;

        private Gtk.Label lblDDReq;

        private Gtk.VBox vboxSendLogsOuter;

        private Gtk.VBox vbox16;

        private Gtk.VBox vboxSendLogs;

        private Gtk.VBox vbox13;

        private Gtk.Button btnSendLogs;

        private Gtk.Label lblSendLogs;

        private Gtk.Label lblSendLogsReq;

        /// <summary>
        /// The boxes from here on (diagnostics, send logs, backup, restore, task-active) are
        /// separate panels. Which one is visible at a time is decided where they are shown and
        /// hidden, not by these declarations.
        /// </summary>
        private Gtk.VBox vboxDiagnosticsMain;

        private Gtk.HBox hbox9;

        private Gtk.Alignment alignment12;

        private Gtk.VBox vboxDevDiagnosticsInside;

        private DiagnosticWidget diagnosticwidget3;

        private Gtk.Alignment alignment20;

        private Gtk.VBox vboxSendLogsMain;

        private Gtk.HBox hbox21;

        private Gtk.Alignment alignment28;

        private SendLogWidget sendlogwidget1;

        private Gtk.Alignment alignment64;

        private Gtk.VBox vboxBackupUserDataMain;

        private Gtk.HBox bckuphbox5;

        private Gtk.Alignment bckupalignment13;

        private Gtk.VBox vboxBackupUserDataInside;

        private Gtk.Label lblStartBackupWarning;

        private Gtk.Alignment bkupalignment27;

        private Gtk.Label lblStartBackupUserDataDesc;

        private Gtk.Alignment bckupalignment28;

        private Gtk.HBox bckuphbox10;

        private Gtk.Alignment bckupalignment24;

        private Gtk.Button btnStartBackupUserData;

        private Gtk.Alignment bckupalignment23;

        private Gtk.Label lblBtnBackupUserDataDesc;

        private Gtk.Alignment bckupalignment16;

        private Gtk.VBox vboxRestoreUserDataMain;

        private Gtk.HBox bckuphbox9;

        private Gtk.Alignment bckupalignment18;

        private Gtk.VBox vboxRestoreUserDataInside;

        private Gtk.Label lblStartRestoreWarning;

        private Gtk.VBox vbox36;

        private Gtk.Alignment alignment73;

        private Gtk.HBox hbox35;

        private Gtk.Alignment alignment74;

        /// <summary>
        /// A Gtk.ComboBox reports Active as -1 while nothing is selected. Any code reading
        /// BackupSelection needs to handle that before using the value as an index.
        /// </summary>
        private Gtk.ComboBox BackupSelection;

        private Gtk.Alignment alignment75;

        private Gtk.Alignment alignment76;

        private Gtk.Label lblStartRestoreUserDataDesc;

        private Gtk.VBox vboxAndroidIOS;

        private Gtk.Label lblAndroidIOS;

        private Gtk.HBox hboxHD100Android;

        private Gtk.Label lblHD100Android;

        private HyperLinkWidget hyperlinkHD100Android;

        private Gtk.Label lblHereAndroid;

        private Gtk.HBox hboxHD100IOS;

        private Gtk.Label lblHd100IOS;

        private HyperLinkWidget hyperlinkHD100IOS;

        private Gtk.Label lblHereIOS;

        private Gtk.Alignment alignment77;

        private Gtk.VBox vbox39;

        private Gtk.HBox bckuphbox11;

        private Gtk.HBox hbox38;

        private Gtk.Alignment alignment78;

        private Gtk.Button btnStartRestoreUserData;

        private Gtk.HBox hbox37;

        private Gtk.VBox vboxCompatibleDevices;

        private Gtk.Alignment alignment79;

        private Gtk.Button btnCompatibleTNDDevices;

        private Gtk.Alignment alignment80;

        private Gtk.Alignment alignment81;

        private Gtk.HBox hboxAndroidIOS;

        private Gtk.Alignment bckupalignment27;

        private Gtk.HBox hbox36;

        /// <summary>
        /// Two distinct buttons are declared here rather than one shared button, so each can carry
        /// its own click handler and visibility.
        /// </summary>
        private Gtk.Button btnNextAndroid;

        private Gtk.Button btnNextiOS;

        private Gtk.Alignment bckupalignment31;

        private Gtk.Label lblBtnRestoreUserDataDesc;

        private Gtk.Alignment bckupalignment20;

        /// <summary>
        /// vboxTaskActive is declared with a title label, an image and a subtitle label.
        /// </summary>
        private Gtk.VBox vboxTaskActive;

        private Gtk.HBox bckuphbox3;

        private Gtk.Alignment bckupalignment21;

        private Gtk.VBox bckupvbox7;

        private Gtk.Alignment bckupalignment29;

        private Gtk.Label lblProcessingTitle;

        private Gtk.Image Thinking1;

        private Gtk.Label lblProcessingSubtitle;

        private Gtk.Alignment bckupalignment30;

        private Gtk.Alignment bckupalignment22;

        private Gtk.Alignment bckupalignment17;

        private Gtk.Alignment bckupalignment19;

        /// <summary>
        /// These ThreadNotify handles are static, so one instance is shared by every ToolsWidget.
        /// Assigning a new one from a second widget replaces the first for all of them. A
        /// ThreadNotify runs its callback on the GTK main loop when WakeupMain is called from
        /// another thread, which is how worker threads can update widgets without touching them
        /// directly.
        /// </summary>
        private static Gtk.ThreadNotify threadNotifyBackup;

        private static Gtk.ThreadNotify threadNotifyBackupComplete;

        private static Gtk.ThreadNotify threadNotifyRestore;

        /// <summary>
        /// Thread references stay null until a thread is created, and they keep pointing at a
        /// finished thread afterwards. Checks such as IsAlive therefore need a null test first.
        /// </summary>
        private Thread m_BackupThread;

        private Thread m_RestoreThread;

        /// <summary>
        /// Being static, this string is one value shared by all instances and any thread that reads
        /// it. It is null until first assigned.
        /// </summary>
        private static string CurrentPairedHD100;

        /// <summary>
        /// m_LanguageThread is a per-instance reference like the backup and restore threads above,
        /// separate from the static notify handles.
        /// </summary>
        private Thread m_LanguageThread;

        /// <summary>
        /// SHGetSpecialFolderPath writes the path of the folder identified by nFolder into the
        /// caller's StringBuilder, which must already have enough capacity. It returns false on
        /// failure. A true fCreate asks the shell to create the folder if it is missing. It exists
        /// only on Windows, so calling it elsewhere fails when shell32.dll cannot be loaded.
        /// </summary>
        [DllImport("shell32.dll")]
        [STAThread]
        private static extern bool SHGetSpecialFolderPath(IntPtr hwndOwner, [Out] StringBuilder lpszPath, int nFolder, bool fCreate);
	}
}
