/*
 * Two-line notice with a single OK button. frmInit sets the lines, and the caller then calls
 * ShowDialog.
 */
using System;
using System.Windows.Forms;

namespace NetConfig
{
	public partial class frmMsgBoxBtn : Form
	{
		public frmMsgBoxBtn()
		{
			InitializeComponent();
		}

		public void frmInit( string sLine1, string sLine2 )
		{
			txtLine1.Text = sLine1;
			txtLine2.Text = sLine2;
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			
			Hide( );

			txtLine1.Text = "";
			txtLine2.Text = "";	
			// Closing a form shown by ShowDialog ends the modal loop without disposing it, so the
			// same instance can be shown again.
			Close( );
		}
	}
}
