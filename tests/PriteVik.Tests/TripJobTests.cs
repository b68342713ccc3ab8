using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DockController;
using DockLib;
using Xunit;

namespace PriteVik.Tests
{
    /// <summary>
    /// The Import trip tile through the main window's own widgets: the access code goes to the
    /// stand-in server's trip login, its trips are listed, and Send writes one on the device.
    /// </summary>
    public class TripJobTests : IDisposable
    {
        JobEnvironment env;
        MainWindow window;
        JobScreen dialogs;
        bool listDestroyed;
        readonly List<string> gtkWarnings = new List<string>();

        public void Dispose()
        {
            DocUtils.UpdateSQLLiteSetting("CymeVoPassphrase", "", null, DocUtils.SettingTypeMasterID.Global);
            DocUtils.UpdateSQLLiteSetting("CymeVoSkipFirstStop", "False", null, DocUtils.SettingTypeMasterID.Global);
            Program.CymeVoAccessCode = "";
            Program.CymeVoSkipFirstStop = false;
            JobScreen.CloseMainWindow(window);
            dialogs.Dispose();
            env.Dispose();
        }

        /// <summary>The main window of an authenticated device; the Import trip tile clicked, the code entered and submitted.</summary>
        CymeVoTrips LogIn(string type, string code)
        {
            env = new JobEnvironment(type);
            dialogs = new JobScreen();
            MainController.Instance.Authenticated();
            Program.CymeVoAccessCode = "";
            window = JobScreen.OpenMainWindow();

            ((Gtk.Button)JobScreen.Field(window, "btnImportTrip")).Click();
            Assert.True(((Gtk.Widget)JobScreen.Field(window, "hboxCymeVoLogin")).Visible);
            CymeVoLogin login = (CymeVoLogin)JobScreen.Field(window, "cymevologin1");
            ((Gtk.Entry)JobScreen.Field(login, "CymeVoAccessCodeEntry")).Text = code;
            CymeVoTrips trips = (CymeVoTrips)JobScreen.Field(window, "cymevotrips1");
            // The list is rebuilt on each load; the event box its trips sit in stays.
            ((Gtk.Widget)JobScreen.Field(trips, "eventTrips")).Destroyed += delegate { listDestroyed = true; };
            uint handler = GLib.Log.SetLogHandler("Gtk", GLib.LogLevelFlags.Warning | GLib.LogLevelFlags.Critical,
                delegate(string domain, GLib.LogLevelFlags level, string message) { gtkWarnings.Add(message); });
            ((Gtk.Button)JobScreen.Field(login, "btnCymeVoLogIn")).Click();
            GLib.Log.RemoveLogHandler("Gtk", handler);
            return trips;
        }

        static void Send(CymeVoTrips trips, string name)
        {
            CymeVoTrip trip = JobScreen.Inside<CymeVoTrip>(trips).Single(t => ((Gtk.Label)JobScreen.Field(t, "lblTripName")).Text == name);
            ((Gtk.Button)JobScreen.Field(trip, "btnSendDevice")).Click();
        }

        [Fact]
        public void AKnownCodeListsItsTripsAndSendWritesTheTripFileOnTheDevice()
        {
            CymeVoTrips trips = LogIn("TND", "ROADTRIP");

            Assert.True(((Gtk.Widget)JobScreen.Field(window, "hboxCymeVoTrips")).Visible);
            Assert.Empty(dialogs.Texts);
            Assert.False(listDestroyed);
            Assert.Empty(gtkWarnings);
            Assert.Equal(new[] { "Great Lakes loop", "Gulf coast run" },
                JobScreen.Inside<CymeVoTrip>(trips).Select(t => ((Gtk.Label)JobScreen.Field(t, "lblTripName")).Text).OrderBy(n => n));
            Assert.Equal("ROADTRIP", DocUtils.GetSQLLiteSettingValue(null, "CymeVoPassphrase"));

            Send(trips, "Great Lakes loop");

            Assert.Equal(new[] { Languages.GetString("LblCymeVoUploadSuccess") }, dialogs.Texts);
            Assert.Equal("-87.6298,41.8781,\"Chicago IL\"\r\n-83.0458,42.3314,\"Detroit MI\"\r\n-79.3832,43.6532,\"Toronto ON\"\r\n",
                File.ReadAllText(Path.Combine(env.Drive, "RM", "ImportTrip", "Great Lakes loop Mar 5 2024.STD.CSV")));

            // Change access code, answered Yes: the code is forgotten and the login shown again.
            dialogs.Answers.Enqueue(Gtk.ResponseType.Yes);
            ((Gtk.Button)JobScreen.Field(trips, "btnChangePassPhrase")).Click();
            Assert.Equal("", DocUtils.GetSQLLiteSettingValue(null, "CymeVoPassphrase"));
            Assert.Equal("", Program.CymeVoAccessCode);
            Assert.True(((Gtk.Widget)JobScreen.Field(window, "hboxCymeVoLogin")).Visible);
        }

        [Fact]
        public void OnTheCardSendAsksBeforeOverwritingAndSkipsTheFirstStopWhenSet()
        {
            CymeVoTrips trips = LogIn("RMC", "ROADTRIP");
            string file = Path.Combine(env.Drive.TrimEnd('/') + "_SD", "RM", "ImportTrip", "Gulf coast run Apr 12 2024.STD.CSV");
            Send(trips, "Gulf coast run");
            string whole = File.ReadAllText(file);

            ((Gtk.CheckButton)JobScreen.Field(trips, "btnSkipFirstStop")).Active = true;
            dialogs.Answers.Enqueue(Gtk.ResponseType.No);
            Send(trips, "Gulf coast run");
            Assert.Equal(whole, File.ReadAllText(file));
            dialogs.Answers.Enqueue(Gtk.ResponseType.Yes);
            Send(trips, "Gulf coast run");

            Assert.Equal(new[] { "LblCymeVoUploadSuccess", "OverriteCustomPOI", "OverriteCustomPOI", "LblCymeVoUploadSuccess" }.Select(Languages.GetString), dialogs.Texts);
            Assert.Equal("-90.0715,29.9511,\"New Orleans LA\"\r\n-88.0399,30.6954,\"Mobile AL\"\r\n", File.ReadAllText(file));
            Assert.Equal("True", DocUtils.GetSQLLiteSettingValue(null, "CymeVoSkipFirstStop"));
        }

        [Fact]
        public void AnUnknownCodeIsClearedAndTheLoginShowsTheError()
        {
            LogIn("TND", "WRONG");
            // Each try gives its connection to the server back, so a third try still reaches it.
            CymeVoLogin login = (CymeVoLogin)JobScreen.Field(window, "cymevologin1");
            for (int i = 0; i < 2; i++)
            {
                ((Gtk.Entry)JobScreen.Field(login, "CymeVoAccessCodeEntry")).Text = "WRONG";
                ((Gtk.Button)JobScreen.Field(login, "btnCymeVoLogIn")).Click();
            }

            Assert.Equal(Enumerable.Repeat(Languages.GetString("LblCymeVoInvalid"), 3), dialogs.Texts);
            Assert.Equal("", Program.CymeVoAccessCode);
            Assert.True(((Gtk.Widget)JobScreen.Field(window, "hboxCymeVoLogin")).Visible);
            Assert.False(((Gtk.Widget)JobScreen.Field(window, "hboxCymeVoTrips")).Visible);
        }
    }
}
