namespace NetConfig
{
	partial class frmMsgBox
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
			this.txtMsg = new System.Windows.Forms.TextBox();
			this.gbMsg = new System.Windows.Forms.GroupBox();
			this.gbMsg.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtMsg
			// 
			this.txtMsg.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtMsg.BackColor = System.Drawing.Color.White;
			this.txtMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
			this.txtMsg.Location = new System.Drawing.Point(3, 32);
			this.txtMsg.Name = "txtMsg";
			this.txtMsg.ReadOnly = true;
			this.txtMsg.Size = new System.Drawing.Size(282, 14);
			this.txtMsg.TabIndex = 0;
			this.txtMsg.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// gbMsg
			// 
			this.gbMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.gbMsg.AutoSize = true;
			this.gbMsg.Controls.Add(this.txtMsg);
			this.gbMsg.Location = new System.Drawing.Point(12, 4);
			this.gbMsg.Name = "gbMsg";
			this.gbMsg.Size = new System.Drawing.Size(288, 71);
			this.gbMsg.TabIndex = 1;
			this.gbMsg.TabStop = false;
			// 
			// frmMsgBox
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(312, 86);
			this.ControlBox = false;
			this.Controls.Add(this.gbMsg);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMsgBox";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Message Box";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.frmMsgBox_Load);
			this.gbMsg.ResumeLayout(false);
			this.gbMsg.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TextBox txtMsg;
		private System.Windows.Forms.GroupBox gbMsg;
	}
}
