namespace NetConfig
{
    partial class frmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.btnExit = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.rdoWst = new System.Windows.Forms.RadioButton();
            this.rdoBtm = new System.Windows.Forms.RadioButton();
            this.rdoWap = new System.Windows.Forms.RadioButton();
            this.rdoEth = new System.Windows.Forms.RadioButton();
            this.btnFrmExit = new System.Windows.Forms.Button();
            this.lblWAP = new System.Windows.Forms.Label();
            this.lblWST = new System.Windows.Forms.Label();
            this.lblBtm = new System.Windows.Forms.Label();
            this.lblEth = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.FlatAppearance.BorderSize = 0;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(12, 193);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(64, 25);
            this.btnExit.TabIndex = 8;
            this.btnExit.Text = "    Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnNext
            // 
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNext.Location = new System.Drawing.Point(304, 193);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(64, 25);
            this.btnNext.TabIndex = 7;
            this.btnNext.Text = "Next    ";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // rdoWst
            // 
            this.rdoWst.AutoSize = true;
            this.rdoWst.Location = new System.Drawing.Point(22, 108);
            this.rdoWst.Name = "rdoWst";
            this.rdoWst.Size = new System.Drawing.Size(14, 13);
            this.rdoWst.TabIndex = 3;
            this.rdoWst.UseVisualStyleBackColor = true;
            this.rdoWst.CheckedChanged += new System.EventHandler(this._IFCE_CheckedChanged);
            // 
            // rdoBtm
            // 
            this.rdoBtm.AutoSize = true;
            this.rdoBtm.Location = new System.Drawing.Point(22, 133);
            this.rdoBtm.Name = "rdoBtm";
            this.rdoBtm.Size = new System.Drawing.Size(14, 13);
            this.rdoBtm.TabIndex = 4;
            this.rdoBtm.UseVisualStyleBackColor = true;
            this.rdoBtm.CheckedChanged += new System.EventHandler(this._IFCE_CheckedChanged);
            // 
            // rdoWap
            // 
            this.rdoWap.AutoSize = true;
            this.rdoWap.Checked = true;
            this.rdoWap.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoWap.Location = new System.Drawing.Point(22, 83);
            this.rdoWap.Name = "rdoWap";
            this.rdoWap.Size = new System.Drawing.Size(14, 13);
            this.rdoWap.TabIndex = 2;
            this.rdoWap.TabStop = true;
            this.rdoWap.UseVisualStyleBackColor = true;
            this.rdoWap.CheckedChanged += new System.EventHandler(this._IFCE_CheckedChanged);
            // 
            // rdoEth
            // 
            this.rdoEth.AutoSize = true;
            this.rdoEth.Location = new System.Drawing.Point(22, 158);
            this.rdoEth.Margin = new System.Windows.Forms.Padding(0);
            this.rdoEth.Name = "rdoEth";
            this.rdoEth.Size = new System.Drawing.Size(14, 13);
            this.rdoEth.TabIndex = 5;
            this.rdoEth.UseVisualStyleBackColor = true;
            this.rdoEth.CheckedChanged += new System.EventHandler(this._IFCE_CheckedChanged);
            // 
            // btnFrmExit
            // 
            this.btnFrmExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnFrmExit.FlatAppearance.BorderSize = 0;
            this.btnFrmExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFrmExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFrmExit.ForeColor = System.Drawing.Color.White;
            this.btnFrmExit.Location = new System.Drawing.Point(352, 0);
            this.btnFrmExit.Margin = new System.Windows.Forms.Padding(0);
            this.btnFrmExit.Name = "btnFrmExit";
            this.btnFrmExit.Size = new System.Drawing.Size(28, 28);
            this.btnFrmExit.TabIndex = 9;
            this.btnFrmExit.Text = "X";
            this.btnFrmExit.UseVisualStyleBackColor = true;
            this.btnFrmExit.Click += new System.EventHandler(this.btnFrmExit_Click);
            // 
            // lblWAP
            // 
            this.lblWAP.AutoSize = true;
            this.lblWAP.Location = new System.Drawing.Point(41, 83);
            this.lblWAP.Name = "lblWAP";
            this.lblWAP.Size = new System.Drawing.Size(48, 13);
            this.lblWAP.TabIndex = 10;
            this.lblWAP.Text = "Wi-Fi AP";
            // 
            // lblWST
            // 
            this.lblWST.AutoSize = true;
            this.lblWST.Location = new System.Drawing.Point(41, 108);
            this.lblWST.Name = "lblWST";
            this.lblWST.Size = new System.Drawing.Size(67, 13);
            this.lblWST.TabIndex = 11;
            this.lblWST.Text = "Wi-Fi Station";
            // 
            // lblBtm
            // 
            this.lblBtm.AutoSize = true;
            this.lblBtm.Location = new System.Drawing.Point(41, 133);
            this.lblBtm.Name = "lblBtm";
            this.lblBtm.Size = new System.Drawing.Size(52, 13);
            this.lblBtm.TabIndex = 12;
            this.lblBtm.Text = "Bluetooth";
            // 
            // lblEth
            // 
            this.lblEth.AutoSize = true;
            this.lblEth.Location = new System.Drawing.Point(41, 158);
            this.lblEth.Name = "lblEth";
            this.lblEth.Size = new System.Drawing.Size(47, 13);
            this.lblEth.TabIndex = 13;
            this.lblEth.Text = "Ethernet";
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(380, 230);
            this.Controls.Add(this.lblEth);
            this.Controls.Add(this.lblBtm);
            this.Controls.Add(this.lblWST);
            this.Controls.Add(this.lblWAP);
            this.Controls.Add(this.btnFrmExit);
            this.Controls.Add(this.rdoEth);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.rdoWap);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.rdoBtm);
            this.Controls.Add(this.rdoWst);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "A8 Network Configuration V1.0a";
            this.TopMost = true;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmMain_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.RadioButton rdoWst;
        private System.Windows.Forms.RadioButton rdoBtm;
        private System.Windows.Forms.RadioButton rdoWap;
        private System.Windows.Forms.RadioButton rdoEth;
        private System.Windows.Forms.Button btnFrmExit;
        private System.Windows.Forms.Label lblWAP;
        private System.Windows.Forms.Label lblWST;
        private System.Windows.Forms.Label lblBtm;
        private System.Windows.Forms.Label lblEth;
    }
}
