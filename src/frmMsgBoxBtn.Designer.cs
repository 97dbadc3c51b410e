namespace NetConfig
{
	partial class frmMsgBoxBtn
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
			this.txtLine2 = new System.Windows.Forms.TextBox();
			this.txtLine1 = new System.Windows.Forms.TextBox();
			this.btnExit = new System.Windows.Forms.Button();
			System.Windows.Forms.GroupBox grbmsgbtn = new System.Windows.Forms.GroupBox();
			grbmsgbtn.SuspendLayout();
			this.SuspendLayout();
			// 
			// grbmsgbtn
			// 
			grbmsgbtn.BackColor = System.Drawing.Color.White;
			grbmsgbtn.Controls.Add(this.txtLine2);
			grbmsgbtn.Controls.Add(this.txtLine1);
			grbmsgbtn.Controls.Add(this.btnExit);
			grbmsgbtn.Location = new System.Drawing.Point(12, 8);
			grbmsgbtn.Name = "grbmsgbtn";
			grbmsgbtn.Size = new System.Drawing.Size(344, 104);
			grbmsgbtn.TabIndex = 0;
			grbmsgbtn.TabStop = false;
			// 
			// txtLine2
			// 
			this.txtLine2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtLine2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
			this.txtLine2.Location = new System.Drawing.Point(6, 47);
			this.txtLine2.Name = "txtLine2";
			this.txtLine2.Size = new System.Drawing.Size(332, 14);
			this.txtLine2.TabIndex = 2;
			this.txtLine2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtLine1
			// 
			this.txtLine1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtLine1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
			this.txtLine1.Location = new System.Drawing.Point(6, 20);
			this.txtLine1.Name = "txtLine1";
			this.txtLine1.Size = new System.Drawing.Size(332, 14);
			this.txtLine1.TabIndex = 1;
			this.txtLine1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnExit
			// 
			this.btnExit.FlatAppearance.BorderSize = 0;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
			this.btnExit.ForeColor = System.Drawing.Color.Black;
			this.btnExit.Location = new System.Drawing.Point(263, 75);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(75, 23);
			this.btnExit.TabIndex = 0;
			this.btnExit.Text = "OK";
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// frmMsgBoxBtn
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(368, 125);
			this.Controls.Add(grbmsgbtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmMsgBoxBtn";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmMsgBoxBtn";
			this.TopMost = true;
			grbmsgbtn.ResumeLayout(false);
			grbmsgbtn.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TextBox txtLine2;
		private System.Windows.Forms.TextBox txtLine1;
		private System.Windows.Forms.Button btnExit;
	}
}
