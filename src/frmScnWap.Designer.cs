namespace NetConfig
{
    partial class frmScnWap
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScnWap));
            this.lsvWap = new System.Windows.Forms.ListView();
            this.chNo = new System.Windows.Forms.ColumnHeader();
            this.chSsid = new System.Windows.Forms.ColumnHeader();
            this.chRssi = new System.Windows.Forms.ColumnHeader();
            this.chIPos = new System.Windows.Forms.ColumnHeader();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnFrmExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lsvWap
            // 
            this.lsvWap.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNo,
            this.chSsid,
            this.chRssi,
            this.chIPos});
            this.lsvWap.FullRowSelect = true;
            this.lsvWap.HideSelection = false;
            this.lsvWap.Location = new System.Drawing.Point(24, 48);
            this.lsvWap.Name = "lsvWap";
            this.lsvWap.Size = new System.Drawing.Size(330, 130);
            this.lsvWap.TabIndex = 0;
            this.lsvWap.UseCompatibleStateImageBehavior = false;
            this.lsvWap.View = System.Windows.Forms.View.Details;
            // 
            // chNo
            // 
            this.chNo.Text = "No";
            this.chNo.Width = 50;
            // 
            // chSsid
            // 
            this.chSsid.Text = "SSID";
            this.chSsid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chSsid.Width = 180;
            // 
            // chRssi
            // 
            this.chRssi.Text = "RSSI";
            this.chRssi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chRssi.Width = 100;
            // 
            // chIPos
            // 
            this.chIPos.Width = 0;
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
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next   ";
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
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(64, 25);
            this.btnPrev.TabIndex = 2;
            this.btnPrev.Text = "    Prev";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnFrmExit
            // 
            this.btnFrmExit.FlatAppearance.BorderSize = 0;
            this.btnFrmExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFrmExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFrmExit.ForeColor = System.Drawing.Color.White;
            this.btnFrmExit.Location = new System.Drawing.Point(352, 0);
            this.btnFrmExit.Name = "btnFrmExit";
            this.btnFrmExit.Size = new System.Drawing.Size(28, 28);
            this.btnFrmExit.TabIndex = 3;
            this.btnFrmExit.Text = "X";
            this.btnFrmExit.UseVisualStyleBackColor = true;
            this.btnFrmExit.Click += new System.EventHandler(this.btnFrmExit_Click);
            // 
            // frmScnWap
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(380, 230);
            this.Controls.Add(this.btnFrmExit);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.lsvWap);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmScnWap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "A8 Printer Search by WIFI AP";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._FormClosing);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmScnWap_Paint);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView lsvWap;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.ColumnHeader chNo;
        private System.Windows.Forms.ColumnHeader chSsid;
        private System.Windows.Forms.ColumnHeader chRssi;
        private System.Windows.Forms.ColumnHeader chIPos;
        private System.Windows.Forms.Button btnFrmExit;
    }
}
