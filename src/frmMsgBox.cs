/*
 * Borderless, always-on-top status box with no buttons. frmInit shows it and sets the caption and
 * message, and frmDeinit hides it and clears both, so one instance serves every wait.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NetConfig
{
	public partial class frmMsgBox : Form
	{

		[DllImport("user32.dll")]
		static extern bool HideCaret(System.IntPtr hWnd);

		public frmMsgBox( )
		{
			InitializeComponent( );
			txtMsg.ReadOnly = true;
			// Read-only text can still take focus, so the caret is hidden each time it does.
			txtMsg.GotFocus += new EventHandler( (s1,e1) => { HideCaret( txtMsg.Handle ); } );
			txtMsg.Cursor = Cursors.Arrow;
		}

		private void frmMsgBox_Load( object sender, EventArgs e )
		{

		}

		public void frmInit( string sCap, string sMsg )
		{
			Show( );
			this.Text = sCap;
			txtMsg.Text = sMsg;
		}

		public void frmDeinit( )
		{
			Hide( );
			this.Text = "";
			txtMsg.Text = "";
		}
	}
}
