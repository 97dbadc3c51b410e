namespace NetConfig
{
    partial class frmChgWif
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChgWif));
            this.rdoWap = new System.Windows.Forms.RadioButton();
            this.rdoBtm = new System.Windows.Forms.RadioButton();
            this.rdoWst = new System.Windows.Forms.RadioButton();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnFrmExit = new System.Windows.Forms.Button();
            this.chkBTDual = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // rdoWap
            // 
            this.rdoWap.AutoSize = true;
            this.rdoWap.Location = new System.Drawing.Point(22, 83);
            this.rdoWap.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdoWap.Name = "rdoWap";
            this.rdoWap.Size = new System.Drawing.Size(71, 19);
            this.rdoWap.TabIndex = 2;
            this.rdoWap.Text = "Wi-Fi AP";
            this.rdoWap.UseVisualStyleBackColor = true;
            this.rdoWap.CheckedChanged += new System.EventHandler(this._IFCE_CheckedChanged);
            // 
            // rdoBtm
            // 
            this.rdoBtm.AutoSize = true;
            this.rdoBtm.Location = new System.Drawing.Point(22, 133);
            this.rdoBtm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdoBtm.Name = "rdoBtm";
            this.rdoBtm.Size = new System.Drawing.Size(77, 19);
            this.rdoBtm.TabIndex = 4;
            this.rdoBtm.Text = "Bluetooth";
            this.rdoBtm.UseVisualStyleBackColor = true;
            this.rdoBtm.CheckedChanged += new System.EventHandler(this._IFCE_CheckedChanged);
            // 
            // rdoWst
            // 
            this.rdoWst.AutoSize = true;
            this.rdoWst.Location = new System.Drawing.Point(22, 108);
            this.rdoWst.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdoWst.Name = "rdoWst";
            this.rdoWst.Size = new System.Drawing.Size(94, 19);
            this.rdoWst.TabIndex = 3;
            this.rdoWst.Text = "Wi-Fi Station";
            this.rdoWst.UseVisualStyleBackColor = true;
            this.rdoWst.CheckedChanged += new System.EventHandler(this._IFCE_CheckedChanged);
            // 
            // btnNext
            // 
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNext.Location = new System.Drawing.Point(304, 193);
            this.btnNext.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(64, 25);
            this.btnNext.TabIndex = 7;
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
            this.btnPrev.Location = new System.Drawing.Point(12, 193);
            this.btnPrev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(64, 25);
            this.btnPrev.TabIndex = 8;
            this.btnPrev.Text = "    Prev";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnFrmExit
            // 
            this.btnFrmExit.FlatAppearance.BorderSize = 0;
            this.btnFrmExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFrmExit.ForeColor = System.Drawing.Color.White;
            this.btnFrmExit.Location = new System.Drawing.Point(352, 0);
            this.btnFrmExit.Name = "btnFrmExit";
            this.btnFrmExit.Size = new System.Drawing.Size(28, 28);
            this.btnFrmExit.TabIndex = 9;
            this.btnFrmExit.Text = "X";
            this.btnFrmExit.UseVisualStyleBackColor = true;
            this.btnFrmExit.Click += new System.EventHandler(this.btnFrmExit_Click);
            // 
            // chkBTDual
            // 
            this.chkBTDual.AutoSize = true;
            this.chkBTDual.Location = new System.Drawing.Point(43, 159);
            this.chkBTDual.Name = "chkBTDual";
            this.chkBTDual.Size = new System.Drawing.Size(156, 19);
            this.chkBTDual.TabIndex = 10;
            this.chkBTDual.Text = "Adding BLE Mode (iOS)";
            this.chkBTDual.UseVisualStyleBackColor = true;
            // 
            // frmChgWif
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(380, 230);
            this.Controls.Add(this.chkBTDual);
            this.Controls.Add(this.btnFrmExit);
            this.Controls.Add(this.rdoWap);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.rdoBtm);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.rdoWst);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChgWif";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "A8 Change the wireless interface";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._FormClosing);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmChgWif_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.RadioButton rdoWap;
        private System.Windows.Forms.RadioButton rdoBtm;
        private System.Windows.Forms.RadioButton rdoWst;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnFrmExit;
        private System.Windows.Forms.CheckBox chkBTDual;
    }
}
