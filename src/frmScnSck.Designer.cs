namespace NetConfig
{
    partial class frmScnSck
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScnSck));
            this.lsvSck = new System.Windows.Forms.ListView();
            this.chNo = new System.Windows.Forms.ColumnHeader();
            this.chIp = new System.Windows.Forms.ColumnHeader();
            this.chIPos = new System.Windows.Forms.ColumnHeader();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnFrmExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lsvSck
            // 
            this.lsvSck.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNo,
            this.chIp,
            this.chIPos});
            this.lsvSck.FullRowSelect = true;
            this.lsvSck.HideSelection = false;
            this.lsvSck.Location = new System.Drawing.Point(25, 48);
            this.lsvSck.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lsvSck.Name = "lsvSck";
            this.lsvSck.Size = new System.Drawing.Size(330, 130);
            this.lsvSck.TabIndex = 1;
            this.lsvSck.UseCompatibleStateImageBehavior = false;
            this.lsvSck.View = System.Windows.Forms.View.Details;
            // 
            // chNo
            // 
            this.chNo.Text = "No";
            this.chNo.Width = 50;
            // 
            // chIp
            // 
            this.chIp.Text = "IP Address (MAC)";
            this.chIp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chIp.Width = 280;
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
            this.btnNext.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(64, 25);
            this.btnNext.TabIndex = 2;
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
            this.btnPrev.TabIndex = 3;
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
            this.btnFrmExit.TabIndex = 4;
            this.btnFrmExit.Text = "X";
            this.btnFrmExit.UseVisualStyleBackColor = true;
            this.btnFrmExit.Click += new System.EventHandler(this.btnFrmExit_Click);
            // 
            // frmScnSck
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(380, 230);
            this.Controls.Add(this.btnFrmExit);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.lsvSck);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmScnSck";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "A8 Printer Search by Ethernet (WIFI)";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._FormClosing);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmScnSck_Paint);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView lsvSck;
        private System.Windows.Forms.ColumnHeader chNo;
        private System.Windows.Forms.ColumnHeader chIp;
        private System.Windows.Forms.ColumnHeader chIPos;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnFrmExit;
    }
}
