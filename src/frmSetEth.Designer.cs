namespace NetConfig
{
    partial class frmSetEth
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetEth));
            this.chkDhcp = new System.Windows.Forms.CheckBox();
            this.lblNm = new System.Windows.Forms.Label();
            this.lblGw = new System.Windows.Forms.Label();
            this.lblIp = new System.Windows.Forms.Label();
            this.ipaNm = new IPAddressControlLib.IPAddressControl();
            this.ipaGw = new IPAddressControlLib.IPAddressControl();
            this.ipaIp = new IPAddressControlLib.IPAddressControl();
            this.txtActive = new System.Windows.Forms.TextBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblActive = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.txtMAC = new System.Windows.Forms.TextBox();
            this.lblMac = new System.Windows.Forms.Label();
            this.btnFrmExit = new System.Windows.Forms.Button();
            this.lblManual = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chkDhcp
            // 
            this.chkDhcp.AutoSize = true;
            this.chkDhcp.Location = new System.Drawing.Point(185, 51);
            this.chkDhcp.Margin = new System.Windows.Forms.Padding(0);
            this.chkDhcp.Name = "chkDhcp";
            this.chkDhcp.Size = new System.Drawing.Size(60, 19);
            this.chkDhcp.TabIndex = 3;
            this.chkDhcp.Text = "DHCP";
            this.chkDhcp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkDhcp.UseVisualStyleBackColor = true;
            this.chkDhcp.CheckedChanged += new System.EventHandler(this.chkDHCP_CheckedChanged);
            // 
            // lblNm
            // 
            this.lblNm.AutoSize = true;
            this.lblNm.Location = new System.Drawing.Point(24, 173);
            this.lblNm.Name = "lblNm";
            this.lblNm.Size = new System.Drawing.Size(79, 15);
            this.lblNm.TabIndex = 7;
            this.lblNm.Text = "Subnet Mask";
            // 
            // lblGw
            // 
            this.lblGw.AutoSize = true;
            this.lblGw.Location = new System.Drawing.Point(24, 140);
            this.lblGw.Name = "lblGw";
            this.lblGw.Size = new System.Drawing.Size(59, 15);
            this.lblGw.TabIndex = 6;
            this.lblGw.Text = "Gate Way";
            // 
            // lblIp
            // 
            this.lblIp.AutoSize = true;
            this.lblIp.Location = new System.Drawing.Point(24, 106);
            this.lblIp.Name = "lblIp";
            this.lblIp.Size = new System.Drawing.Size(65, 15);
            this.lblIp.TabIndex = 5;
            this.lblIp.Text = "IP Address";
            // 
            // ipaNm
            // 
            this.ipaNm.AllowInternalTab = false;
            this.ipaNm.AutoHeight = true;
            this.ipaNm.BackColor = System.Drawing.SystemColors.Window;
            this.ipaNm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipaNm.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipaNm.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipaNm.Location = new System.Drawing.Point(116, 170);
            this.ipaNm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ipaNm.MinimumSize = new System.Drawing.Size(99, 21);
            this.ipaNm.Name = "ipaNm";
            this.ipaNm.ReadOnly = false;
            this.ipaNm.Size = new System.Drawing.Size(130, 21);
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
            this.ipaGw.Location = new System.Drawing.Point(116, 137);
            this.ipaGw.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ipaGw.MinimumSize = new System.Drawing.Size(99, 21);
            this.ipaGw.Name = "ipaGw";
            this.ipaGw.ReadOnly = false;
            this.ipaGw.Size = new System.Drawing.Size(130, 21);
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
            this.ipaIp.Location = new System.Drawing.Point(116, 103);
            this.ipaIp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ipaIp.MinimumSize = new System.Drawing.Size(99, 21);
            this.ipaIp.Name = "ipaIp";
            this.ipaIp.ReadOnly = false;
            this.ipaIp.Size = new System.Drawing.Size(130, 21);
            this.ipaIp.TabIndex = 0;
            this.ipaIp.Text = "192.168.0.2";
            // 
            // txtActive
            // 
            this.txtActive.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtActive.Location = new System.Drawing.Point(116, 271);
            this.txtActive.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtActive.Name = "txtActive";
            this.txtActive.Size = new System.Drawing.Size(130, 21);
            this.txtActive.TabIndex = 11;
            this.txtActive.Text = "0";
            this.txtActive.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtActive.TextChanged += new System.EventHandler(this.txtActive_TextChanged);
            // 
            // txtPort
            // 
            this.txtPort.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPort.Location = new System.Drawing.Point(116, 237);
            this.txtPort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(130, 21);
            this.txtPort.TabIndex = 10;
            this.txtPort.Text = "9100";
            this.txtPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPort.TextChanged += new System.EventHandler(this.txtPort_TextChanged);
            // 
            // lblActive
            // 
            this.lblActive.AutoSize = true;
            this.lblActive.Location = new System.Drawing.Point(24, 274);
            this.lblActive.Name = "lblActive";
            this.lblActive.Size = new System.Drawing.Size(69, 15);
            this.lblActive.TabIndex = 9;
            this.lblActive.Text = "Active Time";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(24, 240);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(29, 15);
            this.lblPort.TabIndex = 8;
            this.lblPort.Text = "Port";
            // 
            // btnPrev
            // 
            this.btnPrev.FlatAppearance.BorderSize = 0;
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrev.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrev.Image = ((System.Drawing.Image)(resources.GetObject("btnPrev.Image")));
            this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrev.Location = new System.Drawing.Point(12, 428);
            this.btnPrev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(64, 25);
            this.btnPrev.TabIndex = 9;
            this.btnPrev.Text = "    Prev";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNext.Location = new System.Drawing.Point(194, 428);
            this.btnNext.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(64, 25);
            this.btnNext.TabIndex = 8;
            this.btnNext.Text = "Next    ";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // txtMAC
            // 
            this.txtMAC.Enabled = false;
            this.txtMAC.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMAC.Location = new System.Drawing.Point(116, 307);
            this.txtMAC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtMAC.Name = "txtMAC";
            this.txtMAC.Size = new System.Drawing.Size(130, 21);
            this.txtMAC.TabIndex = 13;
            this.txtMAC.Text = "00-00-00-00-00-00";
            this.txtMAC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMac
            // 
            this.lblMac.AutoSize = true;
            this.lblMac.Location = new System.Drawing.Point(24, 310);
            this.lblMac.Name = "lblMac";
            this.lblMac.Size = new System.Drawing.Size(33, 15);
            this.lblMac.TabIndex = 12;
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
            this.btnFrmExit.TabIndex = 14;
            this.btnFrmExit.Text = "X";
            this.btnFrmExit.UseVisualStyleBackColor = true;
            this.btnFrmExit.Click += new System.EventHandler(this.btnFrmExit_Click);
            // 
            // lblManual
            // 
            this.lblManual.AutoSize = true;
            this.lblManual.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblManual.Location = new System.Drawing.Point(23, 74);
            this.lblManual.Name = "lblManual";
            this.lblManual.Size = new System.Drawing.Size(130, 18);
            this.lblManual.TabIndex = 19;
            this.lblManual.Text = "Manual IP Settings";
            // 
            // frmSetEth
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(270, 470);
            this.Controls.Add(this.lblManual);
            this.Controls.Add(this.btnFrmExit);
            this.Controls.Add(this.lblNm);
            this.Controls.Add(this.txtActive);
            this.Controls.Add(this.lblGw);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.lblIp);
            this.Controls.Add(this.txtMAC);
            this.Controls.Add(this.ipaNm);
            this.Controls.Add(this.lblActive);
            this.Controls.Add(this.ipaGw);
            this.Controls.Add(this.lblMac);
            this.Controls.Add(this.ipaIp);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.chkDhcp);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetEth";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "A8 Printer Setting by Ethernet";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._FormClosing);
            this.Load += new System.EventHandler(this.frmSetEth_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmSetEth_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.CheckBox chkDhcp;
        private System.Windows.Forms.Label lblActive;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Label lblNm;
        private System.Windows.Forms.Label lblGw;
        private System.Windows.Forms.Label lblIp;
        private IPAddressControlLib.IPAddressControl ipaNm;
        private IPAddressControlLib.IPAddressControl ipaGw;
        private IPAddressControlLib.IPAddressControl ipaIp;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.TextBox txtActive;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.TextBox txtMAC;
        private System.Windows.Forms.Label lblMac;
        private System.Windows.Forms.Button btnFrmExit;
        private System.Windows.Forms.Label lblManual;
    }
}
