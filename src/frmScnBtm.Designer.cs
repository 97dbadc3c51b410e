namespace NetConfig
{
	partial class frmScnBtm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && (components != null) )
			{
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent( )
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( frmScnBtm ) );
			this.lsvBtm = new System.Windows.Forms.ListView();
			this.chNo = new System.Windows.Forms.ColumnHeader();
			this.chName = new System.Windows.Forms.ColumnHeader();
			this.chPos = new System.Windows.Forms.ColumnHeader();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnPrev = new System.Windows.Forms.Button();
			this.lblParity = new System.Windows.Forms.Label();
			this.lblStopBit = new System.Windows.Forms.Label();
			this.cmbParity = new System.Windows.Forms.ComboBox();
			this.cmbStopBits = new System.Windows.Forms.ComboBox();
			this.lblPort = new System.Windows.Forms.Label();
			this.cmbPort = new System.Windows.Forms.ComboBox();
			this.chkManual = new System.Windows.Forms.CheckBox();
			this.btnFrmExit = new System.Windows.Forms.Button();
			this.chkInitial = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// lsvBtm
			// 
			this.lsvBtm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNo,
            this.chName,
            this.chPos});
			this.lsvBtm.FullRowSelect = true;
			this.lsvBtm.HideSelection = false;
			this.lsvBtm.Location = new System.Drawing.Point(20, 52);
			this.lsvBtm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lsvBtm.Name = "lsvBtm";
			this.lsvBtm.Size = new System.Drawing.Size(202, 145);
			this.lsvBtm.TabIndex = 0;
			this.lsvBtm.UseCompatibleStateImageBehavior = false;
			this.lsvBtm.View = System.Windows.Forms.View.Details;
			// 
			// chNo
			// 
			this.chNo.Text = "No";
			this.chNo.Width = 40;
			// 
			// chName
			// 
			this.chName.Text = "Name";
			this.chName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.chName.Width = 160;
			// 
			// chPos
			// 
			this.chPos.Text = "RSSI";
			this.chPos.Width = 0;
			// 
			// btnNext
			// 
			this.btnNext.FlatAppearance.BorderSize = 0;
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
			this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnNext.Location = new System.Drawing.Point(374, 217);
			this.btnNext.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(64, 25);
			this.btnNext.TabIndex = 1;
			this.btnNext.Text = "Next    ";
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnPrev
			// 
			this.btnPrev.FlatAppearance.BorderSize = 0;
			this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrev.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
			this.btnPrev.Image = ((System.Drawing.Image)(resources.GetObject("btnPrev.Image")));
			this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrev.Location = new System.Drawing.Point(12, 217);
			this.btnPrev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.Size = new System.Drawing.Size(64, 25);
			this.btnPrev.TabIndex = 2;
			this.btnPrev.Text = "    Prev";
			this.btnPrev.UseVisualStyleBackColor = true;
			this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
			// 
			// lblParity
			// 
			this.lblParity.AutoSize = true;
			this.lblParity.Location = new System.Drawing.Point(228, 166);
			this.lblParity.Name = "lblParity";
			this.lblParity.Size = new System.Drawing.Size(37, 15);
			this.lblParity.TabIndex = 5;
			this.lblParity.Text = "Parity";
			// 
			// lblStopBit
			// 
			this.lblStopBit.AutoSize = true;
			this.lblStopBit.Location = new System.Drawing.Point(228, 135);
			this.lblStopBit.Name = "lblStopBit";
			this.lblStopBit.Size = new System.Drawing.Size(55, 15);
			this.lblStopBit.TabIndex = 4;
			this.lblStopBit.Text = "Stop Bits";
			// 
			// cmbParity
			// 
			this.cmbParity.FormattingEnabled = true;
			this.cmbParity.Location = new System.Drawing.Point(300, 163);
			this.cmbParity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cmbParity.Name = "cmbParity";
			this.cmbParity.Size = new System.Drawing.Size(132, 23);
			this.cmbParity.TabIndex = 3;
			// 
			// cmbStopBits
			// 
			this.cmbStopBits.FormattingEnabled = true;
			this.cmbStopBits.Location = new System.Drawing.Point(300, 132);
			this.cmbStopBits.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cmbStopBits.Name = "cmbStopBits";
			this.cmbStopBits.Size = new System.Drawing.Size(132, 23);
			this.cmbStopBits.TabIndex = 2;
			// 
			// lblPort
			// 
			this.lblPort.AutoSize = true;
			this.lblPort.Location = new System.Drawing.Point(228, 104);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(29, 15);
			this.lblPort.TabIndex = 1;
			this.lblPort.Text = "Port";
			// 
			// cmbPort
			// 
			this.cmbPort.FormattingEnabled = true;
			this.cmbPort.Location = new System.Drawing.Point(300, 101);
			this.cmbPort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cmbPort.Name = "cmbPort";
			this.cmbPort.Size = new System.Drawing.Size(132, 23);
			this.cmbPort.TabIndex = 0;
			// 
			// chkManual
			// 
			this.chkManual.AutoSize = true;
			this.chkManual.Location = new System.Drawing.Point(364, 52);
			this.chkManual.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.chkManual.Name = "chkManual";
			this.chkManual.Size = new System.Drawing.Size(68, 19);
			this.chkManual.TabIndex = 4;
			this.chkManual.Text = "Manual";
			this.chkManual.UseVisualStyleBackColor = true;
			this.chkManual.CheckedChanged += new System.EventHandler(this.chkManual_CheckedChanged);
			this.chkManual.CheckStateChanged += new System.EventHandler(this.Manual_CheckStateChanged);
			// 
			// btnFrmExit
			// 
			this.btnFrmExit.FlatAppearance.BorderSize = 0;
			this.btnFrmExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnFrmExit.ForeColor = System.Drawing.Color.White;
			this.btnFrmExit.Location = new System.Drawing.Point(422, 0);
			this.btnFrmExit.Name = "btnFrmExit";
			this.btnFrmExit.Size = new System.Drawing.Size(28, 28);
			this.btnFrmExit.TabIndex = 6;
			this.btnFrmExit.Text = "X";
			this.btnFrmExit.UseVisualStyleBackColor = true;
			this.btnFrmExit.Click += new System.EventHandler(this.btnFrmExit_Click);
			// 
			// chkInitial
			// 
			this.chkInitial.AutoSize = true;
			this.chkInitial.Location = new System.Drawing.Point(228, 52);
			this.chkInitial.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.chkInitial.Name = "chkInitial";
			this.chkInitial.Size = new System.Drawing.Size(71, 19);
			this.chkInitial.TabIndex = 7;
			this.chkInitial.Text = "Initialize";
			this.chkInitial.UseVisualStyleBackColor = true;
			this.chkInitial.CheckedChanged += new System.EventHandler(this.chkInitial_CheckedChanged);
			// 
			// frmScnBtm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(450, 250);
			this.Controls.Add(this.chkInitial);
			this.Controls.Add(this.btnFrmExit);
			this.Controls.Add(this.lblParity);
			this.Controls.Add(this.chkManual);
			this.Controls.Add(this.lblStopBit);
			this.Controls.Add(this.cmbParity);
			this.Controls.Add(this.cmbStopBits);
			this.Controls.Add(this.btnPrev);
			this.Controls.Add(this.lblPort);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.cmbPort);
			this.Controls.Add(this.lsvBtm);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmScnBtm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "A8 Printer Search by Bluetooth";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this._FormClosing);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmScnBtm_Paint);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ListView lsvBtm;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnPrev;
		private System.Windows.Forms.ColumnHeader chNo;
		private System.Windows.Forms.ColumnHeader chName;
		private System.Windows.Forms.ColumnHeader chPos;
		private System.Windows.Forms.Label lblStopBit;
		private System.Windows.Forms.ComboBox cmbParity;
		private System.Windows.Forms.ComboBox cmbStopBits;
		private System.Windows.Forms.Label lblPort;
		private System.Windows.Forms.ComboBox cmbPort;
		private System.Windows.Forms.Label lblParity;
		private System.Windows.Forms.CheckBox chkManual;
		private System.Windows.Forms.Button btnFrmExit;
		private System.Windows.Forms.CheckBox chkInitial;
	}
}
