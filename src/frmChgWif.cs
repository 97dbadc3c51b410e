/*
 * Lets the user move the device to another wireless interface once frmMain has set the current one
 * in GLOBAL._CUR_IFCE. frmInit sets up the controls from the current interface and the device's
 * Bluetooth report. The radio buttons write the target into GLOBAL._NEW_IFCE. btnNext_Click then
 * sends the change request over the UDP link or the Bluetooth link, depending on the current
 * interface, or passes Wi-Fi Station on to FRM_SET_SCK. Prev and closing both release the
 * Bluetooth link when it is the current interface.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NetConfig
{
    public partial class frmChgWif : Form
    {
        public frmChgWif()
        {
            // The same blue as the title bar drawn in frmChgWif_Paint, so the exit button, which
            // sits over the bar's right end, blends into it.
            Color BACK = Color.FromArgb(0, 134, 209);

            InitializeComponent();

            btnFrmExit.BackColor = BACK;
            btnNext.ForeColor = BACK;
        }

        /// <summary>
        /// Resets the page each time it is used: all radios are enabled and the dual-mode checkbox
        /// is cleared and disabled, then adjusted for the current interface. Only a current Wi-Fi
        /// AP disables its own radio. For Bluetooth the radio stays enabled, and only its label and
        /// the checkbox change. Next and Prev are re-enabled at the end on every path.
        /// </summary>
        public void frmInit()
        {
            rdoWap.Enabled = true;
            rdoWst.Enabled = true;
            rdoBtm.Enabled = true;
            chkBTDual.Checked = false;
            chkBTDual.Enabled = false;
            chkBTDual.Visible = true;
            btnNext.Enabled = false;
            btnPrev.Enabled = false;
            // Wi-Fi Station, Ethernet or any other value leaves every radio enabled and the
            // checkbox visible.
            switch (GLOBAL._CUR_IFCE)
            {
                case GLOBAL.E_IFCES.WAP_IFCE: rdoWap.Enabled = false; break;
                case GLOBAL.E_IFCES.BTM_IFCE:
                    {
                        // A device report of BTD_IFCE labels the radio "Bluetooth + BLE". In both
                        // cases the checkbox is hidden, and the Bluetooth-link branch of
                        // btnNext_Click reads _RSP_CUR_DEVICE instead of the checkbox.
                        if (GLOBAL._COM_BTM._RSP_CUR_DEVICE == (uint)GLOBAL.E_DIFCES.BTD_IFCE)
                        {
                            rdoBtm.Text = "Bluetooth + BLE";
                            chkBTDual.Visible = false;
                        }
                        else
                        {
                            rdoBtm.Text = "Bluetooth";
                            chkBTDual.Visible = false;
                        }
                        break;
                    }
            }
            btnNext.Enabled = true;
            btnPrev.Enabled = true;
        }


        /// <summary>
        /// Carries out the change chosen in GLOBAL._NEW_IFCE. Both buttons are disabled while the
        /// request runs. Each outcome dismisses the Wait box before showing its own dialog.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            GLOBAL_FORM.FRM_MSG_BOX.frmInit("Device change", "Wait..");
            btnNext.Enabled = false;
            btnPrev.Enabled = false;

            switch (GLOBAL._NEW_IFCE)
            {
                case GLOBAL.E_IFCES.WAP_IFCE:
                    {
                        // Any current interface other than Bluetooth sends over the UDP link, and
                        // a current Bluetooth interface sends the same request over the Bluetooth
                        // link. Both carry the WLAN device code and the MAC of the selected
                        // station entry.
                        if (GLOBAL._CUR_IFCE != GLOBAL.E_IFCES.BTM_IFCE)
                        {
                            GLOBAL._UDP.ReqChgSend((int)GLOBAL.E_DVCS.WLAN_DVC, GLOBAL._WIRELESS._SEL_STA_ENTRY._MAC);
                            // The outcome is read right after the request. On success, OK exits
                            // the application, because the dialog asks for a printer restart. On
                            // failure, OK re-enables only Prev and returns, so Next stays
                            // disabled.
                            if (GLOBAL._UDP.GetChgComplete())
                            {
                                GLOBAL_FORM.FRM_MSG_BOX.frmDeinit();
                                GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit("Device change is completed!", "Please restart the printer.");
                                if (GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog() == DialogResult.OK)
                                {
                                    Application.Exit();
                                }
                            }
                            else
                            {
                                GLOBAL_FORM.FRM_MSG_BOX.frmDeinit();
                                GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit("Device change is not completed!", "");
                                // If the dialog closes with any result other than OK, control
                                // falls through to the end, where both buttons are re-enabled.
                                if (GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog() == DialogResult.OK)
                                {
                                    btnPrev.Enabled = true;
                                    return;
                                }
                            }
                        }
                        else
                        {
                            GLOBAL._COM_BTM.ReqChgSend((int)GLOBAL.E_DVCS.WLAN_DVC, GLOBAL._WIRELESS._SEL_STA_ENTRY._MAC);
                            if (GLOBAL._COM_BTM.GetChgComplete())
                            {
                                GLOBAL_FORM.FRM_MSG_BOX.frmDeinit();
                                GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit("Device change is completed!", "Please restart the printer.");
                                if (GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog() == DialogResult.OK)
                                {
                                    Application.Exit();
                                }
                            }
                            else
                            {
                                GLOBAL_FORM.FRM_MSG_BOX.frmDeinit();
                                GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit("Device change is not completed!", "");
                                if (GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog() == DialogResult.OK)
                                {
                                    btnPrev.Enabled = true;
                                    return;
                                }
                            }
                        }
                        break;
                    }
                // Wi-Fi Station sends no request here: this form hides and FRM_SET_SCK takes over,
                // with its frmInit run before Show.
                case GLOBAL.E_IFCES.WST_IFCE:
                    {
                        GLOBAL_FORM.FRM_MSG_BOX.frmDeinit();
                        Hide();
                        GLOBAL_FORM.FRM_SET_SCK.frmInit();
                        GLOBAL_FORM.FRM_SET_SCK.Show();
                        break;
                    }
                case GLOBAL.E_IFCES.BTM_IFCE:
                    {
                        // The UDP link is used unless the current interface is Bluetooth or
                        // ERR_IFCE, and both of those take the Bluetooth-link branch below. Over
                        // UDP the checkbox picks the code: checked sends BTD_IFCE, unchecked sends
                        // BTC_IFCE. These are E_DIFCES codes, where the Wi-Fi AP case sends an
                        // E_DVCS one.
                        if (GLOBAL._CUR_IFCE != GLOBAL.E_IFCES.BTM_IFCE && GLOBAL._CUR_IFCE != GLOBAL.E_IFCES.ERR_IFCE)
                        {
                            if (chkBTDual.Checked)
                            {
                                GLOBAL._UDP.ReqChgSend((int)GLOBAL.E_DIFCES.BTD_IFCE, GLOBAL._WIRELESS._SEL_STA_ENTRY._MAC);
                            }
                            else
                            {
                                GLOBAL._UDP.ReqChgSend((int)GLOBAL.E_DIFCES.BTC_IFCE, GLOBAL._WIRELESS._SEL_STA_ENTRY._MAC);
                            }

                            // Success and failure are handled exactly as in the Wi-Fi AP case.
                            if (GLOBAL._UDP.GetChgComplete())
                            {
                                GLOBAL_FORM.FRM_MSG_BOX.frmDeinit();
                                GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit("Device change is completed!", "Please restart the printer.");
                                if (GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog() == DialogResult.OK)
                                {
                                    Application.Exit();
                                }
                            }
                            else
                            {
                                GLOBAL_FORM.FRM_MSG_BOX.frmDeinit();
                                GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit("Device change is not completed!", "");
                                if (GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog() == DialogResult.OK)
                                {
                                    btnPrev.Enabled = true;
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // Over the Bluetooth link the mode follows the device's report
                            // instead: BTD_IFCE sends BTD_IFCE, anything else sends BTC_IFCE.
                            if (GLOBAL._COM_BTM._RSP_CUR_DEVICE == (uint)GLOBAL.E_DIFCES.BTD_IFCE)
                            {
                                GLOBAL._COM_BTM.ReqChgSend((int)GLOBAL.E_DIFCES.BTD_IFCE, GLOBAL._WIRELESS._SEL_STA_ENTRY._MAC);
                            }
                            else
                            {
                                GLOBAL._COM_BTM.ReqChgSend((int)GLOBAL.E_DIFCES.BTC_IFCE, GLOBAL._WIRELESS._SEL_STA_ENTRY._MAC);
                            }

                            if (GLOBAL._COM_BTM.GetChgComplete())
                            {
                                GLOBAL_FORM.FRM_MSG_BOX.frmDeinit();
                                GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit("Device change is completed!", "Please restart the printer.");
                                if (GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog() == DialogResult.OK)
                                {
                                    Application.Exit();
                                }
                            }
                            else
                            {
                                GLOBAL_FORM.FRM_MSG_BOX.frmDeinit();
                                GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit("Device change is not completed!", "");
                                if (GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog() == DialogResult.OK)
                                {
                                    btnPrev.Enabled = true;
                                    return;
                                }
                            }
                        }
                        break;
                    }
            }
            // Reached after the Wi-Fi Station hand-off, after a result dialog closed with anything
            // but OK, or when _NEW_IFCE matches no case.
            btnNext.Enabled = true;
            btnPrev.Enabled = true;
        }
        /// <summary>
        /// Returns to frmMain. When Bluetooth is the current interface, its link is released with
        /// Deinit first. The main form's FormInit then disconnects the wireless link and turns off
        /// WAP mode before the form is shown again.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            switch (GLOBAL._CUR_IFCE)
            {
                case GLOBAL.E_IFCES.BTM_IFCE: { GLOBAL._COM_BTM.Deinit(); break; }
                case GLOBAL.E_IFCES.WAP_IFCE: { break; }
                case GLOBAL.E_IFCES.WST_IFCE: { break; }
            }

            Hide();
            GLOBAL_FORM.FRM_MAIN.FormInit();
            GLOBAL_FORM.FRM_MAIN.Show();
        }

        /// <summary>
        /// Runs for both the radio being unchecked and the one being checked, but it reads the
        /// resulting checked state, so both calls write the same value. The dual-mode checkbox is
        /// enabled only while Bluetooth is the target.
        /// </summary>
        private void _IFCE_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoWap.Checked)
            {
                GLOBAL._NEW_IFCE = GLOBAL.E_IFCES.WAP_IFCE;
                chkBTDual.Enabled = false;
            }
            else if (rdoWst.Checked)
            {
                GLOBAL._NEW_IFCE = GLOBAL.E_IFCES.WST_IFCE;
                chkBTDual.Enabled = false;
            }
            else if (rdoBtm.Checked)
            {
                GLOBAL._NEW_IFCE = GLOBAL.E_IFCES.BTM_IFCE;
                chkBTDual.Enabled = true;
            }
        }

        /// <summary>
        /// Closing this window ends the application, after the Bluetooth link is released when it
        /// is current. The CloseReason check stops a second Application.Exit when the close was
        /// itself started by Application.Exit, as the exit button and the success dialogs do.
        /// </summary>
        private void _FormClosing(object sender, FormClosingEventArgs e)
        {
            switch (GLOBAL._CUR_IFCE)
            {
                case GLOBAL.E_IFCES.BTM_IFCE: { GLOBAL._COM_BTM.Deinit(); break; }
                case GLOBAL.E_IFCES.WAP_IFCE: { break; }
                case GLOBAL.E_IFCES.WST_IFCE: { break; }
            }
            if (e.CloseReason != CloseReason.ApplicationExitCall) Application.Exit();
        }

        /// <summary>
        /// Draws the title bar and heading by hand, since the form has no border. It draws through
        /// CreateGraphics rather than e.Graphics, and the graphics object and every brush and font
        /// are disposed at the end of each paint.
        /// </summary>
        private void frmChgWif_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Graphics formGraphics;
            formGraphics = this.CreateGraphics();

            System.Drawing.Brush THE_BLUE_BRUSH = new System.Drawing.SolidBrush(Color.FromArgb(0, 134, 209));
            System.Drawing.Brush THE_WHITE_BRUSH = new System.Drawing.SolidBrush(Color.FromArgb(255, 255, 255));
            System.Drawing.Font THE_SERIF_BFONT = new Font("Microsoft Sans Serif", 10, FontStyle.Regular);
            System.Drawing.Brush THE_BLACK_BRUSH = new System.Drawing.SolidBrush(Color.FromArgb(0, 0, 0));
            System.Drawing.Font TITLE_FONT = new Font("Microsoft Sans Serif", 13, FontStyle.Regular);

            // A width of 352 leaves the last 28 pixels of the 380-pixel client width for
            // btnFrmExit, which sits at x 352.
            formGraphics.FillRectangle(THE_BLUE_BRUSH, 0, 0, 352, 28);
            formGraphics.DrawString("A8 Change the wireless interface", THE_SERIF_BFONT, THE_WHITE_BRUSH, 8f, 5f);

            formGraphics.DrawString("Select Inteface", TITLE_FONT, THE_BLACK_BRUSH, 20f, 46f);
            formGraphics.Dispose(); THE_BLUE_BRUSH.Dispose(); THE_WHITE_BRUSH.Dispose(); THE_SERIF_BFONT.Dispose(); THE_BLACK_BRUSH.Dispose(); TITLE_FONT.Dispose();
        }

        /// <summary>
        /// Ends the application. _FormClosing then sees ApplicationExitCall and only does the
        /// Bluetooth teardown.
        /// </summary>
        private void btnFrmExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
    }
}
