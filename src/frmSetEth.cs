/*
 * Shows the Ethernet settings of the entry in GLOBAL._ETHERNET._SEL_ETH_ENTRY and sends edited
 * values back through GLOBAL._UDP. frmInit must fill the controls before the form is shown,
 * because the Load handler does nothing. Next builds the request from the controls, sends it and
 * reports the result in the shared message boxes. Prev hides this form and returns to the main
 * form. Any other way of closing ends the application. The DHCP check box turns the manual IP
 * fields on and off, and Paint draws a blue title strip.
 */
using System;
using System.Drawing;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace NetConfig
{
    public partial class frmSetEth : Form
    {
        public frmSetEth()
        {
            InitializeComponent();
            // This blue is also used for the title strip in frmSetEth_Paint, so the two should
            // match.
            Color color = System.Drawing.Color.FromArgb(0, 134, 209);
            btnFrmExit.BackColor = color;
            btnNext.ForeColor = color;
    
        }

        /// <summary>
        /// Setting chkDhcp.Checked raises CheckedChanged only when the value changes, so the IP
        /// fields' enabled state is also set explicitly at the end.
        /// </summary>
        public void frmInit()
        {
            chkDhcp.Checked = GLOBAL._ETHERNET._SEL_ETH_ENTRY._DHCP;
            this.ipaIp.Text = GLOBAL._ETHERNET._SEL_ETH_ENTRY._IP;
            this.ipaGw.Text = GLOBAL._ETHERNET._SEL_ETH_ENTRY._GW;
            this.ipaNm.Text = GLOBAL._ETHERNET._SEL_ETH_ENTRY._NM;
            txtMAC.Text = GLOBAL._ETHERNET._SEL_ETH_ENTRY._MAC;
            txtPort.Text = GLOBAL._ETHERNET._SEL_ETH_ENTRY._PORT;
            txtActive.Text = GLOBAL._ETHERNET._SEL_ETH_ENTRY._IN_ACTIVE;

            // The MAC cannot be edited, but its text is still sent through SetMAC in
            // btnNext_Click.
            txtMAC.Enabled = false;

            if (chkDhcp.Checked)
            {
                Manual_Disable();
            }
            else
            {
                Manual_Enable();
            }
        }

        private void frmSetEth_Load(object sender, EventArgs e)
        {
            
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            bool bSetCompleteOK = false;
            btnNext.Enabled = false;
            btnPrev.Enabled = false;
            // The wait box opened here is closed with frmDeinit on both the success and the
            // failure path below.
            GLOBAL_FORM.FRM_MSG_BOX.frmInit("Settings", "Wait....");

            // The request is cleared first, then every field is set before it is sent. The IP
            // fields are sent even when DHCP is checked. A port or time that is no number is not
            // sent, and the setting is not complete.
            ushort iPort, iActive;
            GLOBAL._ETHERNET.ReqSetClear();
            GLOBAL._ETHERNET.SetDHCP(chkDhcp.Checked);
            GLOBAL._ETHERNET.SetIp(ipaIp.Text);
            GLOBAL._ETHERNET.SetGw(ipaGw.Text);
            GLOBAL._ETHERNET.SetNm(ipaNm.Text);
            if (UInt16.TryParse(txtPort.Text, out iPort) && UInt16.TryParse(txtActive.Text, out iActive))
            {
                GLOBAL._ETHERNET.Port(iPort);
                GLOBAL._ETHERNET.InActive(iActive);
                GLOBAL._ETHERNET.SetMAC(txtMAC.Text);

                // Right after the send, GetEthSetComplete is read, and only a true result marks
                // the setting as complete.
                GLOBAL._UDP.ReqEthSetSend();

                if (GLOBAL._UDP.GetEthSetComplete())
                {
                    bSetCompleteOK = true;
                }
            }


            if (bSetCompleteOK )
            {
                GLOBAL_FORM.FRM_MSG_BOX.frmDeinit();
                GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit("Setting is complete!", "Please restart the printer.");

                // Only OK ends the application. Any other result falls through, so the buttons are
                // enabled again and this form stays open.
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
        /// The form is hidden, not closed, so _FormClosing does not run and the application keeps
        /// going.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            this.Hide();
            GLOBAL_FORM.FRM_MAIN.FormInit();
            GLOBAL_FORM.FRM_MAIN.Show();
        }

        private void txtPort_TextChanged(object sender, EventArgs e)
        {
            if (Regex.IsMatch(txtPort.Text, "[^0-9.,]"))
            {
                txtPort.Text = "9100";
            }

            // Setting Text here raises TextChanged again. The reset value "9100" passes both
            // checks, so the second pass changes nothing. TryParse leaves an empty field, or one
            // with '.' or ',', unchanged.
            int port;
            if (Int32.TryParse(txtPort.Text, out port) && port > 32767)
            {
                txtPort.Text = "9100";
            }
        }

        /// <summary>
        /// Unlike the port check, this one parses as ushort, so only 32768 to 65535 are reset. For
        /// example, "40000" becomes "0", but "70000" fails to parse and stays, and btnNext_Click
        /// then refuses to send.
        /// </summary>
        private void txtActive_TextChanged(object sender, EventArgs e)
        {
            if (Regex.IsMatch(txtActive.Text, "[^0-9.,]"))
            {
                txtActive.Text = "0";
            }

            ushort activeTime;
            if (UInt16.TryParse(txtActive.Text, out activeTime) && activeTime > 32767)
            {
                txtActive.Text = "0";
            }
        }

        /// <summary>
        /// A close that does not come from Application.Exit, such as from the system menu, calls
        /// Application.Exit. That call closes the forms again with reason ApplicationExitCall, and
        /// this check stops a second call.
        /// </summary>
        private void _FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.ApplicationExitCall) Application.Exit();
        }

        private void Manual_Enable()
        {
            lblManual.Enabled = true;
            ipaIp.Enabled = true;
            ipaGw.Enabled = true;
            ipaNm.Enabled = true;
        }

        private void Manual_Disable()
        {
            lblManual.Enabled = false;
            ipaIp.Enabled = false;
            ipaGw.Enabled = false;
            ipaNm.Enabled = false;
        }

        private void chkDHCP_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDhcp.Checked)
            {
                Manual_Disable();
            }
            else
            {
                Manual_Enable();
            }
        }

        /// <summary>
        /// The strip is 242 wide and ends where btnFrmExit starts. Together with the 28-wide
        /// button, it spans the 270-pixel client width.
        /// </summary>
        private void frmSetEth_Paint(object sender, PaintEventArgs e)
        {
            Graphics g;
            Brush brush, brushText;
            Font fontText;

            brush = new SolidBrush(System.Drawing.Color.FromArgb(0, 134, 209));
            brushText = new SolidBrush(System.Drawing.Color.FromArgb(255, 255, 255));
            fontText = new Font("Microsoft Sans Serif", 10, FontStyle.Regular);

            g = this.CreateGraphics();
            g.FillRectangle(brush, 0, 0, 242, 28);

            g.DrawString("A8 Printer Ethernet Settings", fontText, brushText, 8, 5);
            g.Dispose(); brush.Dispose(); brushText.Dispose(); fontText.Dispose();
        }

        private void btnFrmExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
    }
}
