using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DockController;
using DockLib;
using Xunit;

namespace PriteVik.Tests
{
    /// <summary>
    /// Answers the program's modal GTK message dialogs (DockDialog) while a handler runs on the test
    /// thread: each dialog's text is kept, and it is answered with the next queued response (OK when
    /// none is queued).
    /// </summary>
    public sealed class DialogAnswerer : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        public readonly Queue<Gtk.ResponseType> Answers = new Queue<Gtk.ResponseType>();
        readonly uint timer;

        public DialogAnswerer()
        {
            Gtk.Application.Init();
            timer = GLib.Timeout.Add(100, delegate
            {
                foreach (Gtk.Window window in Gtk.Window.ListToplevels())
                {
                    Gtk.MessageDialog dialog = window as Gtk.MessageDialog;
                    if (dialog == null || !dialog.Visible)
                        continue;
                    Texts.Add(dialog.Text);
                    dialog.Respond(Answers.Count > 0 ? Answers.Dequeue() : Gtk.ResponseType.Ok);
                }
                return true;
            });
        }

        public void Dispose()
        {
            GLib.Source.Remove(timer);
        }

        /// <summary>Runs the GTK loop until the condition holds (or a minute has gone by).</summary>
        public static void RunUntil(Func<bool> condition)
        {
            DateTime deadline = DateTime.Now.AddMinutes(1);
            while (!condition() && DateTime.Now < deadline)
            {
                while (Gtk.Application.EventsPending())
                    Gtk.Application.RunIteration();
                System.Threading.Thread.Sleep(20);
            }
        }

        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Picks a file in the next Windows Forms file dialog the code under test opens, as a user
        /// does: the name typed into its file name box, then its Open or Save button pressed.
        /// </summary>
        public static void ChooseFile(string path)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
                {
                    System.Windows.Forms.Control[] controls = form.Controls.Cast<System.Windows.Forms.Control>().ToArray();
                    System.Windows.Forms.ComboBox name = controls.OfType<System.Windows.Forms.ComboBox>().FirstOrDefault(c => c.DropDownStyle == System.Windows.Forms.ComboBoxStyle.DropDown);
                    System.Windows.Forms.Button ok = controls.OfType<System.Windows.Forms.Button>().FirstOrDefault(b => b.Text == "Open" || b.Text == "Save");
                    if (name == null || ok == null)
                        continue;
                    timer.Stop();
                    name.Text = path;
                    ok.PerformClick();
                    return;
                }
            };
            timer.Start();
        }

        /// <summary>The widgets of a type inside a container, as the screen holds them.</summary>
        public static IEnumerable<T> Inside<T>(Gtk.Widget widget) where T : Gtk.Widget
        {
            if (widget is T)
                yield return (T)widget;
            if (widget is Gtk.Container)
                foreach (Gtk.Widget child in ((Gtk.Container)widget).AllChildren)
                    foreach (T found in Inside<T>(child))
                        yield return found;
        }
    }

    /// <summary>
    /// The Import trip tile through the main window's own widgets: the access code goes to the
    /// stand-in server's trip login, its trips are listed, and Send writes one on the device.
    /// </summary>
    public class TripJobTests : IDisposable
    {
        JobEnvironment env;
        MainWindow window;
        DialogAnswerer dialogs;
        bool listDestroyed;
        readonly List<string> gtkWarnings = new List<string>();

        public void Dispose()
        {
            DocUtils.UpdateSQLLiteSetting("CymeVoPassphrase", "", null, DocUtils.SettingTypeMasterID.Global);
            DocUtils.UpdateSQLLiteSetting("CymeVoSkipFirstStop", "False", null, DocUtils.SettingTypeMasterID.Global);
            Program.CymeVoAccessCode = "";
            Program.CymeVoSkipFirstStop = false;
            Program.MainWindow = null;
            typeof(MainWindow).Assembly.GetType("PriteVik.MainClass").GetField("_win", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            window.Destroy();
            dialogs.Dispose();
            env.Dispose();
        }

        /// <summary>The main window of an authenticated device; the Import trip tile clicked, the code entered and submitted.</summary>
        CymeVoTrips LogIn(string type, string code)
        {
            env = new JobEnvironment(type);
            dialogs = new DialogAnswerer();
            MainController.Instance.Authenticated();
            Program.CymeVoAccessCode = "";
            window = new MainWindow(new RMDevices(), Program.LaunchAppType, false);
            typeof(MainWindow).Assembly.GetType("PriteVik.MainClass").GetField("_win", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, window);

            ((Gtk.Button)DialogAnswerer.Field(window, "btnImportTrip")).Click();
            Assert.True(((Gtk.Widget)DialogAnswerer.Field(window, "hboxCymeVoLogin")).Visible);
            CymeVoLogin login = (CymeVoLogin)DialogAnswerer.Field(window, "cymevologin1");
            ((Gtk.Entry)DialogAnswerer.Field(login, "CymeVoAccessCodeEntry")).Text = code;
            CymeVoTrips trips = (CymeVoTrips)DialogAnswerer.Field(window, "cymevotrips1");
            // The list is rebuilt on each load; the event box its trips sit in stays.
            ((Gtk.Widget)DialogAnswerer.Field(trips, "eventTrips")).Destroyed += delegate { listDestroyed = true; };
            uint handler = GLib.Log.SetLogHandler("Gtk", GLib.LogLevelFlags.Warning | GLib.LogLevelFlags.Critical,
                delegate(string domain, GLib.LogLevelFlags level, string message) { gtkWarnings.Add(message); });
            ((Gtk.Button)DialogAnswerer.Field(login, "btnCymeVoLogIn")).Click();
            GLib.Log.RemoveLogHandler("Gtk", handler);
            return trips;
        }

        static void Send(CymeVoTrips trips, string name)
        {
            CymeVoTrip trip = DialogAnswerer.Inside<CymeVoTrip>(trips).Single(t => ((Gtk.Label)DialogAnswerer.Field(t, "lblTripName")).Text == name);
            ((Gtk.Button)DialogAnswerer.Field(trip, "btnSendDevice")).Click();
        }

        [Fact]
        public void AKnownCodeListsItsTripsAndSendWritesTheTripFileOnTheDevice()
        {
            CymeVoTrips trips = LogIn("TND", "ROADTRIP");

            Assert.True(((Gtk.Widget)DialogAnswerer.Field(window, "hboxCymeVoTrips")).Visible);
            Assert.Empty(dialogs.Texts);
            Assert.False(listDestroyed);
            Assert.Empty(gtkWarnings);
            Assert.Equal(new[] { "Great Lakes loop", "Gulf coast run" },
                DialogAnswerer.Inside<CymeVoTrip>(trips).Select(t => ((Gtk.Label)DialogAnswerer.Field(t, "lblTripName")).Text).OrderBy(n => n));
            Assert.Equal("ROADTRIP", DocUtils.GetSQLLiteSettingValue(null, "CymeVoPassphrase"));

            Send(trips, "Great Lakes loop");

            Assert.Equal(new[] { Languages.GetString("LblCymeVoUploadSuccess") }, dialogs.Texts);
            Assert.Equal("-87.6298,41.8781,\"Chicago IL\"\r\n-83.0458,42.3314,\"Detroit MI\"\r\n-79.3832,43.6532,\"Toronto ON\"\r\n",
                File.ReadAllText(Path.Combine(env.Drive, "RM", "ImportTrip", "Great Lakes loop Mar 5 2024.STD.CSV")));
        }

        [Fact]
        public void OnTheCardSendAsksBeforeOverwritingAndSkipsTheFirstStopWhenSet()
        {
            CymeVoTrips trips = LogIn("RMC", "ROADTRIP");
            string file = Path.Combine(env.Drive.TrimEnd('/') + "_SD", "RM", "ImportTrip", "Gulf coast run Apr 12 2024.STD.CSV");
            Send(trips, "Gulf coast run");
            string whole = File.ReadAllText(file);

            ((Gtk.CheckButton)DialogAnswerer.Field(trips, "btnSkipFirstStop")).Active = true;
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

            Assert.Equal(new[] { Languages.GetString("LblCymeVoInvalid") }, dialogs.Texts);
            Assert.Equal("", Program.CymeVoAccessCode);
            Assert.True(((Gtk.Widget)DialogAnswerer.Field(window, "hboxCymeVoLogin")).Visible);
            Assert.False(((Gtk.Widget)DialogAnswerer.Field(window, "hboxCymeVoTrips")).Visible);
        }
    }
}
