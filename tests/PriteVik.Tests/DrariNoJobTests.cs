using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using DockLib;
using DockLib.EventProcessingService;
using Xunit;

namespace PriteVik.Tests
{
    /// <summary>
    /// DrariNo driver feedback: the main window's DrariNo tile opens FormDrariNoNew1 on the device's
    /// feedback merged in the cache; entries are edited, added and deleted on screen, saved and sent
    /// to the server stand-in. Every question is answered as a user going on would (Yes, OK).
    /// </summary>
    public class DrariNoJobTests : IClassFixture<ContentWindow>
    {
        readonly ContentWindow content;
        readonly MainWindow window;

        public DrariNoJobTests(ContentWindow content)
        {
            this.content = content;
            window = content.Window;
        }

        static void Click(FormDrariNoNew1 form, Gtk.Button button)
        {
            typeof(FormDrariNoNew1).GetMethod("OnBtnClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { button, EventArgs.Empty });
            JobScreen.Pump();
        }

        static TRWidget[] Entries(FormDrariNoNew1 form)
        {
            return JobScreen.Field<Gtk.VBox>(form, "vboxRuntime").Children.OfType<TRWidget>().ToArray();
        }

        static void Fill(TRWidget entry, int category, string comment)
        {
            if (category >= 0)
                JobScreen.Field<Gtk.ComboBox>(entry, "cmbTitle").Active = category;
            JobScreen.Field<Gtk.TextView>(entry, "TxtComments").Buffer.Text = comment;
        }

        string Label()
        {
            return JobScreen.Field<Gtk.Label>(window, "lblDrariNo").Text;
        }

        /// <summary>Runs the test with the questions the windows ask answered: Yes, or OK where that is the only answer.</summary>
        static void Answering(Action test)
        {
            uint answer = GLib.Timeout.Add(50, delegate
            {
                foreach (Gtk.Window dialog in Gtk.Window.ListToplevels())
                    if (dialog is Gtk.MessageDialog && dialog.Visible)
                        ((Gtk.Dialog)dialog).Respond(((Gtk.Dialog)dialog).ActionArea.Children.OfType<Gtk.Button>().Any(b => b.Label == Gtk.Stock.Yes) ? Gtk.ResponseType.Yes : Gtk.ResponseType.Ok);
                return true;
            });
            try { test(); }
            finally { GLib.Source.Remove(answer); }
        }

        FormDrariNoNew1 Open()
        {
            ContentWindow.Call(window, "OnBtnDrariNoClicked");
            return Gtk.Window.ListToplevels().OfType<FormDrariNoNew1>().Single(f => f.Visible);
        }

        DrariNoModel LastUpload()
        {
            string upload = content.Env.Server.Uploads.Last(u => Path.GetFileName(u).Contains("_drarino_"));
            using (FileStream stream = File.OpenRead(upload))
                return ((DrariNoRequest)new DataContractSerializer(typeof(DrariNoRequest)).ReadObject(stream)).DrariNoModel;
        }

        [Fact]
        public void TheDevicesFeedbackIsShownEditedAndSent()
        {
            // A device laid out afresh, then home: the tile counts the device's entries, taking them into the cache.
            // The copy is named to the second, like the file the window's count at start merged into; from 01:00 to
            // 12:59 the two names match within one second, so the device comes a second later.
            System.Threading.Thread.Sleep(1000);
            JobEnvironment.Run(Path.Combine(JobEnvironment.RepoDir, "stubs", "device.sh"), "plug DEV --type TND",
                "PRITEVIK_VOLUMES=" + Path.GetDirectoryName(content.Env.Drive.TrimEnd(Path.DirectorySeparatorChar)));
            window.ProcessHideShow(DocUtils.DRALARIAClickItem.Home);
            Assert.Equal(Languages.GetString("LblDrariNo") + " (3)", Label());
            Assert.False(File.Exists(Path.Combine(content.Env.Device.RMUserDataPath, "DrariNo.DB")));

            Answering(delegate
            {
                FormDrariNoNew1 form = Open();
                Assert.Equal(new[] { "Road closed", "Wrong speed limit", "Other" }, Entries(form).Select(e => JobScreen.Field<Gtk.ComboBox>(e, "cmbTitle").ActiveText));
                JobScreen.Field<Gtk.Entry>(form, "entryEmail").Text = "driver@example.com";
                Fill(Entries(form)[2], -1, "The truck stop closed for good.");
                Click(form, JobScreen.Field<Gtk.Button>(form, "btnAddComment"));
                Click(form, JobScreen.Field<Gtk.Button>(form, "btnAddComment"));
                Fill(Entries(form)[3], 0, "New road is missing.");
                // An entry not saved yet goes alone; the stored entry deleted next leaves the file.
                Click(form, JobScreen.Field<Gtk.Button>(Entries(form)[4], "BtnDeleteComment"));
                Click(form, JobScreen.Field<Gtk.Button>(Entries(form)[1], "BtnDeleteComment"));
                Assert.Equal(3, Entries(form).Length);

                Click(form, JobScreen.Field<Gtk.Button>(form, "btnSend"));
            });

            DrariNoModel sent = LastUpload();
            Assert.Equal("driver@example.com", sent.UserEmail);
            Assert.Equal(new[] { "Road closed|Ramp closed for construction.", "Other|The truck stop closed for good.", "Missing road|New road is missing." },
                sent.Records.Select(r => r.Title + "|" + r.Comments));
            Assert.Equal(new[] { "2024-03-04 09:15:00|I-70 exit 100, Columbus OH", "2024-03-06 11:05:00|Toronto ON" },
                sent.Records.Take(2).Select(r => r.EntryDate + "|" + r.Location));
            // the new entry is stamped with the time of day on the 24-hour clock
            Assert.InRange(DateTime.ParseExact(sent.Records.Last().EntryDate, "yyyy-MM-dd HH:mm:ss", null), DateTime.Now.AddMinutes(-5), DateTime.Now);
            Assert.Empty(Directory.GetFiles(content.Env.Device.CacheUploadPath));
            Assert.Equal(Languages.GetString("LblDrariNo"), Label());
            Assert.True(window.Sensitive);
        }

        static void Sql(string file, string sql)
        {
            using (var conn = new System.Data.SQLite.SQLiteConnection("Data Source=" + file))
            {
                conn.Open();
                using (var command = new System.Data.SQLite.SQLiteCommand(sql, conn))
                    command.ExecuteNonQuery();
            }
        }

        [Fact]
        public void FeedbackThatCannotBeReadOrCopiedIsKept()
        {
            // a device file that is no database, and a cached one with a column the merged table lacks
            string onDevice = Path.Combine(content.Env.Device.RMUserDataPath, "DrariNo.DB");
            string cached = Path.Combine(content.Env.Device.CacheUploadPath, "20240101_000000_DrariNo.DB");
            Directory.CreateDirectory(content.Env.Device.CacheUploadPath);
            File.WriteAllText(onDevice, "not a database\n");
            Sql(cached, "CREATE TABLE drarino (ID INTEGER PRIMARY KEY, Title VARCHAR(128), Weather TEXT); INSERT INTO drarino (Title, Weather) VALUES ('Road closed', 'snow')");
            try
            {
                window.ProcessHideShow(DocUtils.DRALARIAClickItem.Home);
                Assert.True(File.Exists(onDevice), "the device's file was deleted");
                Assert.True(File.Exists(cached), "the cached file was deleted");
            }
            finally
            {
                File.Delete(onDevice);
                File.Delete(cached);
            }
        }

        [Fact]
        public void EntriesThatCannotBeSavedAreNotSent()
        {
            Answering(delegate
            {
                FormDrariNoNew1 form = Open();
                string merged = JobScreen.Field<string>(form, "m_MergedDBFileName");
                int uploads = content.Env.Server.Uploads.Count;
                try
                {
                    JobScreen.Field<Gtk.Entry>(form, "entryEmail").Text = "driver@example.com";
                    Click(form, JobScreen.Field<Gtk.Button>(form, "btnAddComment"));
                    foreach (TRWidget entry in Entries(form))
                        Fill(entry, 1, "Not saved.");
                    // the merged file refuses the new rows, as a full disk would
                    Sql(merged, "CREATE TRIGGER refuse BEFORE INSERT ON drarino BEGIN SELECT RAISE(ABORT, 'disk full'); END");

                    Click(form, JobScreen.Field<Gtk.Button>(form, "btnSend"));

                    Assert.True(File.Exists(merged), "the unsaved file was queued");
                    Assert.Equal(uploads, content.Env.Server.Uploads.Count);
                }
                finally
                {
                    form.Destroy();
                    File.Delete(merged);
                }
            });
        }

        [Fact]
        public void LeavingThroughTheFootersHomeSavesAndSendsTheEntries()
        {
            Answering(delegate
            {
                FormDrariNoNew1 form = Open();
                Click(form, JobScreen.Field<Gtk.Button>(form, "btnAddComment"));
                Fill(Entries(form).Last(), 1, "Left without sending.");

                // Home counts (and so merges) the waiting entries before the window closes.
                JobScreen.Field<Footer>(form, "footer2").GoHomeButton.Click();
                JobScreen.Pump();
            });

            Assert.Equal("Road closed|Left without sending.", LastUpload().Records.Select(r => r.Title + "|" + r.Comments).Last());
            Assert.Empty(Directory.GetFiles(content.Env.Device.CacheUploadPath, "Ready_*"));
            Assert.Equal(Languages.GetString("LblDrariNo"), Label());
        }
    }
}
