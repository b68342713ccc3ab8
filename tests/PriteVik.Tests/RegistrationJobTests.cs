using System;
using DockController;
using DockLib;
using DockLib.EventProcessingService;
using Xunit;

namespace PriteVik.Tests
{
    /// <summary>
    /// Registering the user: the header's Register button, the registration form (RegWidget) and
    /// RegistrationController against the stand-in server.
    /// </summary>
    public class RegistrationJobTests : IDisposable
    {
        readonly JobEnvironment env = new JobEnvironment(newUser: true);
        ProgramWindow program;
        readonly object form;

        public RegistrationJobTests()
        {
            // A new user: nothing registered for the device yet.
            foreach (string stored in new[] { "UserRegistration", "AgeRange" })
                DocUtils.UpdateSQLLiteSetting(stored, "", env.Device, DocUtils.SettingTypeMasterID.User);
            program = new ProgramWindow();
            JobScreen.Click(JobScreen.Field<object>(program.Window, "headerMainWindow"), "btnRegister");
            form = JobScreen.Field<object>(program.Window, "regwidget1");
        }

        public void Dispose()
        {
            Program.IsUserRegistered = false;
            program.Dispose();
            env.Dispose();
        }

        void Type(string entry, string text)
        {
            JobScreen.Field<Gtk.Entry>(form, entry).Text = text;
        }

        void Check(string button)
        {
            JobScreen.Field<Gtk.ToggleButton>(form, button).Active = true;
        }

        void FillRequired()
        {
            Type("txtPhoneNumber", "614-555-0188");
            Type("txtFirstName", "Dana");
            Type("txtLastName", "Kowalski");
            Type("txtAddress1", "12 Birch Lane");
            JobScreen.Field<Gtk.ComboBox>(form, "cmbCountry").Active = 1;
            Type("txtCity", "Kingston");
            JobScreen.Field<Gtk.ComboBoxEntry>(form, "cmbState").Entry.Text = "Ontario";
            Type("txtZipCode", "K7L 3N6");
            Type("txtEmail", "dana.kowalski@example.com");
        }

        LoginModel Sent()
        {
            LoginModel user;
            lock (env.Server.Records)
                env.Server.Records.Users.TryGetValue(env.Device.USN, out user);
            return user;
        }

        [Fact]
        public void AFullFormRegistersTheUserWithEveryFieldAsEntered()
        {
            FillRequired();
            Check("rbFemale");
            Check("rbAgeRange3");
            Check("chkRVClassA");
            Check("chkRVSuperC");
            Type("txtBrandName", "Roadhome");
            Type("txtVacation", "4");

            JobScreen.Click(form, "btnSubmit");

            LoginModel user = Sent();
            Assert.NotNull(user);
            Assert.Equal(new[] { "614-555-0188", "Dana", "Kowalski", "12 Birch Lane", "Canada", "Kingston", "ON", "K7L 3N6", "dana.kowalski@example.com" },
                new[] { user.PhoneNumber, user.FirstName, user.LastName, user.Address1, user.Country, user.City, user.State, user.ZipCode, user.Email });
            Assert.Equal(new[] { "Female", "40 - 49", "Class A Motor Home|Super C|", "Roadhome" }, new[] { user.Sex, user.AgeRange, user.RVUsed, user.RVBrand });
            Assert.Equal(4, user.RVVacationFrequency);
            Assert.True(Program.IsUserRegistered);
            Assert.Equal("2", DocUtils.GetSQLLiteSettingValue(env.Device, "UserRegistration"));
            Assert.Equal(Languages.GetString("RedirectToHome"), program.Messages[program.Messages.Count - 1]);
            Assert.True(JobScreen.Field<Gtk.Widget>(program.Window, "vboxHome").Visible);
            Assert.Equal("Dana Kowalski", JobScreen.Field<Gtk.Button>(JobScreen.Field<object>(program.Window, "headerMainWindow"), "btnEditRegistration").Label);

            // The next start goes home and its header shows the registered user's name.
            program.Dispose();
            Program.IsUserRegistered = false;
            Program.RegisteredTo = "";
            program = new ProgramWindow();
            object header = JobScreen.Field<object>(program.Window, "headerMainWindow");
            Assert.True(JobScreen.Field<Gtk.Widget>(program.Window, "vboxHome").Visible);
            Assert.False(JobScreen.Field<Gtk.Button>(header, "btnRegister").Visible);
            Assert.True(JobScreen.Field<Gtk.Button>(header, "btnEditRegistration").Visible);
            Assert.Equal("Dana Kowalski", JobScreen.Field<Gtk.Button>(header, "btnEditRegistration").Label);

            // A start builds the form (MainWindow.Build) before it loads the user (Authenticated); opened to
            // edit (Initialize), the form shows the stored country and province.
            RegistrationController stored = RegistrationController.Instance;
            string country = stored.Country, state = stored.State;
            stored.Country = stored.State = null;
            Program.StateListFull = false;
            RegWidget edit = new RegWidget();
            stored.Country = country;
            stored.State = state;
            edit.Initialize();
            Assert.Equal("Canada", JobScreen.Field<Gtk.ComboBox>(edit, "cmbCountry").ActiveText);
            Assert.Equal("Ontario", JobScreen.Field<Gtk.ComboBoxEntry>(edit, "cmbState").ActiveText);
        }

        [Fact]
        public void AnEmptyRequiredFieldShowsItsMessageAndSendsNothing()
        {
            FillRequired();
            Type("txtCity", "");

            JobScreen.Click(form, "btnSubmit");

            Assert.Null(Sent());
            Assert.False(Program.IsUserRegistered);
            ErrorMessageWidget shown = JobScreen.Field<ErrorMessageWidget>(form, "errormessagewidget1");
            Assert.Equal(string.Format(Languages.GetString("LblRequiredFields"), Languages.GetString("City")), JobScreen.Field<Gtk.Label>(shown, "lblError").Text);
        }

        [Fact]
        public void ARefusedRegistrationShowsTheServersMessage()
        {
            // The dock holds a registration the server has not: the update is refused.
            Program.IsUserRegistered = true;
            FillRequired();

            JobScreen.Click(form, "btnSubmit");

            Assert.Null(Sent());
            Assert.Equal("", DocUtils.GetSQLLiteSettingValue(env.Device, "UserRegistration"));
            ErrorMessageWidget shown = JobScreen.Field<ErrorMessageWidget>(form, "errormessagewidget1");
            Assert.Equal("No user is registered for this device", JobScreen.Field<Gtk.Label>(shown, "lblError").Text);
        }

        [Fact]
        public void APendingPairingGoesOnToThePairingScreenOnceRegistered()
        {
            // A re-pairing begun in the tools before the user registered.
            DocUtils.UpdateSQLLiteSetting("Pairing", "NeedsRepairing", null, DocUtils.SettingTypeMasterID.Device);
            DocUtils.UpdateSQLLiteSetting("PairingSerialNumber", "H00042", null, DocUtils.SettingTypeMasterID.Device);
            DocUtils.UpdateSQLLiteSetting("SerialID", "ABCDEF1234", null, DocUtils.SettingTypeMasterID.Device);
            try
            {
                FillRequired();
                JobScreen.Click(form, "btnSubmit");

                Assert.NotNull(Sent());
                Assert.Equal(Languages.GetString("RedirectToPairing"), program.Messages[0]);
                lock (env.Server.Records)
                    Assert.Equal(env.Device.SerialNumber, env.Server.Records.Pairings["H00042"][0]);
                Assert.True(JobScreen.Field<Gtk.Widget>(program.Window, "hboxSettings").Visible);
            }
            finally
            {
                foreach (string stored in new[] { "Pairing", "PairingSerialNumber", "SerialID" })
                    DocUtils.UpdateSQLLiteSetting(stored, "", null, DocUtils.SettingTypeMasterID.Device);
                Program.PairedSerialNumber = "";
            }
        }

        [Fact]
        public void AStateOfTheOtherCountryIsRefusedAndNothingSent()
        {
            FillRequired();
            JobScreen.Field<Gtk.ComboBoxEntry>(form, "cmbState").Entry.Text = "Ohio";

            JobScreen.Click(form, "btnSubmit");

            Assert.Null(Sent());
            Assert.Equal(new[] { string.Format(Languages.GetString("LblInvalidState"), Languages.GetString("RedirectToHome")) }, program.Messages);
        }
    }
}
