using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DockLib;

namespace PriteVik.Tests
{
    /// <summary>
    /// Drives the program's screens from a job test: answers its modal GTK message dialogs
    /// (DockDialog) while a handler runs on the test thread, keeping each dialog's text and answering
    /// it with the next queued response (OK when none is queued); picks files in its Windows Forms
    /// dialogs; builds the main window.
    /// </summary>
    public sealed class JobScreen : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        public readonly Queue<Gtk.ResponseType> Answers = new Queue<Gtk.ResponseType>();
        readonly uint timer;
        readonly object configSystem = ConfigSystem.GetValue(null);

        public JobScreen()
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
            ConfigSystem.SetValue(null, configSystem);
        }

        /// <summary>
        /// Mono quirk: in the test host's application domain, the first use of System.Web's
        /// HttpUtility (the trip login, the stand-in server) swaps in the web configuration system,
        /// and from then on the program's service endpoints are not found in its configuration.
        /// </summary>
        static FieldInfo ConfigSystem
        {
            get { return typeof(System.Configuration.ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static); }
        }

        /// <summary>The main window of the current device, as MainClass holds it.</summary>
        public static MainWindow OpenMainWindow()
        {
            MainWindow window = new MainWindow(new RMDevices(), Program.LaunchAppType, false);
            MainClassWindow.SetValue(null, window);
            return window;
        }

        /// <summary>
        /// Closes the window, and its widgets stop listening to the program's progress and
        /// connection events (the program builds one window for its whole run).
        /// </summary>
        public static void CloseMainWindow(MainWindow window)
        {
            foreach (string handlers in new[] { "IntegrityProgressChanged", "DockInternetToggled" })
                typeof(Program).GetField(handlers, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Pump();
            Program.MainWindow = null;
            MainClassWindow.SetValue(null, null);
            window.Destroy();
        }

        /// <summary>MainClass._win: the program's one main window.</summary>
        internal static FieldInfo MainClassWindow
        {
            get { return typeof(MainWindow).Assembly.GetType("PriteVik.MainClass").GetField("_win", BindingFlags.NonPublic | BindingFlags.Static); }
        }

        /// <summary>Runs the GTK loop until the condition holds (or a minute has gone by); tells whether it holds.</summary>
        public static bool RunUntil(Func<bool> condition)
        {
            DateTime deadline = DateTime.Now.AddMinutes(1);
            while (!condition())
            {
                if (DateTime.Now >= deadline)
                    return false;
                Pump();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        public static void Pump()
        {
            while (Gtk.Application.EventsPending())
                Gtk.Application.RunIteration();
        }

        /// <summary>A field of owner (private or not, of its type or one it derives from).</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static object Field(object owner, string name)
        {
            return Field<object>(owner, name);
        }

        /// <summary>Calls a handler of owner as its widget's signal would.</summary>
        public static void Handle(object owner, string handler)
        {
            MethodInfo method = owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            method.Invoke(owner, method.GetParameters().Length == 0 ? null : new object[] { null, EventArgs.Empty });
        }

        /// <summary>Clicks a button of the window or of one of its widgets, as the user does.</summary>
        public static void Click(object owner, string button)
        {
            Field<Gtk.Button>(owner, button).Click();
        }

        /// <summary>Answers every message dialog the program shows, once, with answer; keeps its text.</summary>
        public static uint AnswerDialogs(List<string> texts, Gtk.ResponseType answer)
        {
            var answered = new HashSet<Gtk.Window>();
            return GLib.Timeout.Add(100, delegate
            {
                foreach (Gtk.Window shown in Gtk.Window.ListToplevels())
                    if (shown is Gtk.MessageDialog && shown.Visible && answered.Add(shown))
                    {
                        texts.Add(((Gtk.MessageDialog)shown).Text);
                        ((Gtk.Dialog)shown).Respond(answer);
                    }
                return true;
            });
        }

        /// <summary>Removes the GLib timers whose handler belongs to an object that passes the test.</summary>
        public static void RemoveTimers(Func<object, bool> target)
        {
            var timers = (System.Collections.Hashtable)typeof(GLib.Source).GetField("source_handlers", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            List<System.Collections.DictionaryEntry> entries;
            // GLib adds and removes them under this lock, from any thread.
            lock (timers)
                entries = timers.Cast<System.Collections.DictionaryEntry>().ToList();
            foreach (System.Collections.DictionaryEntry timer in entries)
            {
                Delegate handler = timer.Value.GetType().GetField("real_handler", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(timer.Value) as Delegate;
                if (handler != null && target(handler.Target))
                    GLib.Source.Remove((uint)timer.Key);
            }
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
}
