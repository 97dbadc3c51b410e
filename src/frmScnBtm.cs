/*
 * Drives a borderless setup step that searches over Bluetooth for devices whose names contain
 * "A8_PRINTER_" and then opens a serial link, either to the device picked from the list or to a
 * COM port chosen by hand. formInit runs the search through GLOBAL._COM_BTM and fills the list.
 * btnNext_Click either initializes the selected device or connects, choosing RunManual or
 * RunAutomatic by _MANUAL. Progress and results go through the shared GLOBAL_FORM message boxes. A
 * successful connect hides this form and hands over to FRM_CHG_WIF, while Prev tears the session
 * down and returns to FRM_MAIN.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using InTheHand.Net;
using InTheHand.Net.Sockets;
using InTheHand.Net.Bluetooth;

namespace NetConfig
{
	public partial class frmScnBtm : Form
	{
		/// <summary>
		/// Chooses between RunManual and RunAutomatic when Next is clicked; SetManualOn and
		/// SetManualOff keep it in step with the enabled state of the three combo boxes.
		/// </summary>
		private bool _MANUAL;

		public frmScnBtm()
		{
			this.InitializeComponent( );

			System.Drawing.Color sColor = System.Drawing.Color.FromArgb( 0, 134, 209 );
			btnFrmExit.BackColor = sColor;
			btnNext.ForeColor = sColor;

			// RunManual passes the selected index, not the text, to SerialOpen, so reordering
			// these items changes what is sent.
			cmbStopBits.Items.Add( "One" );
			cmbStopBits.Items.Add( "OnePointFive" );
			cmbStopBits.Items.Add( "Two" );
			cmbParity.Items.Add( "None" );
			cmbParity.Items.Add( "Odd" );
			cmbParity.Items.Add( "Even" );

			cmbStopBits.SelectedIndex = 0;
			cmbParity.SelectedIndex = 0;

			chkInitial.Checked = false;
			chkManual.Checked = false;

			GetComList( );
			SetManualOff( );
		}

		private void SetManualOn( )
		{
			_MANUAL = true;
			
			cmbPort.Enabled	= true;
			cmbParity.Enabled = true;
			cmbStopBits.Enabled = true;
		}

		private void SetManualOff( )
		{
			_MANUAL = false;
			
			cmbPort.Enabled	= false;
			cmbParity.Enabled = false;
			cmbStopBits.Enabled = false;
		}

		/// <summary>
		/// Next is enabled only when at least one serial port exists; with none, the port list is
		/// empty and Next is disabled.
		/// </summary>
		public void GetComList( )
		{
			cmbPort.Items.Clear( );
			foreach (string s in SerialPort.GetPortNames( ))
			{
				cmbPort.Items.Add( s );
			}
			if ( cmbPort.Items.Count > 0 )
			{
				cmbPort.SelectedIndex = 0;
				btnNext.Enabled	= true;
			}
			else
			{
				btnNext.Enabled	= false;
			}
		}

		/// <summary>
		/// Resets the controls, ends a completed earlier session, and shows "Searching..." while
		/// Init runs. It then lists matching devices, and Prev stays disabled until the search ends
		/// on any path.
		/// </summary>
		public void formInit( )
		{
			btnNext.Enabled	= false;
			btnPrev.Enabled	= false;

			/* combo box init */
			cmbStopBits.SelectedIndex = 0;
			cmbParity.SelectedIndex = 0;

			/* check box init */
			chkInitial.Checked = false;
			chkManual.Checked = false;
			SetManualOff( );

			GetComList( );

			if ( GLOBAL._COM_BTM._COMPLETED ) GLOBAL._COM_BTM.Deinit( );

			GLOBAL._DELAY._Run( 500 );
			GLOBAL_FORM.FRM_MSG_BOX.frmInit( "Bluetooth", "Searching..." );

			GLOBAL._DELAY._Run( 200 );
			/* btm search */
			if ( GLOBAL._COM_BTM.Init( ) == false )
			{
				// The progress box must be hidden before the modal notice, or it would stay on top
				// behind the dialog.
				GLOBAL_FORM.FRM_MSG_BOX.frmDeinit( );
				GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit( "Device is not detected.", "Please set it manually." );
				GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog( );
				btnPrev.Enabled	= true;
				return;
			}

			/* init btm setting */
			SetManualOff( );

			/* populate list */
			int nCnt = 1;
			lsvBtm.Items.Clear( );
			if ( GLOBAL._COM_BTM.GetListSize( ) > 0 )
			{
				// nPos counts every device, matching or not, so it stays the index into _DEVICES.
				// For example, with [X, A8_PRINTER_1, A8_PRINTER_1, A8_PRINTER_2] the rows are "1,
				// A8_PRINTER_1, 1" and "2, A8_PRINTER_2, 3".
				int nPos = 0;
				foreach ( BluetoothDeviceInfo bi in GLOBAL._COM_BTM._DEVICES )
				{
					bool bExist	= false;
					if ( bi.DeviceName.Contains( "A8_PRINTER_" ) )
					{
						if ( lsvBtm.Items.Count > 0 )
						{
							foreach ( ListViewItem lvi in lsvBtm.Items )
							{
								// Rows are matched by device name, so only the first device with a
								// given name is listed.
								if ( string.Compare( lvi.SubItems[1].Text, bi.DeviceName ) == 0 )
								{
									bExist = true;
								}
							}
						}

						if ( bExist == false )
						{
							ListViewItem sItem;
							string[] strRow	= { nCnt++.ToString( ), bi.DeviceName, nPos.ToString( ) };

							sItem = new ListViewItem( strRow );
							lsvBtm.Items.Add( sItem );
						}
					}

					nPos++;
				}

				if ( lsvBtm.Items.Count < 1 )
				{
					GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit( "A8 printer is not detected.", "Please set it manually." );
					GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog( );
					// With no matching printer, Next follows port availability, so a manual
					// connection is still possible.
					GetComList( );
				}
				else
				{
					btnNext.Enabled	= true;
				}
			}
			else
			{
				GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit( "Device is not detected.", "Please set it manually." );
				GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog( );
				GetComList( );
			}
			GLOBAL_FORM.FRM_MSG_BOX.frmDeinit( );
			
			btnPrev.Enabled	= true;
		}

		public void formDeinit( )
		{
			/* list clear */
			lsvBtm.Items.Clear( );

			/* btm deinit */
			GLOBAL._COM_BTM.Deinit( );
		}

		/// <summary>
		/// Each step in the chain runs only if the one before it succeeded. Returns true only when
		/// the port answers the scan and the user confirms with OK; every other path closes the
		/// wait box and returns false.
		/// </summary>
		private bool RunManual( )
		{
			GLOBAL_FORM.FRM_MSG_BOX.frmInit( "Bluetooth", "Wait.." );
			if ( cmbPort.Items.Count > 0 &&
				 GLOBAL._COM_BTM.SerialOpen( cmbPort.Text, cmbParity.SelectedIndex, cmbStopBits.SelectedIndex ) &&
				 GLOBAL._COM_BTM.SendScanRequest( ) &&
				 GLOBAL._COM_BTM.GetScanComplete( ) )
			{
				GLOBAL_FORM.FRM_MSG_BOX.frmDeinit( );
				GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit( cmbPort.Text, "" );
				if ( GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog( ) == DialogResult.OK )
				{
					this.Hide( );
					GLOBAL_FORM.FRM_CHG_WIF.frmInit( );
					GLOBAL_FORM.FRM_CHG_WIF.Show( );
					return true;
				}
			}
			GLOBAL_FORM.FRM_MSG_BOX.frmDeinit( );
			return false;
		}

		private bool RunAutomatic( )
		{
			// connect
			GLOBAL_FORM.FRM_MSG_BOX.frmInit( "Bluetooth", "Wait.." );
			if ( lsvBtm.SelectedIndices.Count > 0 )
			{
				// The third column holds the device's index in _DEVICES, as set in formInit.
				int nPos = Convert.ToInt32( lsvBtm.Items[ lsvBtm.FocusedItem.Index ].SubItems[ 2 ].Text );
				if ( GLOBAL._COM_BTM.RunConnect( nPos ) )
				{
					string strComPort = GLOBAL._COM_BTM.GetBluetoothPort( );
					// SerialOpen is called without arguments here, unlike the manual path, which
					// passes the port and settings from the combo boxes.
					if ( strComPort != null &&
						 GLOBAL._COM_BTM.SerialOpen( ) &&
						 GLOBAL._COM_BTM.SendScanRequest( ) &&
						 GLOBAL._COM_BTM.GetScanComplete( ) )
					{
						GLOBAL_FORM.FRM_MSG_BOX.frmDeinit( );
						GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit( strComPort, "" );
						if ( GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog( ) == DialogResult.OK )
						{
							this.Hide( );
							GLOBAL_FORM.FRM_CHG_WIF.frmInit( );
							GLOBAL_FORM.FRM_CHG_WIF.Show( );
							return true;
						}
					}
				}
			}

			GLOBAL_FORM.FRM_MSG_BOX.frmDeinit( );
			return false;
		}

		/// <summary>
		/// Both buttons are disabled while the operation runs so a second click cannot start
		/// another one. chkInitial is cleared after each initialize attempt.
		/// </summary>
		private void btnNext_Click(object sender, EventArgs e)
		{
			btnNext.Enabled	= false;
			btnPrev.Enabled	= false;

			if ( chkInitial.Checked == true )
			{
				if ( lsvBtm.SelectedIndices.Count > 0 )
				{
					int nPos = Convert.ToInt32( lsvBtm.Items[ lsvBtm.FocusedItem.Index ].SubItems[ 2 ].Text );
					if ( GLOBAL._COM_BTM.RunInitialize( nPos ) == true )
					{
						GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit( "Initialize Complete !!", "" );
						GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog( );
						GetComList( );
						btnNext.Enabled = true;
					}
				}
				else
				{
					GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit( "Select a device from the list on the left. !!", "" );
					GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog( );
					btnNext.Enabled = true;
				}
				chkInitial.Checked = false;
			}
			else
			{
				bool bConnected;
				if ( _MANUAL ) bConnected = RunManual( );
				else bConnected = RunAutomatic( );

				if ( bConnected == false )
				{
					GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit( "Not connected!", "" );
					GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog( );
				}
				btnNext.Enabled = true;
			}

			btnPrev.Enabled	= true;
		}

		/// <summary>
		/// Ends the Bluetooth session before returning to the main form.
		/// </summary>
		private void btnPrev_Click(object sender, EventArgs e)
		{
			formDeinit( );
			Hide( );
			GLOBAL_FORM.FRM_MAIN.FormInit( );
			GLOBAL_FORM.FRM_MAIN.Show( );
		}

		private void _FormClosing(object sender, FormClosingEventArgs e)
		{
			// Any close other than one caused by Application.Exit ends the whole application; the
			// check avoids calling Exit again while it is already running.
			if ( e.CloseReason != CloseReason.ApplicationExitCall ) Application.Exit( );
		}

		private void Manual_CheckStateChanged(object sender, EventArgs e)
		{
			if ( chkManual.Checked )
			{
				_MANUAL = true;
				SetManualOn( );
			}
			else
			{
				_MANUAL = false;
				SetManualOff( );
			}
		}

		private void btnFrmExit_Click(object sender, EventArgs e)
		{
			Application.Exit( );
		}

		/// <summary>
		/// Paints the blue title strip up to x = 422, leaving room for the 28-pixel exit button,
		/// and the "Manual Settings" heading. The brushes and fonts are disposed on every paint.
		/// </summary>
		private void frmScnBtm_Paint(object sender, PaintEventArgs e)
		{
			System.Drawing.Graphics gfx		= this.CreateGraphics( );
			System.Drawing.Brush bkBrush	= new System.Drawing.SolidBrush( System.Drawing.Color.FromArgb( 0, 134, 209 ) );
			System.Drawing.Brush tBrush		= new System.Drawing.SolidBrush( System.Drawing.Color.FromArgb( 255, 255, 255 ) );
			System.Drawing.Font mFont		= new System.Drawing.Font( "Microsoft Sans Serif", 10, System.Drawing.FontStyle.Regular );
			System.Drawing.Brush mBrush		= new System.Drawing.SolidBrush( System.Drawing.Color.FromArgb( 0, 0, 0 ) );
			System.Drawing.Font endFont		= new System.Drawing.Font( "Microsoft Sans Serif", 11, System.Drawing.FontStyle.Regular );
			/* main title */
			gfx.FillRectangle( bkBrush, 0, 0, 422, 28 );
			gfx.DrawString( "Search for A8 printer via bluetooth", mFont, tBrush, 8, 5 );
			/* end text */
			gfx.DrawString( "Manual Settings", endFont, mBrush, 228, 78 );
			gfx.Dispose( ); bkBrush.Dispose( ); tBrush.Dispose( ); mFont.Dispose( ); mBrush.Dispose( ); endFont.Dispose( );
		}

		/// <summary>
		/// Manual and Initialize exclude each other: each handler unchecks the other box.
		/// Unchecking an already unchecked box raises no event, so the pair does not loop. Next
		/// stays disabled when Manual is off and the list is empty.
		/// </summary>
		private void chkManual_CheckedChanged(object sender, EventArgs e)
		{
			if ( chkManual.Checked == true ) btnNext.Enabled = true;
			if ( chkInitial.Checked == true ) chkInitial.Checked = false;

			if ( lsvBtm.Items.Count < 1 && chkManual.Checked == false )
			{
				btnNext.Enabled = false;
			}
		}

		private void chkInitial_CheckedChanged(object sender, EventArgs e)
		{
			if ( chkManual.Checked == true ) chkManual.Checked = false;
		}
	}
}
