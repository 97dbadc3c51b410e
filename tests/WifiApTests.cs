/*
 * Drives the Wi-Fi access point search and connect screens by changing the environment variables
 * the stubs read, then checks the listed rows, the messages returned by Open and Click, and which
 * screen is visible. Each test that changes a variable restores it in finally, so later tests see
 * the usual access point list.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace NetConfig.Tests
{
    /// <summary>The access points in the air are stubs/lan.sh's NETCFG_WIFI_APS.</summary>
    public class WifiApTests : AppTest
    {
        public WifiApTests(App app) : base(app)
        {
        }

        [Fact]
        public void ApSearch_ListsPrinterAccessPointsStrongestFirst_EachNameOnce()
        {
            // Sorted: HOME_NET 90 (0), A8_PRINTER_0001 62 (1), A8_PRINTER_0002 48 (2), A8_PRINTER_0001 35 (3)
            Assert.Null(Open("rdoWap"));
            // HOME_NET at position 0 is left out and the weaker A8_PRINTER_0001 at position 3 is
            // dropped as a repeat, so only positions 1 and 2 become rows.
            Assert.Equal(new[] { "1|A8_PRINTER_0001|62%|1", "2|A8_PRINTER_0002|48%|2" }, Rows(GLOBAL_FORM.FRM_SCN_WAP, "lsvWap"));

            // Saved so finally can restore it; otherwise later tests would see only HOME_NET.
            string sAps = Environment.GetEnvironmentVariable("NETCFG_WIFI_APS");
            Environment.SetEnvironmentVariable("NETCFG_WIFI_APS", "HOME_NET:90");
            try
            {
                // With no printer access point in the air, Open returns this message and the list
                // stays empty, yet btnPrev below still returns to the main window.
                Assert.Equal("A8 printer is not detected.", Open("rdoWap"));
                Assert.Empty(Rows(GLOBAL_FORM.FRM_SCN_WAP, "lsvWap"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("NETCFG_WIFI_APS", sAps);
            }
            _APP.Click(GLOBAL_FORM.FRM_SCN_WAP, "btnPrev");
            Assert.True(GLOBAL_FORM.FRM_MAIN.Visible);
        }

        [Fact]
        public void ApConnect_ScansThePrinterAtTheApAddress_AndOffersTheOtherInterfaces()
        {
            Open("rdoWap");
            _APP.Select(GLOBAL_FORM.FRM_SCN_WAP, "lsvWap", 0);
            Assert.Null(_APP.Click(GLOBAL_FORM.FRM_SCN_WAP, "btnNext"));

            Assert.True(GLOBAL_FORM.FRM_CHG_WIF.Visible);
            // The change screen disables the Wi-Fi choice and offers only the other interfaces.
            Assert.False(App.Find<RadioButton>(GLOBAL_FORM.FRM_CHG_WIF, "rdoWap").Enabled);
            // The selected station's address is the one the stub publishes in NETCFG_WAP_IP, and
            // exactly one station scan was made.
            Assert.Equal(Environment.GetEnvironmentVariable("NETCFG_WAP_IP"), GLOBAL._WIRELESS._SEL_STA_ENTRY._END_POINT.Address.ToString());
            Assert.Equal(1, GLOBAL._UDP.GetStaScanCount());
            _APP.Click(GLOBAL_FORM.FRM_CHG_WIF, "btnPrev");
        }

        [Fact]
        public void ApConnect_RefusedOrGone_IsNotConnected_AndNoWlanServiceLeavesPrev()
        {
            frmScnWap scn = GLOBAL_FORM.FRM_SCN_WAP;
            string sAps = Environment.GetEnvironmentVariable("NETCFG_WIFI_APS");
            try
            {
                // The access point's key is not the tool's: it refuses every attempt.
                Environment.SetEnvironmentVariable("NETCFG_WIFI_APS", "A8_PRINTER_0003:70:other-key");
                Assert.Null(Open("rdoWap"));
                _APP.Select(scn, "lsvWap", 0);
                Assert.Equal("Not connected.", _APP.Click(scn, "btnNext"));
                Assert.False(GLOBAL_FORM.FRM_CHG_WIF.Visible);
                // btnNext is enabled again after the refusal, so another attempt can be made.
                Assert.True(App.Find<Button>(scn, "btnNext").Enabled);

                // Gone from the air when joined: the adapter's error is no connection.
                Environment.SetEnvironmentVariable("NETCFG_WIFI_APS", "A8_PRINTER_0004:70");
                // Taken while A8_PRINTER_0004 is listed; the list then loses it, so it is gone by
                // the time ConnectToWifi runs.
                SimpleWifi.AccessPoint ap = new SimpleWifi.Wifi().GetAccessPoints()[0];
                Environment.SetEnvironmentVariable("NETCFG_WIFI_APS", "HOME_NET:90");
                // Starts true so the assertion proves ConnectToWifi returned false.
                bool bConnected = true;
                Assert.Equal("Access point A8_PRINTER_0004 is not in range.", _APP.Run(() => bConnected = frmScnWap.ConnectToWifi(ap, "12345678")));
                Assert.False(bConnected);

                Environment.SetEnvironmentVariable("NETCFG_WLAN_SERVICE", "stopped");
                Assert.Equal("Wi-Fi interface is not detected.", Open("rdoWap"));
                _APP.Click(scn, "btnPrev");
                Assert.True(GLOBAL_FORM.FRM_MAIN.Visible);
            }
            finally
            {
                Environment.SetEnvironmentVariable("NETCFG_WIFI_APS", sAps);
                // Null removes the variable rather than leaving it empty.
                Environment.SetEnvironmentVariable("NETCFG_WLAN_SERVICE", null);
            }
        }
    }
}
