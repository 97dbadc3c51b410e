/*
 * Lists the A8 printers found by a UDP scan and passes the chosen one to the next setup form.
 * formInit must run before the form is shown: it requests a scan, fills the list from either the
 * Ethernet or the station results depending on GLOBAL._CUR_IFCE, and stores each row's position in
 * the scan list in a hidden zero-width column. btnNext_Click reads that position back to pick the
 * entry, points GLOBAL._UDP at its endpoint and opens the Ethernet or the Wi-Fi settings form,
 * while Prev returns to the main form.
 */
using System;
using System.Windows.Forms;

namespace NetConfig
{
    public partial class frmScnSck : Form
    {
        /// <summary>
        /// Next row number to display; it starts at 1, so the hidden list position stored with each
        /// row is one less.
        /// </summary>
        private int _CLIENT_COUNT = 1;

        public frmScnSck()
        {
            InitializeComponent();

            // Same blue as the title bar drawn in frmScnSck_Paint.
            System.Drawing.Color _blue = System.Drawing.Color.FromArgb(0, 134, 209);
            btnFrmExit.BackColor = _blue;
            btnNext.ForeColor = _blue;
        }

        public void formInit()
        {
            // Both buttons stay disabled while the scan request runs and the list is rebuilt.
            btnNext.Enabled = false;
            btnPrev.Enabled = false;
            GLOBAL._UDP.SendScanRequest();

            // Reset so numbering restarts at 1 on every call, for example when the user comes back
            // to this form.
            _CLIENT_COUNT = 1;
            lsvSck.Items.Clear();

            // ETH_IFCE reads the Ethernet results; any other interface value reads the station
            // results.
            if (GLOBAL._CUR_IFCE == GLOBAL.E_IFCES.ETH_IFCE)
            {
                if (GLOBAL._UDP.GetEthScanCount() > 0)
                {
                    foreach (CEthernet._ETH_ENTRY_T eth_entry in GLOBAL._UDP.GetEthScanList())
                    {
                        ListViewItem item = new ListViewItem(_CLIENT_COUNT.ToString());

                        string ip = string.Format("{0} ({1})", eth_entry._END_POINT.Address.ToString(), eth_entry._MAC);
                        item.SubItems.Add(ip);

                        // The hidden column holds the zero-based scan list position: the third
                        // entry shows No "3" and stores "2", which btnNext_Click uses as its
                        // index.
                        item.SubItems.Add((_CLIENT_COUNT - 1).ToString());
                        lsvSck.Items.Add(item);
                        _CLIENT_COUNT++;
                    }
                }
            }
            else
            {
                if (GLOBAL._UDP.GetStaScanCount() > 0)
                {
                    foreach (CWireless._STA_ENTRY_T sta_entry in GLOBAL._UDP.GetStaScanList())
                    {
                        ListViewItem item = new ListViewItem(_CLIENT_COUNT.ToString());

                        string ip = string.Format("{0} ({1})", sta_entry._END_POINT.Address.ToString(), sta_entry._MAC);
                        item.SubItems.Add(ip);

                        item.SubItems.Add((_CLIENT_COUNT - 1).ToString());
                        lsvSck.Items.Add(item);
                        _CLIENT_COUNT++;
                    }
                }
            }

            // With no printers the user is told and Next stays disabled, but Prev is still enabled
            // below so they can go back.
            if (lsvSck.Items.Count < 1)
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

        /// <summary>
        /// With no selected row nothing but the disable and re-enable happens; after switching
        /// forms the buttons are re-enabled so they work if this form is shown again.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            btnNext.Enabled = false;
            btnPrev.Enabled = false;

            if (lsvSck.SelectedIndices.Count > 0)
            {
                // The index comes from the focused row's hidden column and matches an entry only
                // while the scan list keeps the order it had when formInit filled the view.
                int sel_idx = Convert.ToInt32(lsvSck.Items[lsvSck.FocusedItem.Index].SubItems[2].Text);

                if (GLOBAL._CUR_IFCE == GLOBAL.E_IFCES.ETH_IFCE)
                {
                    var _eth_list = GLOBAL._UDP.GetEthScanList();
                    GLOBAL._ETHERNET._SEL_ETH_ENTRY = _eth_list[sel_idx];
                    // Later UDP sends go to the chosen printer's endpoint.
                    GLOBAL._UDP.SetSendClient(GLOBAL._ETHERNET._SEL_ETH_ENTRY._END_POINT);

                    Hide();
                    GLOBAL_FORM.FRM_SET_ETH.frmInit();
                    GLOBAL_FORM.FRM_SET_ETH.Show();
                }
                else
                {
                    var _sta_list = GLOBAL._UDP.GetStaScanList();
                    GLOBAL._WIRELESS._SEL_STA_ENTRY = _sta_list[sel_idx];
                    GLOBAL._UDP.SetSendClient(GLOBAL._WIRELESS._SEL_STA_ENTRY._END_POINT);

                    Hide();
                    GLOBAL_FORM.FRM_CHG_WIF.frmInit();
                    GLOBAL_FORM.FRM_CHG_WIF.Show();
                }
            }

            btnNext.Enabled = true;
            btnPrev.Enabled = true;
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            // The list is emptied before returning to the main form, whose FormInit runs before it
            // is shown.
            lsvSck.Items.Clear();

            Hide();
            GLOBAL_FORM.FRM_MAIN.FormInit();
            GLOBAL_FORM.FRM_MAIN.Show();
        }

        private void _FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close other than Application.Exit ends the whole application; the check keeps
            // the Exit call's own closing of this form from calling Exit again.
            if (e.CloseReason != CloseReason.ApplicationExitCall) Application.Exit();
        }

        private void btnFrmExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// The form has no border, so this draws its blue title bar, 352 pixels wide to leave the
        /// 28-pixel close button at x 352 uncovered, with the heading in white.
        /// </summary>
        private void frmScnSck_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Graphics graphicsObj;
            graphicsObj = this.CreateGraphics();

            System.Drawing.Brush b_blue = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 134, 209));
            System.Drawing.Brush b_white = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, 255, 255));

            System.Drawing.Font drawFont = new System.Drawing.Font("Microsoft Sans Serif", 10);

            graphicsObj.FillRectangle(b_blue, 0, 0, 352, 28);
            graphicsObj.DrawString("Search for A8 printer via ethernet and Wi-Fi", drawFont, b_white, 8, 5);
            graphicsObj.Dispose(); b_blue.Dispose(); b_white.Dispose(); drawFont.Dispose();
        }
    }
}
