using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using DockController;
using DockLib;
using Xunit;

namespace PriteVik.Tests
{
    /// <summary>
    /// The program's main window for a job test's device, set as MainClass's window (its /Volumes
    /// watcher stopped), with the host stand-ins of stubs/bin on PATH (the browser's log in OpenLog). Message boxes it raises are
    /// answered OK and their text kept in Messages. Needs a display (xvfb-run).
    /// </summary>
    internal sealed class JobWindow : IDisposable
    {
        public static readonly Type MainClass = typeof(MainWindow).Assembly.GetType("PriteVik.MainClass");
        public readonly MainWindow Window;
        public readonly List<string> Messages = new List<string>();
        public readonly string OpenLog = Path.Combine(Path.GetTempPath(), "open-" + Guid.NewGuid().ToString("N") + ".log");
        readonly uint answerer;

        static JobWindow()
        {
            Gtk.Application.Init();
            JobEnvironment.UseHostStandIns();
        }

        public JobWindow()
        {
            Sweep();
            // As at the program's start: no licence screen chosen yet.
            Program.LicenseType = default(DocUtils.LicenseType);
            Environment.SetEnvironmentVariable("PRITEVIK_OPEN_LOG", OpenLog);
            answerer = JobScreen.AnswerDialogs(Messages, Gtk.ResponseType.Ok);
            Window = new MainWindow(new RMDevices(), Program.LaunchAppType, false);
            JobScreen.MainClassWindow.SetValue(null, Window);
            // The device is the test's own: devices others plug under /Volumes meanwhile must not
            // reach this window, nor any later test through it.
            JobScreen.Field<IDisposable>(Window, "m_TNDFileWatcher")?.Dispose();
        }

        /// <summary>
        /// Stops what main windows (this one's, and those earlier tests left) keep running: their
        /// timers (internet check, announcements, banners, client update), which would act on
        /// MainClass's window in later tests' main loops, and their widgets' handlers of the
        /// program's and the controller's events.
        /// </summary>
        static void Sweep()
        {
            JobScreen.RemoveTimers(target => target is Gtk.Widget);
            Unhook(typeof(Program), null);
            Unhook(typeof(MainController), MainController.Instance);
        }

        static void Unhook(Type type, object owner)
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.NonPublic | BindingFlags.Public | (owner == null ? BindingFlags.Static : BindingFlags.Instance)))
            {
                Delegate handlers = typeof(Delegate).IsAssignableFrom(field.FieldType) ? (Delegate)field.GetValue(owner) : null;
                foreach (Delegate handler in handlers != null ? handlers.GetInvocationList() : new Delegate[0])
                    if (handler.Target is Gtk.Widget)
                        field.SetValue(owner, Delegate.Remove((Delegate)field.GetValue(owner), handler));
            }
        }

        /// <summary>What the browser stand-in was asked to open.</summary>
        public string[] Opened()
        {
            return File.Exists(OpenLog) ? File.ReadAllLines(OpenLog) : new string[0];
        }

        public void Dispose()
        {
            GLib.Source.Remove(answerer);
            Sweep();
            JobScreen.MainClassWindow.SetValue(null, null);
            Window.Destroy();
            File.Delete(OpenLog);
        }
    }

    /// <summary>
    /// HD100 introduction, activation and pairing through the widgets the main window shows and
    /// the tools screen, against the stand-in server and its CSP accounts, for a stand-in HD100;
    /// and the pairing a 720 finishes at start-up and undoes from the tools screen.
    /// </summary>
    public class HD100JobTests : IDisposable
    {
        JobEnvironment env;
        JobWindow job;
        HD100ActivationWidget activation;

        /// <summary>The device's main window, with the activation screen shown for an HD100.</summary>
        void Start(string type)
        {
            env = new JobEnvironment(type);
            // Off Windows the home screen turns an HD100 away (LblHD100Mac) and ends the program,
            // so the window starts before the device is known as one.
            Program.HDDevices = new StringCollection();
            job = new JobWindow();
            // The device's IDs, so its row in the program's database, are the same in every test.
            DocUtils.UpdateSQLLiteSetting("UserRegistration", "", env.Device, DocUtils.SettingTypeMasterID.User);
            Program.IsUserRegistered = false;
            // Its updates are done: activation goes on to pairing, not to the update screen.
            Program.DeviceUpdatesAvailable = false;
            Program.HDDevices = new StringCollection { "HD100" };
            if (type != "HD100")
                return;
            Program.IsHD100Device = true;
            activation = JobScreen.Field<HD100ActivationWidget>(job.Window, "hd100activationwidget1");
            JobWindow.MainClass.GetMethod("HD100Activation").Invoke(null, null);
        }

        public void Dispose()
        {
            job?.Dispose();
            Program.IsHD100Device = false;
            Program.PairedHD100 = false;
            Program.PairedSerialNumber = "";
            env.Dispose();
        }

        void LogIn(string email, string password)
        {
            JobScreen.Click(activation, "btnShowExistingAccount");
            JobScreen.Field<Gtk.Entry>(activation, "EMailEntry").Text = email;
            JobScreen.Field<Gtk.Entry>(activation, "PasswordEntry").Text = password;
            JobScreen.Click(activation, "btnExistingAccount");
        }

        void RegisterUser()
        {
            RegistrationController user = RegistrationController.Instance;
            user.FirstName = "Pat";
            user.LastName = "Driver";
            user.Address1 = "1 Main St";
            user.City = "Springfield";
            user.State = "IL";
            user.Country = "US";
            user.ZipCode = "62701";
            user.PhoneNumber = "5550100";
            user.Email = "fleet@example.com";
            Assert.Equal(DocUtils.ControllerStatus.RegistrationSuccessful, user.DoUserRegistration());
        }

        [Fact]
        public void AnExistingAccountWithOneDataStorePairsTheDevice()
        {
            Start("HD100");
            RegisterUser();
            Assert.Equal("HD100ACTIVATION", Program.CurrentWindow);

            LogIn("fleet@example.com", "Fleet2024");

            Assert.Empty(job.Messages);
            Assert.True(Program.IsUserRegistered);
            Assert.False(JobScreen.Field<Gtk.Widget>(activation, "hboxDataStore").Visible);
            // The tools screen's pairing page: the phone the HD100 shares its plan with.
            ToolsWidget tools = JobScreen.Field<ToolsWidget>(job.Window, "toolswidget1");
            JobScreen.Click(tools, "btnNextAndroid");

            Assert.Equal(new[] { "non720", "" }, env.Server.Records.Pairings[env.Device.SerialNumber]);
            Assert.True(DocUtils.IsHD100Paired());
            Assert.Equal(Languages.GetString("LblPairingAndroidSucceeded"), JobScreen.Field<Gtk.Label>(tools, "lblStartRestoreUserDataDesc").Text);
        }

        /// <summary>A 720 started where an HD100's activation left its serial and pairing code.</summary>
        void Start720()
        {
            DocUtils.UpdateSQLLiteSetting("Pairing", "NeedsPairing", null, DocUtils.SettingTypeMasterID.Device);
            DocUtils.UpdateSQLLiteSetting("PairingSerialNumber", "860963", null, DocUtils.SettingTypeMasterID.Device);
            DocUtils.UpdateSQLLiteSetting("SerialID", "860963K7Q2", null, DocUtils.SettingTypeMasterID.Device);
            Start("TND");
        }

        [Fact]
        public void A720AnHD100WaitsForIsPairedAtStartAndUnpairsFromTools()
        {
            Start720();
            string tnd = env.Device.SerialNumber, ini = Path.Combine(env.Drive, "Navi", "Bin", "HD100.ini");

            Assert.Equal(new[] { tnd, "860963K7Q2" }, env.Server.Records.Pairings["860963"]);
            Assert.Equal("[INFO]\r\nSerial=860963\r\nID=K7Q2\r\n", File.ReadAllText(ini));
            ToolsWidget tools = JobScreen.Field<ToolsWidget>(job.Window, "toolswidget1");
            Gtk.Label text = JobScreen.Field<Gtk.Label>(tools, "lblStartRestoreUserDataDesc");
            Assert.StartsWith(Languages.GetString("LblPairingSucceeded").Replace("!!!!!!", tnd).Replace("######", "860963"), text.Text);
            Assert.Equal("", DocUtils.GetSQLLiteSettingValue(null, "Pairing"));

            JobScreen.Click(tools, "btnUnpairHD100");
            JobScreen.Click(tools, "btnStartRestoreUserData");

            Assert.Empty(env.Server.Records.Pairings);
            Assert.False(File.Exists(ini));
            Assert.StartsWith(Languages.GetString("LblUnPairingSucceeded").Replace("!!!!!!", tnd).Replace("######", "860963"), text.Text);
        }

        [Fact]
        public void A720PairedAtStartGoesOnToTheUpdateTheServerHolds()
        {
            Start720();

            // The pairing page's Start (UpdateForPairedDevice)
            JobScreen.Click(JobScreen.Field<ToolsWidget>(job.Window, "toolswidget1"), "btnStartRestoreUserData");

            Assert.Equal("UPDATE", Program.CurrentWindow);
        }

        [Fact]
        public void AnUnknownUserIsToldTheyDoNotExist()
        {
            Start("HD100");
            LogIn("nobody@example.com", "Fleet2024");

            Assert.Equal(new[] { "nobody@example.com " + Languages.GetString("LblUserDoesNotExist") }, job.Messages);
        }

        [Fact]
        public void AWrongPasswordShowsTheFailureMessage()
        {
            Start("HD100");
            LogIn("fleet@example.com", "wrong");

            Assert.Equal(new[] { Languages.GetString("LblAuthenticationFailure") }, job.Messages);
            Assert.False(Program.IsUserRegistered);
        }

        [Fact]
        public void SeveralDataStoresAreOfferedAndAnUnpaidUserStopsAtTheCardPageWithTheChosenOne()
        {
            Start("HD100");
            LogIn("owner@example.com", "Owner2024");

            Gtk.ComboBox stores = JobScreen.Field<Gtk.ComboBox>(activation, "DataStoreSelection");
            Assert.True(JobScreen.Field<Gtk.Widget>(activation, "hboxDataStore").Visible);
            Assert.False(JobScreen.Field<Gtk.Widget>(activation, "btnExistingNext").Visible);
            stores.Active = 2;
            JobScreen.Click(activation, "btnExistingNext");

            Assert.Equal(new[] { "open " + Program.HD100CreditCardURL + "?SerialNumber=" + env.Device.SerialNumber + "&UserId=owner@example.com&CompanyCode=SOLO02&DataStore=South%20depot" }, job.Opened());
            Assert.False(Program.IsUserRegistered);
            Assert.Empty(env.Server.Records.Pairings);
        }

        [Fact]
        public void ANewAccountOpensTheCardPageAndStopsUnpaid()
        {
            Start("HD100");
            JobScreen.Click(activation, "btnNewNext");

            Assert.Equal(new[] { "open " + Program.HD100CreditCardURL + "?SerialNumber=" + env.Device.SerialNumber }, job.Opened());
            Assert.False(Program.IsUserRegistered);
            Assert.Empty(env.Server.Records.Pairings);
        }

        [Fact]
        public void ForgotPasswordAsksTheServerOnTheSecondClick()
        {
            Start("HD100");
            JobScreen.Click(activation, "btnShowExistingAccount");
            JobScreen.Field<Gtk.Entry>(activation, "EMailEntry").Text = "fleet@example.com";
            JobScreen.Click(activation, "btnForgotPassword");
            Assert.Equal("", JobScreen.Field<Gtk.Label>(activation, "lblLoginText").Text);
            // both buttons show the Next image
            foreach (string button in new[] { "btnForgotPassword", "btnNewNext" })
                Assert.True(JobScreen.Field<Gtk.Button>(activation, button).Image.IsAncestor(JobScreen.Field<Gtk.Button>(activation, button)), button);

            JobScreen.Click(activation, "btnForgotPassword");

            Assert.Equal(Languages.GetString("LblForgotPasswordMessage"), JobScreen.Field<Gtk.Label>(activation, "lblLoginText").Text);
        }

        [Fact]
        public void TheIntroductionShowsTheSerialThenTheSecondPageThenActivationFor720()
        {
            Start("HD100");
            DocUtils.IsHD100Paired();
            HD100IntroductionWidget intro = JobScreen.Field<HD100IntroductionWidget>(job.Window, "hd100introductionwidget1");
            intro.Initialize();
            Gtk.Label text = JobScreen.Field<Gtk.Label>(intro, "HD100IntroductionLabel");
            Assert.Contains("(serial " + env.Device.SerialNumber + ")", text.Text);

            JobScreen.Click(intro, "btnNext");
            Assert.Equal(Languages.GetString("LblHD100720Intro"), text.Text);
            JobScreen.Click(intro, "btnCompatibleTNDDevices");
            JobScreen.Click(intro, "btnCompatibleTNDDevices");
            Assert.Single(Gtk.Window.ListToplevels().OfType<CompatibleTNDWindow>(), w => w.Visible);
            JobScreen.Click(intro, "btnNext");

            Assert.True(Program.Pairing720Device);
            Assert.Equal("HD100ACTIVATION", Program.CurrentWindow);
            foreach (CompatibleTNDWindow window in Gtk.Window.ListToplevels().OfType<CompatibleTNDWindow>())
                window.Destroy();
        }
    }
}
