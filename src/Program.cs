using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace NetConfig
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			// The shared services are built before any form, so form constructors can reach them
			// through GLOBAL.
			GLOBAL._DELAY = new CDELAY();
			GLOBAL._CHECKSUM = new CCheckSum();
			GLOBAL._UDP = new SckUDP();
			GLOBAL._COM_BTM = new comBTM();

			GLOBAL._WIRELESS = new CWireless();
			GLOBAL._ETHERNET = new CEthernet();

			// The message boxes come first: the main form's constructor uses them when the firewall
			// check fails. The main form is shown only by Application.Run below.
			GLOBAL_FORM.FRM_MSG_BOX = new frmMsgBox();
			GLOBAL_FORM.FRM_MSG_BOX_BTN = new frmMsgBoxBtn();

			GLOBAL_FORM.FRM_MAIN = new frmMain();

			GLOBAL_FORM.FRM_SCN_BTM = new frmScnBtm();
			GLOBAL_FORM.FRM_SCN_WAP = new frmScnWap();
			GLOBAL_FORM.FRM_SCN_SCK = new frmScnSck();
			GLOBAL_FORM.FRM_CHG_WIF = new frmChgWif();

			GLOBAL_FORM.FRM_SET_SCK = new frmSetSck();
			GLOBAL_FORM.FRM_SET_ETH = new frmSetEth();

			// The secondary windows are created once and kept hidden. They are shown and hidden
			// later rather than being recreated.
			GLOBAL_FORM.FRM_SCN_BTM.Hide();
			GLOBAL_FORM.FRM_SCN_WAP.Hide();
			GLOBAL_FORM.FRM_SCN_SCK.Hide();
			GLOBAL_FORM.FRM_CHG_WIF.Hide();

			GLOBAL_FORM.FRM_SET_SCK.Hide();
			GLOBAL_FORM.FRM_SET_ETH.Hide();

			GLOBAL_FORM.FRM_MSG_BOX.Hide();
			// UDP starts only after every form exists, so incoming data has windows ready to
			// update.
			GLOBAL._UDP.Init();

			Application.Run(GLOBAL_FORM.FRM_MAIN);
		}
	}
}
