/*
 * Edits the Wi-Fi station settings held in GLOBAL._WIRELESS._SEL_STA_ENTRY (SSID, password and an
 * optional static IP setup) and sends them over the current interface. frmInit loads the fields
 * from that entry and sets which IP controls are enabled, and the Static checkbox toggles those
 * controls through RunStaticOn and RunStaticOff. btnNext_Click copies the fields into
 * GLOBAL._WIRELESS and then sends them through _COM_BTM or _UDP. Prev returns to the main form.
 * Closing the form any way other than Application.Exit ends the application.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace NetConfig
{
    public partial class frmSetSck : Form
    {
        public frmSetSck()
        {
            InitializeComponent();

            // The same blue as the title strip drawn in frmSetSck_Paint and the exit button beside
            // it.
            Color clr = Color.FromArgb(0, 134, 209);

            btnFrmExit.BackColor = clr;
            btnNext.ForeColor = clr;
        }

        /// <summary>
        /// Call before showing the form. It starts from the "static off" state so the IP controls
        /// begin disabled.
        /// </summary>
        public void frmInit()
        {
            RunStaticOff();
            // ETH_IFCE matches no case. The Static check at the end of this method sets the final
            // enable state either way.
            switch (GLOBAL._CUR_IFCE)
            {
                // WST
                case GLOBAL.E_IFCES.BTM_IFCE: RunWstOn(); break;
                case GLOBAL.E_IFCES.WAP_IFCE: RunWstOn(); break;
                case GLOBAL.E_IFCES.WST_IFCE: RunWstOn(); break;
            }
            txtSsid.Text = GLOBAL._WIRELESS._SEL_STA_ENTRY._SSID;
            txtPass.Text = GLOBAL._WIRELESS._SEL_STA_ENTRY._PASS;
            // Assigning Checked raises CheckedChanged only when the value differs, and that
            // handler already runs RunStaticOn or RunStaticOff.
            chkStatic.Checked = GLOBAL._WIRELESS._SEL_STA_ENTRY._STATIC;
            ipaIp.Text = GLOBAL._WIRELESS._SEL_STA_ENTRY._IP;
            ipaGw.Text = GLOBAL._WIRELESS._SEL_STA_ENTRY._GW;
            ipaNm.Text = GLOBAL._WIRELESS._SEL_STA_ENTRY._NM;
            ipaDns1.Text = GLOBAL._WIRELESS._SEL_STA_ENTRY._DNS_A;
            ipaDns2.Text = GLOBAL._WIRELESS._SEL_STA_ENTRY._DNS_B;
            txtMAC.Text = GLOBAL._WIRELESS._SEL_STA_ENTRY._MAC;

            // The final state of the IP controls depends only on the stored Static flag and
            // overrides whatever the switch enabled.
            if (chkStatic.Checked) { RunStaticOn(); }
            else { RunStaticOff(); }
        }

        private void RunWstOn()
        {
            lblManual.Enabled = true;
            ipaIp.Enabled = true;
            ipaGw.Enabled = true;
            ipaNm.Enabled = true;
            ipaDns1.Enabled = true;
            ipaDns2.Enabled = true;
        }
        private void RunWstOff()
        {
            lblManual.Enabled = false;
            ipaIp.Enabled = false;
            ipaGw.Enabled = false;
            ipaNm.Enabled = false;
            ipaDns1.Enabled = false;
            ipaDns2.Enabled = false;
        }

        /// <summary>
        /// When Checked is already true, setting it raises no CheckedChanged, so calling this from
        /// chkStatic_CheckedChanged does not recurse.
        /// </summary>
        private void RunStaticOn()
        {
            chkStatic.Checked = true;
            RunWstOn();
        }
        private void RunStaticOff()
        {
            chkStatic.Checked = false;
            RunWstOff();
        }

        /// <summary>
        /// Next and Prev stay disabled until every return path re-enables them, so a second click
        /// cannot start another send.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            bool isSetSuccessComplete = false;
            GLOBAL_FORM.FRM_MSG_BOX.frmInit("Settings", "Wait....");
            btnNext.Enabled = false;
            btnPrev.Enabled = false;

            // Clears the pending set request before the setters below fill it.
            GLOBAL._WIRELESS.ReqSetClear();
            // For Ethernet the wait box is closed and the main form shown; nothing is sent.
            if (GLOBAL._CUR_IFCE == GLOBAL.E_IFCES.ETH_IFCE)
            {
                GLOBAL_FORM.FRM_MSG_BOX.frmDeinit();

                Hide();

                GLOBAL_FORM.FRM_MAIN.FormInit();
                GLOBAL_FORM.FRM_MAIN.Show();
                btnNext.Enabled = true;
                btnPrev.Enabled = true;
                return;
            }
            else if ((txtSsid.Text.Length > 2) && (txtPass.Text.Length > 7))
            {   // PRE CHECK
                GLOBAL._WIRELESS.SetSsid(txtSsid.Text);
                GLOBAL._WIRELESS.SetPass(txtPass.Text);
                GLOBAL._WIRELESS.SetStatic(chkStatic.Checked);
                GLOBAL._WIRELESS.SetIp(ipaIp.Text);
                GLOBAL._WIRELESS.SetGw(ipaGw.Text);
                GLOBAL._WIRELESS.SetNm(ipaNm.Text);
                GLOBAL._WIRELESS.SetDnsA(ipaDns1.Text);
                GLOBAL._WIRELESS.SetDnsB(ipaDns2.Text);
                GLOBAL._WIRELESS.SetMac(txtMAC.Text);
            }
            else
            {
                GLOBAL_FORM.FRM_MSG_BOX.frmDeinit();
                GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit("SSID / PASS length is short.", "");
                GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog();
                btnNext.Enabled = true;
                btnPrev.Enabled = true;
                return;
            }

            // The change request is sent only after GetSetComplete reports success, and success
            // needs both steps.
            if (GLOBAL._CUR_IFCE == GLOBAL.E_IFCES.BTM_IFCE)
            {
                GLOBAL._COM_BTM.ReqSetSend();
                if (GLOBAL._COM_BTM.GetSetComplete() == true)
                {
                    GLOBAL._COM_BTM.ReqChgSend(GLOBAL.WST_MODE._ST, txtMAC.Text);
                    if (GLOBAL._COM_BTM.GetChgComplete() == true)
                    {
                        isSetSuccessComplete = true;
                    }
                }
            }
            else
            {
                // Ethernet returned earlier, so this covers the other interfaces. WAP also needs a
                // change request, while for the remaining interfaces the station set completing is
                // enough.
                GLOBAL._UDP.ReqStaSetSend();
                if (GLOBAL._UDP.GetStaSetComplete() == true)
                {
                    if (GLOBAL._CUR_IFCE == GLOBAL.E_IFCES.WAP_IFCE)
                    {
                        GLOBAL._UDP.ReqChgSend(GLOBAL.WST_MODE._ST, txtMAC.Text);
                        if (GLOBAL._UDP.GetChgComplete() == true)
                        {
                            isSetSuccessComplete = true;
                        }
                    }
                    else  // WST_IFCE
                    {
                        isSetSuccessComplete = true;
                    }
                }
            }

            if (isSetSuccessComplete == true)
            {
                GLOBAL_FORM.FRM_MSG_BOX.frmDeinit();
                GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit("Setting is complete!", "Please restart the printer.");
                // Only OK ends the application; any other result leaves this form open with its
                // buttons re-enabled.
                if (GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog() == DialogResult.OK)
                {
                    Application.Exit();
                }
            }
            else
            {
                GLOBAL_FORM.FRM_MSG_BOX.frmDeinit();
                GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit("Setting is not complete!", "");
                GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog();
            }

            btnNext.Enabled = true;
            btnPrev.Enabled = true;
        }

        /// <summary>
        /// Returns to the main form without storing any field values.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            Hide();

            GLOBAL_FORM.FRM_MAIN.FormInit();
            GLOBAL_FORM.FRM_MAIN.Show();
        }

        private void _FormClosing(object sender, FormClosingEventArgs e)
        {
            // Skips Exit when the close was itself caused by Application.Exit; any other close
            // ends the whole application.
            if (e.CloseReason != CloseReason.ApplicationExitCall) Application.Exit();
        }
        private void chkStatic_CheckedChanged(object sender, EventArgs e)
        {
            if (chkStatic.Checked) { RunStaticOn(); }
            else { RunStaticOff(); }
        }

        private void btnFrmExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Draws the blue title strip and caption on every paint and disposes the graphics, brushes
        /// and font each time.
        /// </summary>
        private void frmSetSck_Paint(object sender, PaintEventArgs e)
        {
            Graphics draw = CreateGraphics();

            Brush border = new SolidBrush(Color.FromArgb(0, 134, 209));
            Brush round = new SolidBrush(Color.FromArgb(255, 255, 255));

            Font font1 = new Font("Microsoft Sans Serif", 10, FontStyle.Regular);

            // A width of 242 stops where btnFrmExit starts (x 242, width 28), so the strip and the
            // blue button together span the 270-pixel client width.
            draw.FillRectangle(border, 0, 0, 242, 28); // FULL
            draw.DrawString("A8 Printer Wi-Fi Station Settings", font1, round, 8, 5);
            draw.Dispose(); border.Dispose(); round.Dispose(); font1.Dispose();
        }
    }
}
