/*
 * Exercises the Bluetooth path: a device search through the scan form against the stub's devices,
 * and scan and change replies handed straight to comBTM's handlers. Each reply test first shows
 * that a broken reply changes nothing, then that a well-formed one is taken.
 */
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using InTheHand.Net.Bluetooth;
using Xunit;

namespace NetConfig.Tests
{
    /// <summary>The devices in range are stubs/lan.sh's NETCFG_BT_DEVICES.</summary>
    public class BluetoothTests : AppTest
    {
        public BluetoothTests(App app) : base(app)
        {
        }

        /// <summary>Hands a reply to comBTM as its serial port reassembly does.</summary>
        private static void Receive(string sHandler, byte[] bData)
        {
            // Calls the named private handler on the shared GLOBAL._COM_BTM by reflection, since
            // no bytes flow over the stub's connection.
            typeof(comBTM).GetMethod(sHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(GLOBAL._COM_BTM, new object[] { bData });
        }

        [Fact]
        public void BluetoothSearch_ListsEachPrinterOnce_AndInitializeRemovesThePairing()
        {
            // Found: A8_PRINTER_BT01 (0), HEADSET (1), A8_PRINTER_BT02 (2), A8_PRINTER_BT01 (3)
            Assert.Null(Open("rdoBtm"));
            frmScnBtm scn = GLOBAL_FORM.FRM_SCN_BTM;
            // Only the A8_PRINTER_BT devices get rows, numbered from 1 with their found index
            // last; the second sighting of BT01 at index 3 adds no row.
            Assert.Equal(new[] { "1|A8_PRINTER_BT01|0", "2|A8_PRINTER_BT02|2" }, Rows(scn, "lsvBtm"));

            _APP.Run(() => App.Find<CheckBox>(scn, "chkInitial").Checked = true);
            Assert.Equal("Select a device from the list on the left. !!", _APP.Click(scn, "btnNext"));

            // Pairs BT02, found index 2 and list row 1, so Initialize has a pairing to remove.
            Assert.True(BluetoothSecurity.PairRequest(GLOBAL._COM_BTM._DEVICES[2].DeviceAddress, "0000"));
            _APP.Select(scn, "lsvBtm", 1);
            _APP.Run(() => App.Find<CheckBox>(scn, "chkInitial").Checked = true);
            Assert.Equal("Initialize Complete !!", _APP.Click(scn, "btnNext"));
            Assert.False(GLOBAL._COM_BTM._DEVICES[2].Authenticated);
            _APP.Click(scn, "btnPrev");
            Assert.True(GLOBAL_FORM.FRM_MAIN.Visible);
        }

        [Fact]
        public void BluetoothReplies_ScanFillsTheChosenPrinter_ChangeNeedsItsOwnEcho()
        {
            byte[] scan = Packet(COMM_PKT._RSP_SCN_WIS_PKT, 301);
            // Offset 8, right after the 8-byte header, is the device byte.
            scan[8] = 2;
            // _STA starts after the 8-byte header, _DEVICE, _GEN (4) and _AP (117)
            Encoding.ASCII.GetBytes("BT_OFFICE").CopyTo(scan, 130);
            // 97 skips the SSID (32), password (64) and static flag; 117 then skips five 4-byte
            // addresses (IP, GW, NM, DNS A, DNS B) to reach the MAC.
            new byte[] { 10, 88, 0, 21 }.CopyTo(scan, 130 + 97);
            new byte[] { 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x51 }.CopyTo(scan, 130 + 117);
            Seal(scan);
            byte[] bad = (byte[])scan.Clone();
            // Inverting the checksum byte that Seal wrote makes this copy fail its check.
            bad[300] ^= 0xFF;

            // Reset first, so unchanged values below can only mean the bad reply was dropped.
            GLOBAL._WIRELESS._SEL_STA_ENTRY = new CWireless._STA_ENTRY_T();
            GLOBAL._COM_BTM._RSP_CUR_DEVICE = 0;
            Receive("RspScnDevice", bad);
            Assert.Null(GLOBAL._WIRELESS._SEL_STA_ENTRY._SSID);
            Assert.Equal(0u, GLOBAL._COM_BTM._RSP_CUR_DEVICE);

            Receive("RspScnDevice", scan);
            Assert.Equal(new[] { "BT_OFFICE", "10.88.0.21", "00-1A-2B-3C-4D-51" },
                new[] { GLOBAL._WIRELESS._SEL_STA_ENTRY._SSID, GLOBAL._WIRELESS._SEL_STA_ENTRY._IP, GLOBAL._WIRELESS._SEL_STA_ENTRY._MAC });
            Assert.Equal(2u, GLOBAL._COM_BTM._RSP_CUR_DEVICE);
            GLOBAL._CUR_IFCE = GLOBAL.E_IFCES.BTM_IFCE;
            _APP.Run(() => GLOBAL_FORM.FRM_CHG_WIF.frmInit());
            Assert.Equal("Bluetooth + BLE", App.Find<RadioButton>(GLOBAL_FORM.FRM_CHG_WIF, "rdoBtm").Text);

            // The request as ReqChgSend stages it: Bluetooth + BLE for 00-1A-2B-3C-4D-51.
            GLOBAL._COM_BTM._REQ_CHG_TYPE = 2;
            // The request holds the type and MAC at offset 7, after a 7-byte header; the reply
            // echoes them at offset 8.
            new byte[] { 2, 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x51 }.CopyTo(COMM_PKT._REQ_CHG_PKT, 7);
            foreach (int iWrong in new[] { 8, 14 })
            {
                byte[] other = Packet(COMM_PKT._RSP_CHG_PKT, 16);
                new byte[] { 2, 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x51 }.CopyTo(other, 8);
                // Byte 8 is the echoed type and byte 14 the last MAC byte; a mismatch in either
                // leaves the change incomplete.
                other[iWrong] ^= 1;
                GLOBAL._COM_BTM._RSP_CHG_COMPLETE = false;
                Receive("RspChgDevice", Seal(other));
                Assert.False(GLOBAL._COM_BTM._RSP_CHG_COMPLETE);
            }
            byte[] echo = Packet(COMM_PKT._RSP_CHG_PKT, 16);
            new byte[] { 2, 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x51 }.CopyTo(echo, 8);
            Receive("RspChgDevice", Seal(echo));
            Assert.True(GLOBAL._COM_BTM._RSP_CHG_COMPLETE);
        }
    }
}
