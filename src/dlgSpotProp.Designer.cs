namespace TLCEditor
{
    partial class dlgSpotProp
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
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.lbType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lbWidth = new System.Windows.Forms.Label();
            this.cbWidth = new System.Windows.Forms.ComboBox();
            this.lbHeight = new System.Windows.Forms.Label();
            this.cbHeight = new System.Windows.Forms.ComboBox();
            this.ckFill = new System.Windows.Forms.CheckBox();
            this.pFillColor = new System.Windows.Forms.Panel();
            this.btFillColor = new System.Windows.Forms.Button();
            this.ckGradient = new System.Windows.Forms.CheckBox();
            this.cbGradMode = new System.Windows.Forms.ComboBox();
            this.pGradColor = new System.Windows.Forms.Panel();
            this.btGradColor = new System.Windows.Forms.Button();
            this.lbTransparence = new System.Windows.Forms.Label();
            this.nudTransparence = new System.Windows.Forms.NumericUpDown();
            this.lbBorderStyle = new System.Windows.Forms.Label();
            this.cbBorderStyle = new System.Windows.Forms.ComboBox();
            this.pBorderColor = new System.Windows.Forms.Panel();
            this.btBorderColor = new System.Windows.Forms.Button();
            this.lbBorderWidth = new System.Windows.Forms.Label();
            this.cbBorderWidth = new System.Windows.Forms.ComboBox();
            this.lbLabel = new System.Windows.Forms.Label();
            this.pLabelColor = new System.Windows.Forms.Panel();
            this.btLabelColor = new System.Windows.Forms.Button();
            this.lbLabelFont = new System.Windows.Forms.Label();
            this.btLabelFont = new System.Windows.Forms.Button();
            this.lbRf = new System.Windows.Forms.Label();
            this.cbRf = new System.Windows.Forms.ComboBox();
            this.ckShowRf = new System.Windows.Forms.CheckBox();
            this.ckShowLabel = new System.Windows.Forms.CheckBox();
            this.btDefault = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbType
            // 
            this.lbType.AutoSize = true;
            this.lbType.Location = new System.Drawing.Point(12, 15);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(100, 15);
            this.lbType.TabIndex = 0;
            this.lbType.Text = "Shape";
            // 
            // cbType
            // 
            this.cbType.Location = new System.Drawing.Point(130, 12);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(120, 23);
            this.cbType.TabIndex = 1;
            // 
            // lbWidth
            // 
            this.lbWidth.AutoSize = true;
            this.lbWidth.Location = new System.Drawing.Point(12, 45);
            this.lbWidth.Name = "lbWidth";
            this.lbWidth.Size = new System.Drawing.Size(100, 15);
            this.lbWidth.TabIndex = 2;
            this.lbWidth.Text = "Width";
            // 
            // cbWidth
            // 
            this.cbWidth.Location = new System.Drawing.Point(130, 42);
            this.cbWidth.Name = "cbWidth";
            this.cbWidth.Size = new System.Drawing.Size(60, 23);
            this.cbWidth.TabIndex = 3;
            // 
            // lbHeight
            // 
            this.lbHeight.AutoSize = true;
            this.lbHeight.Location = new System.Drawing.Point(205, 45);
            this.lbHeight.Name = "lbHeight";
            this.lbHeight.Size = new System.Drawing.Size(50, 15);
            this.lbHeight.TabIndex = 4;
            this.lbHeight.Text = "Height";
            // 
            // cbHeight
            // 
            this.cbHeight.Location = new System.Drawing.Point(260, 42);
            this.cbHeight.Name = "cbHeight";
            this.cbHeight.Size = new System.Drawing.Size(60, 23);
            this.cbHeight.TabIndex = 5;
            // 
            // ckFill
            // 
            this.ckFill.Location = new System.Drawing.Point(12, 72);
            this.ckFill.Name = "ckFill";
            this.ckFill.Size = new System.Drawing.Size(100, 21);
            this.ckFill.TabIndex = 6;
            this.ckFill.Text = "Fill";
            // 
            // pFillColor
            // 
            this.pFillColor.Location = new System.Drawing.Point(130, 72);
            this.pFillColor.Name = "pFillColor";
            this.pFillColor.Size = new System.Drawing.Size(40, 21);
            this.pFillColor.TabIndex = 7;
            this.pFillColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // btFillColor
            // 
            this.btFillColor.Location = new System.Drawing.Point(175, 72);
            this.btFillColor.Name = "btFillColor";
            this.btFillColor.Size = new System.Drawing.Size(30, 25);
            this.btFillColor.TabIndex = 8;
            this.btFillColor.Text = "...";
            this.btFillColor.UseVisualStyleBackColor = true;
            this.btFillColor.Click += new System.EventHandler(this.btFillColor_Click);
            // 
            // ckGradient
            // 
            this.ckGradient.Location = new System.Drawing.Point(12, 102);
            this.ckGradient.Name = "ckGradient";
            this.ckGradient.Size = new System.Drawing.Size(100, 21);
            this.ckGradient.TabIndex = 9;
            this.ckGradient.Text = "Gradient";
            // 
            // cbGradMode
            // 
            this.cbGradMode.Location = new System.Drawing.Point(130, 102);
            this.cbGradMode.Name = "cbGradMode";
            this.cbGradMode.Size = new System.Drawing.Size(170, 23);
            this.cbGradMode.TabIndex = 10;
            // 
            // pGradColor
            // 
            this.pGradColor.Location = new System.Drawing.Point(305, 102);
            this.pGradColor.Name = "pGradColor";
            this.pGradColor.Size = new System.Drawing.Size(40, 21);
            this.pGradColor.TabIndex = 11;
            this.pGradColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // btGradColor
            // 
            this.btGradColor.Location = new System.Drawing.Point(350, 102);
            this.btGradColor.Name = "btGradColor";
            this.btGradColor.Size = new System.Drawing.Size(30, 25);
            this.btGradColor.TabIndex = 12;
            this.btGradColor.Text = "...";
            this.btGradColor.UseVisualStyleBackColor = true;
            this.btGradColor.Click += new System.EventHandler(this.btGradColor_Click);
            // 
            // lbTransparence
            // 
            this.lbTransparence.AutoSize = true;
            this.lbTransparence.Location = new System.Drawing.Point(12, 135);
            this.lbTransparence.Name = "lbTransparence";
            this.lbTransparence.Size = new System.Drawing.Size(110, 15);
            this.lbTransparence.TabIndex = 13;
            this.lbTransparence.Text = "Transparency (%)";
            // 
            // nudTransparence
            // 
            this.nudTransparence.Location = new System.Drawing.Point(130, 132);
            this.nudTransparence.Name = "nudTransparence";
            this.nudTransparence.Size = new System.Drawing.Size(60, 23);
            this.nudTransparence.TabIndex = 14;
            // 
            // lbBorderStyle
            // 
            this.lbBorderStyle.AutoSize = true;
            this.lbBorderStyle.Location = new System.Drawing.Point(12, 165);
            this.lbBorderStyle.Name = "lbBorderStyle";
            this.lbBorderStyle.Size = new System.Drawing.Size(100, 15);
            this.lbBorderStyle.TabIndex = 15;
            this.lbBorderStyle.Text = "Border";
            // 
            // cbBorderStyle
            // 
            this.cbBorderStyle.Location = new System.Drawing.Point(130, 162);
            this.cbBorderStyle.Name = "cbBorderStyle";
            this.cbBorderStyle.Size = new System.Drawing.Size(100, 23);
            this.cbBorderStyle.TabIndex = 16;
            // 
            // pBorderColor
            // 
            this.pBorderColor.Location = new System.Drawing.Point(235, 162);
            this.pBorderColor.Name = "pBorderColor";
            this.pBorderColor.Size = new System.Drawing.Size(40, 21);
            this.pBorderColor.TabIndex = 17;
            this.pBorderColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // btBorderColor
            // 
            this.btBorderColor.Location = new System.Drawing.Point(280, 162);
            this.btBorderColor.Name = "btBorderColor";
            this.btBorderColor.Size = new System.Drawing.Size(30, 25);
            this.btBorderColor.TabIndex = 18;
            this.btBorderColor.Text = "...";
            this.btBorderColor.UseVisualStyleBackColor = true;
            this.btBorderColor.Click += new System.EventHandler(this.btBorderColor_Click);
            // 
            // lbBorderWidth
            // 
            this.lbBorderWidth.AutoSize = true;
            this.lbBorderWidth.Location = new System.Drawing.Point(12, 195);
            this.lbBorderWidth.Name = "lbBorderWidth";
            this.lbBorderWidth.Size = new System.Drawing.Size(100, 15);
            this.lbBorderWidth.TabIndex = 19;
            this.lbBorderWidth.Text = "Border width";
            // 
            // cbBorderWidth
            // 
            this.cbBorderWidth.Location = new System.Drawing.Point(130, 192);
            this.cbBorderWidth.Name = "cbBorderWidth";
            this.cbBorderWidth.Size = new System.Drawing.Size(60, 23);
            this.cbBorderWidth.TabIndex = 20;
            // 
            // lbLabel
            // 
            this.lbLabel.AutoSize = true;
            this.lbLabel.Location = new System.Drawing.Point(12, 225);
            this.lbLabel.Name = "lbLabel";
            this.lbLabel.Size = new System.Drawing.Size(100, 15);
            this.lbLabel.TabIndex = 21;
            this.lbLabel.Text = "Label";
            // 
            // pLabelColor
            // 
            this.pLabelColor.Location = new System.Drawing.Point(130, 222);
            this.pLabelColor.Name = "pLabelColor";
            this.pLabelColor.Size = new System.Drawing.Size(40, 21);
            this.pLabelColor.TabIndex = 22;
            this.pLabelColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // btLabelColor
            // 
            this.btLabelColor.Location = new System.Drawing.Point(175, 222);
            this.btLabelColor.Name = "btLabelColor";
            this.btLabelColor.Size = new System.Drawing.Size(30, 25);
            this.btLabelColor.TabIndex = 23;
            this.btLabelColor.Text = "...";
            this.btLabelColor.UseVisualStyleBackColor = true;
            this.btLabelColor.Click += new System.EventHandler(this.btLabelColor_Click);
            // 
            // lbLabelFont
            // 
            this.lbLabelFont.AutoSize = true;
            this.lbLabelFont.Location = new System.Drawing.Point(215, 225);
            this.lbLabelFont.Name = "lbLabelFont";
            this.lbLabelFont.Size = new System.Drawing.Size(100, 15);
            this.lbLabelFont.TabIndex = 24;
            this.lbLabelFont.Text = "";
            // 
            // btLabelFont
            // 
            this.btLabelFont.Location = new System.Drawing.Point(330, 222);
            this.btLabelFont.Name = "btLabelFont";
            this.btLabelFont.Size = new System.Drawing.Size(55, 25);
            this.btLabelFont.TabIndex = 25;
            this.btLabelFont.Text = "Font...";
            this.btLabelFont.UseVisualStyleBackColor = true;
            this.btLabelFont.Click += new System.EventHandler(this.btLabelFont_Click);
            // 
            // lbRf
            // 
            this.lbRf.AutoSize = true;
            this.lbRf.Location = new System.Drawing.Point(12, 255);
            this.lbRf.Name = "lbRf";
            this.lbRf.Size = new System.Drawing.Size(100, 15);
            this.lbRf.TabIndex = 26;
            this.lbRf.Text = "Rf";
            // 
            // cbRf
            // 
            this.cbRf.Location = new System.Drawing.Point(130, 252);
            this.cbRf.Name = "cbRf";
            this.cbRf.Size = new System.Drawing.Size(70, 23);
            this.cbRf.TabIndex = 27;
            // 
            // ckShowRf
            // 
            this.ckShowRf.Location = new System.Drawing.Point(12, 282);
            this.ckShowRf.Name = "ckShowRf";
            this.ckShowRf.Size = new System.Drawing.Size(100, 21);
            this.ckShowRf.TabIndex = 28;
            this.ckShowRf.Text = "Show Rf";
            // 
            // ckShowLabel
            // 
            this.ckShowLabel.Location = new System.Drawing.Point(130, 282);
            this.ckShowLabel.Name = "ckShowLabel";
            this.ckShowLabel.Size = new System.Drawing.Size(100, 21);
            this.ckShowLabel.TabIndex = 29;
            this.ckShowLabel.Text = "Show label";
            // 
            // btDefault
            // 
            this.btDefault.Location = new System.Drawing.Point(12, 317);
            this.btDefault.Name = "btDefault";
            this.btDefault.Size = new System.Drawing.Size(110, 25);
            this.btDefault.TabIndex = 30;
            this.btDefault.Text = "Set as Default";
            this.btDefault.UseVisualStyleBackColor = true;
            this.btDefault.Click += new System.EventHandler(this.btDefault_Click);
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(220, 317);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 25);
            this.btOk.TabIndex = 31;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(305, 317);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 25);
            this.btCancel.TabIndex = 32;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // dlgSpotProp
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(395, 352);
            this.Controls.Add(this.lbType);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.lbWidth);
            this.Controls.Add(this.cbWidth);
            this.Controls.Add(this.lbHeight);
            this.Controls.Add(this.cbHeight);
            this.Controls.Add(this.ckFill);
            this.Controls.Add(this.pFillColor);
            this.Controls.Add(this.btFillColor);
            this.Controls.Add(this.ckGradient);
            this.Controls.Add(this.cbGradMode);
            this.Controls.Add(this.pGradColor);
            this.Controls.Add(this.btGradColor);
            this.Controls.Add(this.lbTransparence);
            this.Controls.Add(this.nudTransparence);
            this.Controls.Add(this.lbBorderStyle);
            this.Controls.Add(this.cbBorderStyle);
            this.Controls.Add(this.pBorderColor);
            this.Controls.Add(this.btBorderColor);
            this.Controls.Add(this.lbBorderWidth);
            this.Controls.Add(this.cbBorderWidth);
            this.Controls.Add(this.lbLabel);
            this.Controls.Add(this.pLabelColor);
            this.Controls.Add(this.btLabelColor);
            this.Controls.Add(this.lbLabelFont);
            this.Controls.Add(this.btLabelFont);
            this.Controls.Add(this.lbRf);
            this.Controls.Add(this.cbRf);
            this.Controls.Add(this.ckShowRf);
            this.Controls.Add(this.ckShowLabel);
            this.Controls.Add(this.btDefault);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgSpotProp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Spot Properties";
            this.Load += new System.EventHandler(this.dlgSpotProp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.Label lbType;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lbWidth;
        private System.Windows.Forms.ComboBox cbWidth;
        private System.Windows.Forms.Label lbHeight;
        private System.Windows.Forms.ComboBox cbHeight;
        private System.Windows.Forms.CheckBox ckFill;
        private System.Windows.Forms.Panel pFillColor;
        private System.Windows.Forms.Button btFillColor;
        private System.Windows.Forms.CheckBox ckGradient;
        private System.Windows.Forms.ComboBox cbGradMode;
        private System.Windows.Forms.Panel pGradColor;
        private System.Windows.Forms.Button btGradColor;
        private System.Windows.Forms.Label lbTransparence;
        private System.Windows.Forms.NumericUpDown nudTransparence;
        private System.Windows.Forms.Label lbBorderStyle;
        private System.Windows.Forms.ComboBox cbBorderStyle;
        private System.Windows.Forms.Panel pBorderColor;
        private System.Windows.Forms.Button btBorderColor;
        private System.Windows.Forms.Label lbBorderWidth;
        private System.Windows.Forms.ComboBox cbBorderWidth;
        private System.Windows.Forms.Label lbLabel;
        private System.Windows.Forms.Panel pLabelColor;
        private System.Windows.Forms.Button btLabelColor;
        private System.Windows.Forms.Label lbLabelFont;
        private System.Windows.Forms.Button btLabelFont;
        private System.Windows.Forms.Label lbRf;
        private System.Windows.Forms.ComboBox cbRf;
        private System.Windows.Forms.CheckBox ckShowRf;
        private System.Windows.Forms.CheckBox ckShowLabel;
        private System.Windows.Forms.Button btDefault;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
    }
}
