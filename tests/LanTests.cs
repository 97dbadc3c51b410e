/*
 * Runs the program against the stub printers on the LAN: searching by interface, changing a
 * printer's device type, storing station and Ethernet settings, and checking the scan receiver's
 * filters and the byte layout of the request setters. After a change made through a form, the
 * printer is asked again, either directly with Ask or through a rescan. The assertions therefore
 * check what the printer now holds, not only what the form shows. Most tests start from the main
 * window through Open, because all of them share one App and its forms.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace NetConfig.Tests
{
    /// <summary>Against the printers of stubs/lan.sh: Wi-Fi at 10.88.0.1 and .2, Ethernet at .3 and .4.</summary>
    public class LanTests : AppTest
    {
        public LanTests(App app) : base(app)
        {
        }

        private int RowOf(string sIp)
        {
            return Array.FindIndex(Rows(GLOBAL_FORM.FRM_SCN_SCK, "lsvSck"), row => row.Split('|')[1].StartsWith(sIp + " "));
        }

        /// <summary>The _DEVICE byte of the printer's own scan reply.</summary>
        private static byte Device(string sIp)
        {
            // Sends a bare, sealed 8-byte scan request to that one printer and reads byte 8 of its
            // reply, bypassing the program's lists.
            return Ask(sIp, Seal(Packet(COMM_PKT._REQ_SCN_PKT, 8)))[8];
        }

        private CWireless._STA_ENTRY_T Rescan(string sIp)
        {
            // The scan runs on the UI thread; Single then throws unless exactly one station entry
            // came from that address.
            _APP.Run(() => GLOBAL._UDP.SendScanRequest());
            return GLOBAL._UDP.GetStaScanList().Single(e => e._END_POINT.Address.ToString() == sIp);
        }

        [Fact]
        public void LanSearch_ListsTheWifiPrinters_ThenTheEthernetPrinters()
        {
            Assert.Null(Open("rdoWst"));
            // Replies arrive in no fixed order, so the addresses are sorted before they are
            // compared.
            Assert.Equal(new[] { "10.88.0.1 (00-1A-2B-3C-4D-01)", "10.88.0.2 (00-1A-2B-3C-4D-02)" },
                Rows(GLOBAL_FORM.FRM_SCN_SCK, "lsvSck").Select(row => row.Split('|')[1]).OrderBy(s => s));
            CWireless._STA_ENTRY_T sta = GLOBAL._UDP.GetStaScanList().Single(e => e._MAC == "00-1A-2B-3C-4D-02");
            // The printer at .2 reports static addressing, so its full station settings, password
            // included, must come through the scan.
            Assert.Equal(new object[] { "OFFICE_LAN", "office-pass-2", true, "10.88.0.2", "10.88.0.254", "255.255.255.0" },
                new object[] { sta._SSID, sta._PASS, sta._STATIC, sta._IP, sta._GW, sta._NM });
            _APP.Click(GLOBAL_FORM.FRM_SCN_SCK, "btnPrev");

            Assert.Null(Open("rdoEth"));
            Assert.Equal(new[] { "10.88.0.3 (00-1A-2B-3C-4D-03)", "10.88.0.4 (00-1A-2B-3C-4D-04)" },
                Rows(GLOBAL_FORM.FRM_SCN_SCK, "lsvSck").Select(row => row.Split('|')[1]).OrderBy(s => s));
            CEthernet._ETH_ENTRY_T eth = GLOBAL._UDP.GetEthScanList().Single(e => e._MAC == "00-1A-2B-3C-4D-03");
            // The Ethernet entry carries DHCP off, port 9100 and an inactive time of 0 as the
            // strings the program stores.
            Assert.Equal(new object[] { false, "10.88.0.3", "10.88.0.254", "255.255.255.0", "9100", "0" },
                new object[] { eth._DHCP, eth._IP, eth._GW, eth._NM, eth._PORT, eth._IN_ACTIVE });
            _APP.Click(GLOBAL_FORM.FRM_SCN_SCK, "btnPrev");
        }

        [Fact]
        public void ScanReply_WithABadChecksum_OrFromAListedAddress_AddsNoRow()
        {
            byte[] reply = Seal(Packet(COMM_PKT._RSP_SCN_WIS_PKT, 301));
            byte[] bad = (byte[])reply.Clone();
            bad[300] ^= 0xFF;
            // The count is read before sending, because earlier tests may already have filled the
            // list.
            int iBefore = GLOBAL._UDP.GetStaScanCount();
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                // The bad copy is dropped for its checksum and the second good copy for coming
                // from an address already listed, so exactly one row is added.
                foreach (byte[] packet in new[] { bad, reply, reply })
                {
                    // 32321 is the port Ask binds to for replies, so the program takes these
                    // datagrams as scan replies from the loopback address.
                    udp.Send(packet, packet.Length, new IPEndPoint(IPAddress.Loopback, 32321));
                    // Gives the receiver time to handle each datagram before the next one is sent
                    // and before the count is read.
                    Thread.Sleep(300);
                }
            }
            Assert.Equal(iBefore + 1, GLOBAL._UDP.GetStaScanCount());
        }

        [Fact]
        public void ChangeInterface_ThePrinterTakesTheNewDevice_OnlyForItsOwnMac()
        {
            Open("rdoWst");
            // RowOf is used instead of a fixed index, because row order follows reply order.
            _APP.Select(GLOBAL_FORM.FRM_SCN_SCK, "lsvSck", RowOf("10.88.0.2"));
            _APP.Click(GLOBAL_FORM.FRM_SCN_SCK, "btnNext");
            frmChgWif chg = GLOBAL_FORM.FRM_CHG_WIF;
            Assert.True(chg.Visible);

            _APP.Run(() => App.Find<RadioButton>(chg, "rdoBtm").Checked = true);
            _APP.Run(() => App.Find<CheckBox>(chg, "chkBTDual").Checked = true);
            // rdoBtm with chkBTDual requests the dual Bluetooth device; the printer's own scan
            // reply must then carry BTD_IFCE in its device byte.
            Assert.Equal("Device change is completed! Please restart the printer.", _APP.Click(chg, "btnNext"));
            Assert.Equal((byte)GLOBAL.E_DIFCES.BTD_IFCE, Device("10.88.0.2"));

            _APP.Run(() => App.Find<RadioButton>(chg, "rdoWap").Checked = true);
            Assert.Equal("Device change is completed! Please restart the printer.", _APP.Click(chg, "btnNext"));
            // Choosing rdoWap afterwards switches the same printer back, so its device byte reads
            // WLAN_DVC.
            Assert.Equal((byte)GLOBAL.E_DVCS.WLAN_DVC, Device("10.88.0.2"));

            // A MAC that no printer on the LAN has is never answered.
            GLOBAL._WIRELESS._SEL_STA_ENTRY._MAC = "00-1A-2B-3C-4D-99";
            // With no echo for that MAC, the wait ends in the failure message rather than
            // completion.
            Assert.Equal("Device change is not completed!", _APP.Click(chg, "btnNext"));
            _APP.Click(chg, "btnPrev");
        }

        [Fact]
        public void StationSettings_FromWifiAp_AreStoredAndThePrinterSwitchesToStation()
        {
            Open("rdoWap");
            _APP.Select(GLOBAL_FORM.FRM_SCN_WAP, "lsvWap", 0);
            _APP.Click(GLOBAL_FORM.FRM_SCN_WAP, "btnNext");
            _APP.Run(() => App.Find<RadioButton>(GLOBAL_FORM.FRM_CHG_WIF, "rdoWst").Checked = true);
            _APP.Click(GLOBAL_FORM.FRM_CHG_WIF, "btnNext");
            frmSetSck set = GLOBAL_FORM.FRM_SET_SCK;
            Assert.True(set.Visible);
            Assert.Equal("00-1A-2B-3C-4D-01", App.Find<TextBox>(set, "txtMAC").Text);

            // Values and field names pair up by index, and the rescan below checks them in the
            // same order.
            string[] values = { "NEW_OFFICE", "new-password", "10.88.0.11", "10.88.0.1", "255.255.0.0", "10.88.0.5", "10.88.0.6" };
            string[] fields = { "txtSsid", "txtPass", "ipaIp", "ipaGw", "ipaNm", "ipaDns1", "ipaDns2" };
            _APP.Run(() =>
            {
                App.Find<CheckBox>(set, "chkStatic").Checked = true;
                for (int i = 0; i < fields.Length; i++)
                {
                    App.Find<TextBox>(set, fields[i]).Text = values[i];
                }
            });
            // After storing, the printer's device byte reports station mode.
            Assert.Equal("Setting is complete! Please restart the printer.", _APP.Click(set, "btnNext"));
            Assert.Equal((byte)GLOBAL.WST_MODE._ST, Device("10.88.0.1"));
            CWireless._STA_ENTRY_T sta = Rescan("10.88.0.1");
            Assert.Equal(values, new[] { sta._SSID, sta._PASS, sta._IP, sta._GW, sta._NM, sta._DNS_A, sta._DNS_B });
            Assert.True(sta._STATIC);

            // A two-letter SSID is refused with the length message, Next stays usable, and the
            // rescan shows that the printer kept NEW_OFFICE.
            _APP.Run(() => App.Find<TextBox>(set, "txtSsid").Text = "AB");
            Assert.Equal("SSID / PASS length is short.", _APP.Click(set, "btnNext"));
            Assert.True(App.Find<Button>(set, "btnNext").Enabled);
            Assert.Equal("NEW_OFFICE", Rescan("10.88.0.1")._SSID);

            // No printer has this MAC: after OK on the failure the user can try again.
            _APP.Run(() =>
            {
                App.Find<TextBox>(set, "txtSsid").Text = "NEW_OFFICE";
                App.Find<TextBox>(set, "txtMAC").Text = "00-1A-2B-3C-4D-99";
            });
            // Passing true closes the failure box with OK, after which both buttons must be
            // enabled again.
            Assert.Equal("Setting is not complete!", _APP.Click(set, "btnNext", true));
            Assert.True(App.Find<Button>(set, "btnNext").Enabled && App.Find<Button>(set, "btnPrev").Enabled);
        }

        [Fact]
        public void EthernetSettings_FilledFromThePrinter_AreStored()
        {
            Open("rdoEth");
            _APP.Select(GLOBAL_FORM.FRM_SCN_SCK, "lsvSck", RowOf("10.88.0.4"));
            _APP.Click(GLOBAL_FORM.FRM_SCN_SCK, "btnNext");
            frmSetEth set = GLOBAL_FORM.FRM_SET_ETH;
            Assert.True(set.Visible);
            // The form is filled from the scan entry of .4: its address, port 9100, time 0 and
            // MAC.
            Assert.Equal(new[] { "10.88.0.4", "9100", "0", "00-1A-2B-3C-4D-04" },
                new[] { "ipaIp", "txtPort", "txtActive", "txtMAC" }.Select(name => App.Find<TextBox>(set, name).Text));

            _APP.Run(() =>
            {
                App.Find<TextBox>(set, "ipaIp").Text = "10.88.0.44";
                App.Find<TextBox>(set, "txtPort").Text = "9101";
                App.Find<TextBox>(set, "txtActive").Text = "30";
            });
            Assert.Equal("Setting is complete! Please restart the printer.", _APP.Click(set, "btnNext"));
            _APP.Run(() => GLOBAL._UDP.SendScanRequest());
            // The entry is found by MAC, because the printer's address has changed to .44.
            CEthernet._ETH_ENTRY_T eth = GLOBAL._UDP.GetEthScanList().Single(e => e._MAC == "00-1A-2B-3C-4D-04");
            Assert.Equal(new object[] { false, "10.88.0.44", "9101", "30" }, new object[] { eth._DHCP, eth._IP, eth._PORT, eth._IN_ACTIVE });

            // An empty time is no setting; after OK the user can try again.
            _APP.Run(() => App.Find<TextBox>(set, "txtActive").Text = "");
            // An empty inactive time is refused; the stored settings are left for the next
            // attempt.
            Assert.Equal("Setting is not complete!", _APP.Click(set, "btnNext", true));
            Assert.True(App.Find<Button>(set, "btnNext").Enabled && App.Find<Button>(set, "btnPrev").Enabled);
            _APP.Click(set, "btnPrev");
        }

        [Fact]
        public void EthernetScreen_DhcpTogglesTheManualFields_AndBadPortOrTimeResets()
        {
            // Only the form's own input handling is exercised here; nothing is sent to a printer.
            frmSetEth set = GLOBAL_FORM.FRM_SET_ETH;
            _APP.Run(() =>
            {
                // Ticking DHCP disables the manual address field, and clearing it enables the
                // field again.
                App.Find<CheckBox>(set, "chkDhcp").Checked = true;
                Assert.False(App.Find<TextBox>(set, "ipaIp").Enabled);
                App.Find<CheckBox>(set, "chkDhcp").Checked = false;
                Assert.True(App.Find<TextBox>(set, "ipaIp").Enabled);

                TextBox port = App.Find<TextBox>(set, "txtPort");
                TextBox active = App.Find<TextBox>(set, "txtActive");
                // A non-digit character and the too-large 40000 each reset the port to 9100 and
                // the time to 0, while 32767 is kept.
                foreach (string s in new[] { "91x", "40000" })
                {
                    port.Text = s;
                    Assert.Equal("9100", port.Text);
                    active.Text = s;
                    Assert.Equal("0", active.Text);
                }
                port.Text = "32767";
                Assert.Equal("32767", port.Text);
                // Kept while being typed, as the time is.
                foreach (string s in new[] { "", "." })
                {
                    port.Text = s;
                    Assert.Equal(s, port.Text);
                }
            });
        }

        [Fact]
        public unsafe void Setters_WriteAddressesMacAndSwappedPort_AtTheirFields()
        {
            // A fresh CWireless is used, so the shared GLOBAL objects are left untouched.
            CWireless wireless = new CWireless();
            wireless.SetIp("192.168.0.2");
            wireless.SetDnsB("10.0.0.1");
            wireless.SetMac("01-23-45-67-89-0A");
            byte[] sta = new byte[132];
            // The packet's buffer is pinned and copied out so its bytes can be checked by offset.
            fixed (byte* ptr = wireless._REQ_SET_STA_PKT._BUFFER)
                System.Runtime.InteropServices.Marshal.Copy((IntPtr)ptr, sta, 0, 132);
            // 7 header bytes, then SSID 32, PASS 64, STATIC, IP, GW, NM, DNS A, DNS B, MAC
            Assert.Equal(new byte[] { 192, 168, 0, 2 }, sta.Skip(7 + 97).Take(4));
            // DNS B lies at 7 + 113: 97 for SSID, password and flag, then IP, GW, NM and DNS A at
            // 4 bytes each.
            Assert.Equal(new byte[] { 10, 0, 0, 1 }, sta.Skip(7 + 113).Take(4));
            Assert.Equal(new byte[] { 0x01, 0x23, 0x45, 0x67, 0x89, 0x0A }, sta.Skip(7 + 117).Take(6));

            CEthernet ethernet = new CEthernet();
            ethernet.SetNm("255.255.255.0");
            // 8080 is 0x1F90, and it must be stored high byte first as 0x1F, 0x90.
            ethernet.Port(8080);
            ethernet.SetMAC("01-23-45-67-89-0A");
            byte[] eth = new byte[31];
            fixed (byte* ptr = ethernet._REQ_SET_ETH_PKT._BUFFER)
                System.Runtime.InteropServices.Marshal.Copy((IntPtr)ptr, eth, 0, 31);
            // 7 header bytes, then DHCP, IP, GW, NM, PORT, INACTIVE, MAC
            Assert.Equal(new byte[] { 255, 255, 255, 0 }, eth.Skip(7 + 9).Take(4));
            Assert.Equal(new byte[] { 0x1F, 0x90 }, eth.Skip(7 + 13).Take(2));
            // The MAC sits at 7 + 17, after the 2-byte port and the 2-byte inactive time.
            Assert.Equal(new byte[] { 0x01, 0x23, 0x45, 0x67, 0x89, 0x0A }, eth.Skip(7 + 17).Take(6));
        }
    }
}
