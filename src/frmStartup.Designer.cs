namespace TLCEditor
{
    partial class frmStartup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStartup));
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.picCompany = new System.Windows.Forms.PictureBox();
            this.btClose = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.lbCopyRight2 = new System.Windows.Forms.Label();
            this.lbCopyRight1 = new System.Windows.Forms.Label();
            this.lbAppInfo = new System.Windows.Forms.Label();
            this.lbLicense = new System.Windows.Forms.Label();
            this.lbExpire = new System.Windows.Forms.Label();
            this.lbExpireDate = new System.Windows.Forms.Label();
            this.btLicense = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompany)).BeginInit();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picLogo.Image = global::TLCEditor.Properties.Resources.tlcLogo1;
            this.picLogo.Location = new System.Drawing.Point(27, 25);
            this.picLogo.Margin = new System.Windows.Forms.Padding(0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(84, 85);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // picCompany
            // 
            this.picCompany.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCompany.Image = global::TLCEditor.Properties.Resources.garrovel;
            this.picCompany.Location = new System.Drawing.Point(309, -1);
            this.picCompany.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picCompany.Name = "picCompany";
            this.picCompany.Size = new System.Drawing.Size(100, 29);
            this.picCompany.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCompany.TabIndex = 6;
            this.picCompany.TabStop = false;
            this.picCompany.Click += new System.EventHandler(this.picCompany_Click);
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(324, 135);
            this.btClose.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(60, 22);
            this.btClose.TabIndex = 8;
            this.btClose.Text = "Close";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(123, 142);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(59, 15);
            this.linkLabel1.TabIndex = 6;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Garrovel";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // lbCopyRight2
            // 
            this.lbCopyRight2.AutoSize = true;
            this.lbCopyRight2.Font = new System.Drawing.Font("MS UI Gothic", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbCopyRight2.ForeColor = System.Drawing.Color.Black;
            this.lbCopyRight2.Location = new System.Drawing.Point(181, 144);
            this.lbCopyRight2.Name = "lbCopyRight2";
            this.lbCopyRight2.Size = new System.Drawing.Size(65, 14);
            this.lbCopyRight2.TabIndex = 7;
            this.lbCopyRight2.Text = "copyRight";
            // 
            // lbCopyRight1
            // 
            this.lbCopyRight1.AutoSize = true;
            this.lbCopyRight1.Font = new System.Drawing.Font("MS UI Gothic", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbCopyRight1.ForeColor = System.Drawing.Color.Black;
            this.lbCopyRight1.Location = new System.Drawing.Point(12, 144);
            this.lbCopyRight1.Name = "lbCopyRight1";
            this.lbCopyRight1.Size = new System.Drawing.Size(65, 14);
            this.lbCopyRight1.TabIndex = 5;
            this.lbCopyRight1.Text = "copyRight";
            // 
            // lbAppInfo
            // 
            this.lbAppInfo.AutoSize = true;
            this.lbAppInfo.Font = new System.Drawing.Font("MS UI Gothic", 19.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbAppInfo.ForeColor = System.Drawing.Color.Black;
            this.lbAppInfo.Location = new System.Drawing.Point(115, 76);
            this.lbAppInfo.Name = "lbAppInfo";
            this.lbAppInfo.Size = new System.Drawing.Size(122, 33);
            this.lbAppInfo.TabIndex = 0;
            this.lbAppInfo.Text = "appInfo";
            // 
            // lbLicense
            // 
            this.lbLicense.AutoSize = true;
            this.lbLicense.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbLicense.ForeColor = System.Drawing.Color.Black;
            this.lbLicense.Location = new System.Drawing.Point(24, 129);
            this.lbLicense.Name = "lbLicense";
            this.lbLicense.Size = new System.Drawing.Size(64, 15);
            this.lbLicense.TabIndex = 4;
            this.lbLicense.Text = "License";
            // 
            // lbExpire
            // 
            this.lbExpire.AutoSize = true;
            this.lbExpire.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbExpire.ForeColor = System.Drawing.Color.Red;
            this.lbExpire.Location = new System.Drawing.Point(209, 109);
            this.lbExpire.Name = "lbExpire";
            this.lbExpire.Size = new System.Drawing.Size(95, 15);
            this.lbExpire.TabIndex = 2;
            this.lbExpire.Text = "Expire Date:";
            // 
            // lbExpireDate
            // 
            this.lbExpireDate.AutoSize = true;
            this.lbExpireDate.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbExpireDate.ForeColor = System.Drawing.Color.Red;
            this.lbExpireDate.Location = new System.Drawing.Point(307, 109);
            this.lbExpireDate.Name = "lbExpireDate";
            this.lbExpireDate.Size = new System.Drawing.Size(92, 15);
            this.lbExpireDate.TabIndex = 3;
            this.lbExpireDate.Text = "Expire date:";
            // 
            // btLicense
            // 
            this.btLicense.Location = new System.Drawing.Point(275, 82);
            this.btLicense.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btLicense.Name = "btLicense";
            this.btLicense.Size = new System.Drawing.Size(109, 22);
            this.btLicense.TabIndex = 1;
            this.btLicense.Text = "Load License...";
            this.btLicense.UseVisualStyleBackColor = true;
            this.btLicense.Click += new System.EventHandler(this.btLicense_Click);
            // 
            // frmStartup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(420, 184);
            this.Controls.Add(this.btLicense);
            this.Controls.Add(this.lbExpireDate);
            this.Controls.Add(this.lbExpire);
            this.Controls.Add(this.lbLicense);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.lbCopyRight2);
            this.Controls.Add(this.lbCopyRight1);
            this.Controls.Add(this.lbAppInfo);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.picCompany);
            this.Controls.Add(this.picLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStartup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Startup";
            this.Load += new System.EventHandler(this.Startup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompany)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.PictureBox picCompany;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label lbCopyRight2;
        private System.Windows.Forms.Label lbCopyRight1;
        private System.Windows.Forms.Label lbAppInfo;
        private System.Windows.Forms.Label lbLicense;
        private System.Windows.Forms.Label lbExpire;
        private System.Windows.Forms.Label lbExpireDate;
        private System.Windows.Forms.Button btLicense;
    }
}
