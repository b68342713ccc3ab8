using System;
using System.IO;
using DockController;
using DockLib;
using Xunit;

namespace PriteVik.Tests
{
    /// <summary>
    /// The RM Truck Stop screen from its home tile, and its service-plan renewal (Renew service
    /// plan, Unlock, code, Enter) through RMTruckStop's own buttons, against the stand-in server,
    /// for a device paired with an HD100 (needs a display: xvfb-run).
    /// </summary>
    public class RMTruckStopJobTests : IDisposable
    {
        readonly JobEnvironment env = new JobEnvironment();
        readonly JobWindow job;
        readonly RMTruckStop screen;

        public RMTruckStopJobTests()
        {
            job = new JobWindow();
            Program.PairedSerialNumber = "317366";
            Program.DisplayHD100RenewIcon = false;
            JobScreen.Field<Gtk.Button>(job.Window, "btnRMTruckStop").Click();
            screen = JobScreen.Field<RMTruckStop>(job.Window, "rmtruckstop1");
        }

        public void Dispose()
        {
            job.Dispose();
            Program.PairedSerialNumber = "";
            Program.IsHD100FleetUser = false;
            env.Dispose();
        }

        /// <summary>The service plan's end the stand-in reports from now on (yyyy-MM-dd).</summary>
        void PlanEnds(string date)
        {
            string service = Path.Combine(env.DataDir, "service.txt");
            File.WriteAllText(service, File.ReadAllText(service).Replace("HD100Expiration=2030-06-30", "HD100Expiration=" + date));
        }

        /// <summary>Renew service plan, Unlock, the code, Enter: the message the screen shows.</summary>
        string Renew(string code)
        {
            JobScreen.Field<Gtk.Button>(screen, "btnRenewServicePlan").Click();
            JobScreen.Field<Gtk.Button>(screen, "btnUnlock").Click();
            JobScreen.Field<Gtk.Entry>(screen, "CodeEntry").Text = code;
            JobScreen.Field<Gtk.Button>(screen, "btnEnter").Click();
            return JobScreen.Field<Gtk.Label>(screen, "lblCodeMessage").Text;
        }

        [Fact]
        public void ARenewalCodeIsRefusedByTheServerWithItsMessage()
        {
            Assert.Equal("RMTRUCKSTOP", Program.CurrentWindow);
            Assert.True(JobScreen.Field<Gtk.Button>(screen, "btnRenewServicePlan").Visible);

            string message = Renew("RM-1234-5678");

            Assert.StartsWith(Languages.GetString("LblHD100CodeError1"), message);
            Assert.EndsWith(Languages.GetString("LblHD100CodeError2"), message);
            Assert.Equal("", JobScreen.Field<Gtk.Entry>(screen, "CodeEntry").Text);
            Assert.False(Program.DisplayHD100RenewIcon);
        }

        [Fact]
        public void ACodeAlreadyUsedIsReportedRedeemed()
        {
            Assert.StartsWith(Languages.GetString("LblHD100CodeRedeemed1"), Renew("RM-USED-0001"));
        }

        [Fact]
        public void OfflineTheRenewalAsksForTheInternet()
        {
            Program.Online = false;

            Assert.Equal(Languages.GetString("InternetIsRequired"), Renew("RM-1234-5678"));
            Assert.False(JobScreen.Field<Gtk.Widget>(screen, "hbox32").Visible);
        }

        [Fact]
        public void ARenewalTheServerGrantsShowsItsSuccessAndAnExpiryNearingFlagsTheRenewIcon()
        {
            // Only this test's own call lets the stand-in grant a renewal; the plan it then reports
            // ends within the warning days.
            env.Server.SetLicenceFlag("HD100RenewalActivated", true);
            PlanEnds(DateTime.Today.AddDays(10).ToString("yyyy-MM-dd"));

            Assert.Equal(Languages.GetString("LblRenewSuccessful"), Renew("RM-1234-5678"));

            Assert.Equal(DateTime.Today.AddDays(10).ToString("MMddyyyy"), DocUtils.GetSQLLiteSettingValue(Program.CurrentDevice, "HD100Expiration"));
            Assert.True(Program.DisplayHD100RenewIcon);
        }

        [Fact]
        public void AFleetUsersPlanHasNoRenewColumn()
        {
            // A plan ending on the access control's HD100FleetExpirationDate is a fleet's.
            PlanEnds("0001-01-01");

            JobScreen.Field<Gtk.Button>(job.Window, "btnRMTruckStop").Click();

            Assert.True(Program.IsHD100FleetUser);
            Assert.False(JobScreen.Field<Gtk.Widget>(screen, "vboxServices").Visible);
        }
    }
}
