/*
 * Scans nearby Wi-Fi access points with SimpleWifi, lists those whose name contains A8_PRINTER_,
 * and joins the chosen one. formInit opens the Wi-Fi interface, shares it through
 * GLOBAL._WIRELESS._WAP_HAND, sorts access points by signal strength into _APS and fills the view,
 * keeping each row's position in _APS in a hidden column. btnNext_Click connects to that access
 * point through ConnectToWifi, switches GLOBAL._UDP to AP mode and scans for the printer; if one
 * answers, the Wi-Fi change form opens with the first station entry selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NetConfig
{
    public partial class frmScnWap : Form
    {
        /// <summary>
        /// Replaced on each successful formInit; btnNext_Click checks NoWifiAvailable on it.
        /// </summary>
        private static SimpleWifi.Wifi _WIFI;
        /// <summary>
        /// Deferred LINQ query: each ToList or ToArray re-sorts the result of the one
        /// GetAccessPoints call, and the sort is stable, so positions match across calls as long as
        /// that result is unchanged.
        /// </summary>
        private IEnumerable<SimpleWifi.AccessPoint> _APS;

        private int _WAP_COUNT = 1;

        public frmScnWap()
        {
            InitializeComponent();

            System.Drawing.Color _blue = System.Drawing.Color.FromArgb(0, 134, 209);
            btnFrmExit.BackColor = _blue;
            btnNext.ForeColor = _blue;
        }


        /// <summary>
        /// Returns false for a null access point, when Connect threw (its message is shown), and
        /// when neither a Connect call with true as its second argument nor one with false
        /// succeeds.
        /// </summary>
        public static bool ConnectToWifi(SimpleWifi.AccessPoint ap, string password)
        {
            if (ap != null)
            {
                var authRequest = new SimpleWifi.AuthRequest(ap);
                authRequest.Password = password;

                try
                {
                    // The second attempt runs only if the first returns false; an exception from
                    // either goes to the catch.
                    if (!ap.Connect(authRequest, true) && !ap.Connect(authRequest, false))
                        return false;
                }
                catch (Exception e)
                {
                    GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit(e.Message, "");
                    GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog();
                    return false;
                }

                return true;
            }

            return false;
        }

        public void formInit()
        {
            btnNext.Enabled = false;
            btnPrev.Enabled = false;

            // Constructing Wifi can throw; the user is told and only Prev is re-enabled.
            try
            {
                _WIFI = new SimpleWifi.Wifi();
            }
            catch (Exception)
            {
                GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit("Wi-Fi interface is not detected.", "");
                GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog();
                btnPrev.Enabled = true;
                return;
            }

            // Here both buttons stay disabled; the form is hidden and the main form shown only
            // when the message box returns OK.
            if (_WIFI.NoWifiAvailable)
            {
                GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit("Wi-Fi interface is not detected.", "");
                if (GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog() == DialogResult.OK)
                {
                    this.Hide();
                    GLOBAL_FORM.FRM_MAIN.Show();
                }
                return;
            }

            GLOBAL._WIRELESS._WAP_HAND = _WIFI;

            _APS = _WIFI.GetAccessPoints().OrderByDescending(ap => ap.SignalStrength);

            _WAP_COUNT = 1;
            lsvWap.Items.Clear();

            // idx is the position in the sorted order, not the row number, since non-printer
            // access points are skipped.
            for (int idx = 0; idx < _APS.ToArray().Length; idx++)
            {
                bool add_check = false;
                var ap = _APS.ToList()[idx];

                if (ap.Name.Contains("A8_PRINTER_"))
                {
                    // A name already in the SSID column is skipped, so with two A8_PRINTER_1
                    // entries at 80% and 40% only the 80% one, seen first, is listed.
                    foreach (ListViewItem item in lsvWap.Items)
                        if (String.Compare(item.SubItems[1].Text, ap.Name) == 0)
                            add_check = true;

                    if (!add_check)
                    {
                        // Post-increment: the first row shows "1" and the counter then holds 2.
                        ListViewItem item = new ListViewItem((_WAP_COUNT++).ToString());

                        item.SubItems.Add(ap.Name);
                        item.SubItems.Add(ap.SignalStrength.ToString() + "%");
                        item.SubItems.Add(idx.ToString());

                        lsvWap.Items.Add(item);
                    }
                }
            }

            if (lsvWap.Items.Count < 1)
            {
                GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit("A8 printer is not detected.", "");
                GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog();

                btnNext.Enabled = false;
            }
            else
            {
                btnNext.Enabled = true;
            }

            btnPrev.Enabled = true;
        }

        public void FormDeinit()
        {

        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            btnNext.Enabled = false;
            btnPrev.Enabled = false;

            if (lsvWap.SelectedIndices.Count > 0)
            {
                // The hidden column gives the index into _APS chosen in formInit.
                int sel_idx = Convert.ToInt32(lsvWap.Items[lsvWap.FocusedItem.Index].SubItems[3].Text);

                if (!_WIFI.NoWifiAvailable)
                {
                    try
                    {
                        if (!ConnectToWifi(_APS.ToList()[sel_idx], "12345678"))
                        {
                            GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit("Not connected.", "");
                            GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog();
                        }
                        else
                        {
                            // The wait message stays up through the delay and the scan; each later
                            // path calls frmDeinit to remove it.
                            GLOBAL_FORM.FRM_MSG_BOX.frmInit("Wi-Fi AP.", "Wait..");
                            // AP mode is set and a delay runs through GLOBAL._DELAY before the AP
                            // scan request is sent.
                            GLOBAL._UDP.SetWapMode(true);
                            GLOBAL._DELAY._Run(3000);

                            // The station count is checked only when SendScanRequestAp returns
                            // true; the first station entry then becomes both the send target and
                            // the selected entry.
                            if (GLOBAL._UDP.SendScanRequestAp() && GLOBAL._UDP.GetStaScanCount() > 0)
                            {
                                var _sta_list = GLOBAL._UDP.GetStaScanList();
                                GLOBAL._UDP.SetSendClient(_sta_list[0]._END_POINT);
                                GLOBAL._WIRELESS._SEL_STA_ENTRY = _sta_list[0];

                                GLOBAL_FORM.FRM_MSG_BOX.frmDeinit();

                                Hide();
                                GLOBAL_FORM.FRM_CHG_WIF.frmInit();
                                GLOBAL_FORM.FRM_CHG_WIF.Show();

                                // Re-enabled here because the return skips the shared lines at the
                                // end.
                                btnNext.Enabled = true;
                                btnPrev.Enabled = true;
                                return;
                            }
                            else
                            {
                                GLOBAL_FORM.FRM_MSG_BOX.frmDeinit();
                                GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit("Not connected.", "");
                                GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catches errors from the connect, the scan or the list lookups; frmDeinit
                        // runs even if the wait message was never shown.
                        GLOBAL_FORM.FRM_MSG_BOX.frmDeinit();
                        GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit(ex.Message, "");
                        GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog();
                    }
                }
                else
                {
                    GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit("Not connected.", "");
                    GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog();
                }
            }

            btnNext.Enabled = true;
            btnPrev.Enabled = true;
        }

        /// <summary>
        /// The list is not cleared here; formInit clears it on the next visit.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            Hide();
            GLOBAL_FORM.FRM_MAIN.FormInit();
            GLOBAL_FORM.FRM_MAIN.Show();
        }

        private void _FormClosing(object sender, FormClosingEventArgs e)
        {
            // Same rule as the Ethernet search form: any close except Application.Exit ends the
            // application.
            if (e.CloseReason != CloseReason.ApplicationExitCall) Application.Exit();
        }
        /// <summary>
        /// Draws the borderless form's blue title bar, leaving the close button's 28 pixels at the
        /// right edge uncovered.
        /// </summary>
        private void frmScnWap_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Graphics graphicsObj;
            graphicsObj = this.CreateGraphics();

            System.Drawing.Brush b_blue = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 134, 209));
            System.Drawing.Brush b_white = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, 255, 255));

            System.Drawing.Font drawFont = new System.Drawing.Font("Microsoft Sans Serif", 10);

            graphicsObj.FillRectangle(b_blue, 0, 0, 352, 28);
            graphicsObj.DrawString("Search for A8 printer via Wi-Fi AP", drawFont, b_white, 8, 5);
            graphicsObj.Dispose(); b_blue.Dispose(); b_white.Dispose(); drawFont.Dispose();
        }
        private void btnFrmExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
    }
}
