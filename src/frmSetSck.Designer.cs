namespace NetConfig
{
    partial class frmSetSck
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetSck));
            this.lblDns2 = new System.Windows.Forms.Label();
            this.lblDns1 = new System.Windows.Forms.Label();
            this.lblNm = new System.Windows.Forms.Label();
            this.lblGw = new System.Windows.Forms.Label();
            this.lblIp = new System.Windows.Forms.Label();
            this.ipaDns2 = new IPAddressControlLib.IPAddressControl();
            this.ipaDns1 = new IPAddressControlLib.IPAddressControl();
            this.ipaNm = new IPAddressControlLib.IPAddressControl();
            this.ipaGw = new IPAddressControlLib.IPAddressControl();
            this.ipaIp = new IPAddressControlLib.IPAddressControl();
            this.chkStatic = new System.Windows.Forms.CheckBox();
            this.txtSsid = new System.Windows.Forms.TextBox();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.lblSsid = new System.Windows.Forms.Label();
            this.lblPass = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.txtMAC = new System.Windows.Forms.TextBox();
            this.lblMac = new System.Windows.Forms.Label();
            this.btnFrmExit = new System.Windows.Forms.Button();
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.lblManual = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblDns2
            // 
            this.lblDns2.AutoSize = true;
            this.lblDns2.Location = new System.Drawing.Point(24, 328);
            this.lblDns2.Name = "lblDns2";
            this.lblDns2.Size = new System.Drawing.Size(81, 15);
            this.lblDns2.TabIndex = 9;
            this.lblDns2.Text = "DNS Server 2";
            // 
            // lblDns1
            // 
            this.lblDns1.AutoSize = true;
            this.lblDns1.Location = new System.Drawing.Point(24, 294);
            this.lblDns1.Name = "lblDns1";
            this.lblDns1.Size = new System.Drawing.Size(81, 15);
            this.lblDns1.TabIndex = 8;
            this.lblDns1.Text = "DNS Server 1";
            // 
            // lblNm
            // 
            this.lblNm.AutoSize = true;
            this.lblNm.Location = new System.Drawing.Point(24, 260);
            this.lblNm.Name = "lblNm";
            this.lblNm.Size = new System.Drawing.Size(79, 15);
            this.lblNm.TabIndex = 7;
            this.lblNm.Text = "Subnet Mask";
            // 
            // lblGw
            // 
            this.lblGw.AutoSize = true;
            this.lblGw.Location = new System.Drawing.Point(24, 226);
            this.lblGw.Name = "lblGw";
            this.lblGw.Size = new System.Drawing.Size(59, 15);
            this.lblGw.TabIndex = 6;
            this.lblGw.Text = "Gate Way";
            // 
            // lblIp
            // 
            this.lblIp.AutoSize = true;
            this.lblIp.Location = new System.Drawing.Point(24, 193);
            this.lblIp.Name = "lblIp";
            this.lblIp.Size = new System.Drawing.Size(65, 15);
            this.lblIp.TabIndex = 5;
            this.lblIp.Text = "IP Address";
            // 
            // ipaDns2
            // 
            this.ipaDns2.AllowInternalTab = false;
            this.ipaDns2.AutoHeight = true;
            this.ipaDns2.BackColor = System.Drawing.SystemColors.Window;
            this.ipaDns2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipaDns2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipaDns2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipaDns2.Location = new System.Drawing.Point(117, 325);
            this.ipaDns2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ipaDns2.MinimumSize = new System.Drawing.Size(99, 21);
            this.ipaDns2.Name = "ipaDns2";
            this.ipaDns2.ReadOnly = false;
            this.ipaDns2.Size = new System.Drawing.Size(129, 21);
            this.ipaDns2.TabIndex = 4;
            this.ipaDns2.Text = "168.126.63.2";
            // 
            // ipaDns1
            // 
            this.ipaDns1.AllowInternalTab = false;
            this.ipaDns1.AutoHeight = true;
            this.ipaDns1.BackColor = System.Drawing.SystemColors.Window;
            this.ipaDns1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipaDns1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipaDns1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipaDns1.Location = new System.Drawing.Point(117, 288);
            this.ipaDns1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ipaDns1.MinimumSize = new System.Drawing.Size(99, 21);
            this.ipaDns1.Name = "ipaDns1";
            this.ipaDns1.ReadOnly = false;
            this.ipaDns1.Size = new System.Drawing.Size(129, 21);
            this.ipaDns1.TabIndex = 3;
            this.ipaDns1.Text = "168.126.63.1";
            // 
            // ipaNm
            // 
            this.ipaNm.AllowInternalTab = false;
            this.ipaNm.AutoHeight = true;
            this.ipaNm.BackColor = System.Drawing.SystemColors.Window;
            this.ipaNm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipaNm.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipaNm.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipaNm.Location = new System.Drawing.Point(117, 257);
            this.ipaNm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ipaNm.MinimumSize = new System.Drawing.Size(99, 21);
            this.ipaNm.Name = "ipaNm";
            this.ipaNm.ReadOnly = false;
            this.ipaNm.Size = new System.Drawing.Size(129, 21);
            this.ipaNm.TabIndex = 2;
            this.ipaNm.Text = "255.255.255.0";
            // 
            // ipaGw
            // 
            this.ipaGw.AllowInternalTab = false;
            this.ipaGw.AutoHeight = true;
            this.ipaGw.BackColor = System.Drawing.SystemColors.Window;
            this.ipaGw.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipaGw.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipaGw.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipaGw.Location = new System.Drawing.Point(117, 223);
            this.ipaGw.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ipaGw.MinimumSize = new System.Drawing.Size(99, 21);
            this.ipaGw.Name = "ipaGw";
            this.ipaGw.ReadOnly = false;
            this.ipaGw.Size = new System.Drawing.Size(129, 21);
            this.ipaGw.TabIndex = 1;
            this.ipaGw.Text = "192.168.0.1";
            // 
            // ipaIp
            // 
            this.ipaIp.AllowInternalTab = false;
            this.ipaIp.AutoHeight = true;
            this.ipaIp.BackColor = System.Drawing.SystemColors.Window;
            this.ipaIp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipaIp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipaIp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipaIp.Location = new System.Drawing.Point(117, 189);
            this.ipaIp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ipaIp.MinimumSize = new System.Drawing.Size(99, 21);
            this.ipaIp.Name = "ipaIp";
            this.ipaIp.ReadOnly = false;
            this.ipaIp.Size = new System.Drawing.Size(129, 21);
            this.ipaIp.TabIndex = 0;
            this.ipaIp.Text = "192.168.0.2";
            // 
            // chkStatic
            // 
            this.chkStatic.AutoSize = true;
            this.chkStatic.Location = new System.Drawing.Point(190, 141);
            this.chkStatic.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkStatic.Name = "chkStatic";
            this.chkStatic.Size = new System.Drawing.Size(56, 19);
            this.chkStatic.TabIndex = 1;
            this.chkStatic.Text = "Static";
            this.chkStatic.UseVisualStyleBackColor = true;
            this.chkStatic.CheckedChanged += new System.EventHandler(this.chkStatic_CheckedChanged);
            // 
            // txtSsid
            // 
            this.txtSsid.Location = new System.Drawing.Point(117, 78);
            this.txtSsid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSsid.MaxLength = 32;
            this.txtSsid.Name = "txtSsid";
            this.txtSsid.Size = new System.Drawing.Size(129, 21);
            this.txtSsid.TabIndex = 2;
            // 
            // txtPass
            // 
            this.txtPass.Location = new System.Drawing.Point(117, 112);
            this.txtPass.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPass.MaxLength = 64;
            this.txtPass.Name = "txtPass";
            this.txtPass.Size = new System.Drawing.Size(129, 21);
            this.txtPass.TabIndex = 3;
            // 
            // lblSsid
            // 
            this.lblSsid.AutoSize = true;
            this.lblSsid.Location = new System.Drawing.Point(24, 82);
            this.lblSsid.Name = "lblSsid";
            this.lblSsid.Size = new System.Drawing.Size(35, 15);
            this.lblSsid.TabIndex = 4;
            this.lblSsid.Text = "SSID";
            // 
            // lblPass
            // 
            this.lblPass.AutoSize = true;
            this.lblPass.Location = new System.Drawing.Point(24, 115);
            this.lblPass.Name = "lblPass";
            this.lblPass.Size = new System.Drawing.Size(38, 15);
            this.lblPass.TabIndex = 5;
            this.lblPass.Text = "PASS";
            // 
            // btnNext
            // 
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNext.Location = new System.Drawing.Point(194, 431);
            this.btnNext.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(64, 25);
            this.btnNext.TabIndex = 6;
            this.btnNext.Text = "Next    ";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.FlatAppearance.BorderSize = 0;
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrev.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrev.Image = ((System.Drawing.Image)(resources.GetObject("btnPrev.Image")));
            this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrev.Location = new System.Drawing.Point(12, 431);
            this.btnPrev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(64, 25);
            this.btnPrev.TabIndex = 7;
            this.btnPrev.Text = "    Prev";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // txtMAC
            // 
            this.txtMAC.Enabled = false;
            this.txtMAC.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMAC.Location = new System.Drawing.Point(117, 370);
            this.txtMAC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtMAC.Name = "txtMAC";
            this.txtMAC.Size = new System.Drawing.Size(129, 21);
            this.txtMAC.TabIndex = 15;
            this.txtMAC.Text = "00-00-00-00-00-00";
            this.txtMAC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMac
            // 
            this.lblMac.AutoSize = true;
            this.lblMac.Location = new System.Drawing.Point(24, 374);
            this.lblMac.Name = "lblMac";
            this.lblMac.Size = new System.Drawing.Size(33, 15);
            this.lblMac.TabIndex = 14;
            this.lblMac.Text = "MAC";
            // 
            // btnFrmExit
            // 
            this.btnFrmExit.FlatAppearance.BorderSize = 0;
            this.btnFrmExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFrmExit.ForeColor = System.Drawing.Color.White;
            this.btnFrmExit.Location = new System.Drawing.Point(242, 0);
            this.btnFrmExit.Name = "btnFrmExit";
            this.btnFrmExit.Size = new System.Drawing.Size(28, 28);
            this.btnFrmExit.TabIndex = 16;
            this.btnFrmExit.Text = "X";
            this.btnFrmExit.UseVisualStyleBackColor = true;
            this.btnFrmExit.Click += new System.EventHandler(this.btnFrmExit_Click);
            // 
            // lblSubTitle
            // 
            this.lblSubTitle.AutoSize = true;
            this.lblSubTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubTitle.Location = new System.Drawing.Point(24, 44);
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Size = new System.Drawing.Size(150, 18);
            this.lblSubTitle.TabIndex = 17;
            this.lblSubTitle.Text = "Wi-Fi Station Settings";
            // 
            // lblManual
            // 
            this.lblManual.AutoSize = true;
            this.lblManual.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblManual.Location = new System.Drawing.Point(24, 162);
            this.lblManual.Name = "lblManual";
            this.lblManual.Size = new System.Drawing.Size(130, 18);
            this.lblManual.TabIndex = 18;
            this.lblManual.Text = "Manual IP Settings";
            // 
            // frmSetSck
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(270, 470);
            this.Controls.Add(this.lblManual);
            this.Controls.Add(this.lblSubTitle);
            this.Controls.Add(this.btnFrmExit);
            this.Controls.Add(this.lblDns2);
            this.Controls.Add(this.txtSsid);
            this.Controls.Add(this.lblDns1);
            this.Controls.Add(this.txtMAC);
            this.Controls.Add(this.lblNm);
            this.Controls.Add(this.txtPass);
            this.Controls.Add(this.lblGw);
            this.Controls.Add(this.lblSsid);
            this.Controls.Add(this.lblIp);
            this.Controls.Add(this.lblMac);
            this.Controls.Add(this.ipaDns2);
            this.Controls.Add(this.lblPass);
            this.Controls.Add(this.ipaDns1);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.ipaNm);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.ipaGw);
            this.Controls.Add(this.chkStatic);
            this.Controls.Add(this.ipaIp);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetSck";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "A8 Printer Setting by Wifi Station";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._FormClosing);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmSetSck_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chkStatic;
        private System.Windows.Forms.TextBox txtSsid;
        private System.Windows.Forms.TextBox txtPass;
        private System.Windows.Forms.Label lblSsid;
        private System.Windows.Forms.Label lblPass;
        private System.Windows.Forms.Label lblDns2;
        private System.Windows.Forms.Label lblDns1;
        private System.Windows.Forms.Label lblNm;
        private System.Windows.Forms.Label lblGw;
        private System.Windows.Forms.Label lblIp;
        private IPAddressControlLib.IPAddressControl ipaDns2;
        private IPAddressControlLib.IPAddressControl ipaDns1;
        private IPAddressControlLib.IPAddressControl ipaNm;
        private IPAddressControlLib.IPAddressControl ipaGw;
        private IPAddressControlLib.IPAddressControl ipaIp;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.TextBox txtMAC;
        private System.Windows.Forms.Label lblMac;
        private System.Windows.Forms.Button btnFrmExit;
        private System.Windows.Forms.Label lblSubTitle;
        private System.Windows.Forms.Label lblManual;
    }
}
