using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using DockController;
using DockLib;
using DockLib.EventProcessingService;
using Xunit;
using ControllerStatus = DockLib.DocUtils.ControllerStatus;

namespace PriteVik.Tests
{
    /// <summary>
    /// DrariNo driver feedback (FormDrariNoNew1): the device's database merged into the cache,
    /// edited, added to and deleted from on screen, saved and sent to the server stand-in.
    /// </summary>
    public class DrariNoJobTests : IDisposable
    {
        readonly JobEnvironment env = new JobEnvironment();

        public void Dispose()
        {
            env.Dispose();
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        static void Click(FormDrariNoNew1 form, Gtk.Button button)
        {
            typeof(FormDrariNoNew1).GetMethod("OnBtnClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { button, EventArgs.Empty });
        }

        static TRWidget[] Entries(FormDrariNoNew1 form)
        {
            return Field<Gtk.VBox>(form, "vboxRuntime").Children.OfType<TRWidget>().ToArray();
        }

        static void Fill(TRWidget entry, int category, string comment)
        {
            if (category >= 0)
                Field<Gtk.ComboBox>(entry, "cmbTitle").Active = category;
            Field<Gtk.TextView>(entry, "TxtComments").Buffer.Text = comment;
        }

        [Fact]
        public void DeviceFeedbackIsMergedEditedAndSentWhenTheWindowCloses()
        {
            Gtk.Application.Init();
            Assert.Equal(ControllerStatus.IsRegisteredDevice, MainController.Instance.Authenticated());
            Program.DrariNoCategories = null;
            string deviceDB = Path.Combine(env.Device.RMUserDataPath, "DrariNo.DB");
            Assert.True(File.Exists(deviceDB));
            // Answers Yes to the delete question (and any other the window asks).
            uint answer = GLib.Timeout.Add(50, delegate
            {
                foreach (Gtk.Window window in Gtk.Window.ListToplevels())
                    if (window is Gtk.MessageDialog && window.Visible)
                        ((Gtk.Dialog)window).Respond(Gtk.ResponseType.Yes);
                return true;
            });
            try
            {
                FormDrariNoNew1 form = new FormDrariNoNew1();
                form.Initialize();

                Assert.False(File.Exists(deviceDB));
                Assert.Equal(new[] { "Road closed", "Wrong speed limit", "Other" }, Entries(form).Select(e => Field<Gtk.ComboBox>(e, "cmbTitle").ActiveText));
                Field<Gtk.Entry>(form, "entryEmail").Text = "driver@example.com";
                Fill(Entries(form)[2], -1, "The truck stop closed for good.");
                Click(form, Field<Gtk.Button>(form, "btnAddComment"));
                Click(form, Field<Gtk.Button>(form, "btnAddComment"));
                Fill(Entries(form)[3], 0, "New road is missing.");
                // An entry not saved yet goes alone; the stored entry deleted next leaves the file.
                Click(form, Field<Gtk.Button>(Entries(form)[4], "BtnDeleteComment"));
                Click(form, Field<Gtk.Button>(Entries(form)[1], "BtnDeleteComment"));
                Assert.Equal(3, Entries(form).Length);

                form.Destroy();
            }
            finally
            {
                GLib.Source.Remove(answer);
            }

            Assert.Empty(Directory.GetFiles(env.Device.CacheUploadPath));
            string upload = env.Server.Uploads.Single(u => Path.GetFileName(u).Contains("_drarino_"));
            DrariNoRequest sent;
            using (FileStream stream = File.OpenRead(upload))
                sent = (DrariNoRequest)new DataContractSerializer(typeof(DrariNoRequest)).ReadObject(stream);
            Assert.Equal("driver@example.com", sent.DrariNoModel.UserEmail);
            Assert.Equal(new[] { "Road closed|Ramp closed for construction.", "Other|The truck stop closed for good.", "Missing road|New road is missing." },
                sent.DrariNoModel.Records.Select(r => r.Title + "|" + r.Comments));
            Assert.Equal(new[] { "2024-03-04 09:15:00|I-70 exit 100, Columbus OH", "2024-03-06 11:05:00|Toronto ON" },
                sent.DrariNoModel.Records.Take(2).Select(r => r.EntryDate + "|" + r.Location));
        }
    }
}
