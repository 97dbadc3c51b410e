/*
 * First page of the tool. It makes sure the firewall allows the tool's UDP traffic and records
 * which interface the device is currently reached through. The constructor checks or creates the
 * firewall rules, the radio buttons write GLOBAL._CUR_IFCE, and Next opens the scan form for that
 * interface. frmChgWif reads _CUR_IFCE later, and its Prev button calls FormInit before this form
 * is shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NetConfig
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Ensures that inbound and outbound Windows Firewall rules exist for UDP local ports
        /// 32320-32321, and returns false if any firewall call throws. A rule counts as present
        /// when its name merely contains NETCFG_IN or NETCFG_OUT. So a rule named NETCFG_IN2, for
        /// example, also passes the check, and no new rule is added.
        /// </summary>
        private bool CheckFWRule()
        {
            try
            {
                bool _IN = false;
                bool _OUT = false;
                NetFwTypeLib.INetFwPolicy2 aFirewall;

                aFirewall = (NetFwTypeLib.INetFwPolicy2)Microsoft.VisualBasic.Interaction.CreateObject("HNetCfg.FwPolicy2");

                foreach (NetFwTypeLib.INetFwRule aRule in aFirewall.Rules)
                {
                    if (aRule.Name.IndexOf("NETCFG_IN") != -1)
                    { _IN = true; }
                    if (aRule.Name.IndexOf("NETCFG_OUT") != -1)
                    { _OUT = true; }
                }
                // The two rules differ only in name and direction. Each is added only when
                // missing, so repeated starts do not create duplicates.
                if (!_IN)
                {
                    NetFwTypeLib.INetFwRule aRule = (NetFwTypeLib.INetFwRule)Microsoft.VisualBasic.Interaction.CreateObject("HNetCfg.FWRule");
                    aRule.Name = "NETCFG_IN";
                    aRule.Protocol = (int)NetFwTypeLib.NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_UDP;
                    aRule.LocalPorts = "32320-32321";
                    aRule.Direction = NetFwTypeLib.NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN;
                    aRule.Enabled = true;
                    aRule.Action = NetFwTypeLib.NET_FW_ACTION_.NET_FW_ACTION_ALLOW;
                    aFirewall.Rules.Add(aRule);
                }
                if (!_OUT)
                {
                    NetFwTypeLib.INetFwRule aRule = (NetFwTypeLib.INetFwRule)Microsoft.VisualBasic.Interaction.CreateObject("HNetCfg.FWRule");
                    aRule.Name = "NETCFG_OUT";
                    aRule.Protocol = (int)NetFwTypeLib.NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_UDP;
                    aRule.LocalPorts = "32320-32321";
                    aRule.Direction = NetFwTypeLib.NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_OUT;
                    aRule.Enabled = true;
                    aRule.Action = NetFwTypeLib.NET_FW_ACTION_.NET_FW_ACTION_ALLOW;
                    aFirewall.Rules.Add(aRule);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }



        public frmMain()
        {
            Color BACK = Color.FromArgb(0, 134, 209);
            InitializeComponent();

            btnFrmExit.BackColor = BACK;
            btnNext.ForeColor = BACK;
            rdoWap.ForeColor = BACK;

            // A firewall failure shows a message and exits once it is closed with OK. Any other
            // result lets construction finish.
            if (!CheckFWRule())
            {
                GLOBAL_FORM.FRM_MSG_BOX.frmDeinit();
                GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit("Firewall rule setup failed.", "");
                if (GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog() == DialogResult.OK)
                {
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// Called by frmChgWif before this form is shown again. It drops the wireless connection
        /// and turns off WAP mode on the UDP link, so the next pass starts without them.
        /// </summary>
        public void FormInit()
        {
            GLOBAL._WIRELESS.Disconnect();
            GLOBAL._UDP.SetWapMode(false);
        }
        /// <summary>
        /// Opens the scan form for GLOBAL._CUR_IFCE. Wi-Fi Station and Ethernet share FRM_SCN_SCK,
        /// and a value matching no case leaves this form on screen. The Wi-Fi AP and Bluetooth
        /// forms are shown before their formInit runs, while the socket form is shown after.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            switch (GLOBAL._CUR_IFCE)
            {
                case GLOBAL.E_IFCES.WAP_IFCE:
                    {
                        Hide();
                        GLOBAL_FORM.FRM_SCN_WAP.Show();
                        GLOBAL_FORM.FRM_SCN_WAP.formInit();
                        break;
                    }
                case GLOBAL.E_IFCES.WST_IFCE:
                    {
                        Hide();
                        GLOBAL_FORM.FRM_SCN_SCK.formInit();
                        GLOBAL_FORM.FRM_SCN_SCK.Show();
                        break;
                    }
                case GLOBAL.E_IFCES.BTM_IFCE:
                    {
                        Hide();
                        GLOBAL_FORM.FRM_SCN_BTM.Show();
                        GLOBAL_FORM.FRM_SCN_BTM.formInit();
                        break;
                    }
                case GLOBAL.E_IFCES.ETH_IFCE:
                    {
                        Hide();
                        GLOBAL_FORM.FRM_SCN_SCK.formInit();
                        GLOBAL_FORM.FRM_SCN_SCK.Show();
                        break;
                    }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Reads the checked state rather than the sender, so the calls for the unchecked radio and
        /// for the checked radio write the same value. rdoWap is checked in InitializeComponent
        /// before this handler is attached, so that default does not write _CUR_IFCE.
        /// </summary>
        private void _IFCE_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoWap.Checked)
            {
                GLOBAL._CUR_IFCE = GLOBAL.E_IFCES.WAP_IFCE;
            }
            else if (rdoWst.Checked)
            {
                GLOBAL._CUR_IFCE = GLOBAL.E_IFCES.WST_IFCE;
            }
            else if (rdoBtm.Checked)
            {
                GLOBAL._CUR_IFCE = GLOBAL.E_IFCES.BTM_IFCE;
            }
            else if (rdoEth.Checked)
            {
                GLOBAL._CUR_IFCE = GLOBAL.E_IFCES.ETH_IFCE;
            }
        }

        private void frmMain_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Graphics formGraphics;
            formGraphics = this.CreateGraphics();

            System.Drawing.Brush THE_BLUE_BRUSH = new System.Drawing.SolidBrush(Color.FromArgb(0, 134, 209));
            System.Drawing.Brush THE_WHITE_BRUSH = new System.Drawing.SolidBrush(Color.FromArgb(255, 255, 255));
            System.Drawing.Font THE_SERIF_BFONT = new Font("Microsoft Sans Serif", 10, FontStyle.Regular);
            System.Drawing.Brush THE_BLACK_BRUSH = new System.Drawing.SolidBrush(Color.FromArgb(0, 0, 0));
            System.Drawing.Font TITLE_FONT = new Font("Microsoft Sans Serif", 13, FontStyle.Regular);
            // Same title bar as frmChgWif: a width of 352 leaves room for the 28-pixel exit button
            // at the right of the 380-pixel form.
            formGraphics.FillRectangle(THE_BLUE_BRUSH, 0, 0, 352, 28);
            formGraphics.DrawString("A8 Network Configuration Tool V1.0.1", THE_SERIF_BFONT, THE_WHITE_BRUSH, 8f, 5f);

            formGraphics.DrawString("Select current inteface", TITLE_FONT, THE_BLACK_BRUSH, 20f, 46f);
            formGraphics.Dispose(); THE_BLUE_BRUSH.Dispose(); THE_WHITE_BRUSH.Dispose(); THE_SERIF_BFONT.Dispose(); THE_BLACK_BRUSH.Dispose(); TITLE_FONT.Dispose();
        }

        private void btnFrmExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
    }
}
