namespace TLCEditor
{
    partial class dlgPlateProp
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
            this.lbBG = new System.Windows.Forms.Label();
            this.pBGColor = new System.Windows.Forms.Panel();
            this.btBGColor = new System.Windows.Forms.Button();
            this.lbBorder = new System.Windows.Forms.Label();
            this.pBorderColor = new System.Windows.Forms.Panel();
            this.btBorderColor = new System.Windows.Forms.Button();
            this.cbBorderWidth = new System.Windows.Forms.ComboBox();
            this.lbSE = new System.Windows.Forms.Label();
            this.pSEColor = new System.Windows.Forms.Panel();
            this.btSEColor = new System.Windows.Forms.Button();
            this.cbSEWidth = new System.Windows.Forms.ComboBox();
            this.lbLane = new System.Windows.Forms.Label();
            this.pLaneColor = new System.Windows.Forms.Panel();
            this.btLaneColor = new System.Windows.Forms.Button();
            this.cbLaneWidth = new System.Windows.Forms.ComboBox();
            this.cbLaneStyle = new System.Windows.Forms.ComboBox();
            this.lbRfText = new System.Windows.Forms.Label();
            this.pRfColor = new System.Windows.Forms.Panel();
            this.btRfColor = new System.Windows.Forms.Button();
            this.lbRfFont = new System.Windows.Forms.Label();
            this.btRfFont = new System.Windows.Forms.Button();
            this.ckUsePltDefSize = new System.Windows.Forms.CheckBox();
            this.txCopyW = new System.Windows.Forms.TextBox();
            this.lbCopyX = new System.Windows.Forms.Label();
            this.txCopyH = new System.Windows.Forms.TextBox();
            this.lbCopyUnit = new System.Windows.Forms.Label();
            this.lbPrint = new System.Windows.Forms.Label();
            this.txPrintW = new System.Windows.Forms.TextBox();
            this.lbPrintX = new System.Windows.Forms.Label();
            this.txPrintH = new System.Windows.Forms.TextBox();
            this.lbPrintUnit = new System.Windows.Forms.Label();
            this.lbLanes = new System.Windows.Forms.Label();
            this.cbLanes = new System.Windows.Forms.ComboBox();
            this.btDefault = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbBG
            // 
            this.lbBG.AutoSize = true;
            this.lbBG.Location = new System.Drawing.Point(12, 15);
            this.lbBG.Name = "lbBG";
            this.lbBG.Size = new System.Drawing.Size(110, 15);
            this.lbBG.TabIndex = 0;
            this.lbBG.Text = "Background";
            // 
            // pBGColor
            // 
            this.pBGColor.Location = new System.Drawing.Point(130, 12);
            this.pBGColor.Name = "pBGColor";
            this.pBGColor.Size = new System.Drawing.Size(40, 21);
            this.pBGColor.TabIndex = 1;
            this.pBGColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // btBGColor
            // 
            this.btBGColor.Location = new System.Drawing.Point(175, 12);
            this.btBGColor.Name = "btBGColor";
            this.btBGColor.Size = new System.Drawing.Size(30, 25);
            this.btBGColor.TabIndex = 2;
            this.btBGColor.Text = "...";
            this.btBGColor.UseVisualStyleBackColor = true;
            this.btBGColor.Click += new System.EventHandler(this.btBGColor_Click);
            // 
            // lbBorder
            // 
            this.lbBorder.AutoSize = true;
            this.lbBorder.Location = new System.Drawing.Point(12, 45);
            this.lbBorder.Name = "lbBorder";
            this.lbBorder.Size = new System.Drawing.Size(110, 15);
            this.lbBorder.TabIndex = 3;
            this.lbBorder.Text = "Border";
            // 
            // pBorderColor
            // 
            this.pBorderColor.Location = new System.Drawing.Point(130, 42);
            this.pBorderColor.Name = "pBorderColor";
            this.pBorderColor.Size = new System.Drawing.Size(40, 21);
            this.pBorderColor.TabIndex = 4;
            this.pBorderColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // btBorderColor
            // 
            this.btBorderColor.Location = new System.Drawing.Point(175, 42);
            this.btBorderColor.Name = "btBorderColor";
            this.btBorderColor.Size = new System.Drawing.Size(30, 25);
            this.btBorderColor.TabIndex = 5;
            this.btBorderColor.Text = "...";
            this.btBorderColor.UseVisualStyleBackColor = true;
            this.btBorderColor.Click += new System.EventHandler(this.btBorderColor_Click);
            // 
            // cbBorderWidth
            // 
            this.cbBorderWidth.Location = new System.Drawing.Point(215, 42);
            this.cbBorderWidth.Name = "cbBorderWidth";
            this.cbBorderWidth.Size = new System.Drawing.Size(60, 23);
            this.cbBorderWidth.TabIndex = 6;
            // 
            // lbSE
            // 
            this.lbSE.AutoSize = true;
            this.lbSE.Location = new System.Drawing.Point(12, 75);
            this.lbSE.Name = "lbSE";
            this.lbSE.Size = new System.Drawing.Size(110, 15);
            this.lbSE.TabIndex = 7;
            this.lbSE.Text = "Start/End line";
            // 
            // pSEColor
            // 
            this.pSEColor.Location = new System.Drawing.Point(130, 72);
            this.pSEColor.Name = "pSEColor";
            this.pSEColor.Size = new System.Drawing.Size(40, 21);
            this.pSEColor.TabIndex = 8;
            this.pSEColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // btSEColor
            // 
            this.btSEColor.Location = new System.Drawing.Point(175, 72);
            this.btSEColor.Name = "btSEColor";
            this.btSEColor.Size = new System.Drawing.Size(30, 25);
            this.btSEColor.TabIndex = 9;
            this.btSEColor.Text = "...";
            this.btSEColor.UseVisualStyleBackColor = true;
            this.btSEColor.Click += new System.EventHandler(this.btSEColor_Click);
            // 
            // cbSEWidth
            // 
            this.cbSEWidth.Location = new System.Drawing.Point(215, 72);
            this.cbSEWidth.Name = "cbSEWidth";
            this.cbSEWidth.Size = new System.Drawing.Size(60, 23);
            this.cbSEWidth.TabIndex = 10;
            // 
            // lbLane
            // 
            this.lbLane.AutoSize = true;
            this.lbLane.Location = new System.Drawing.Point(12, 105);
            this.lbLane.Name = "lbLane";
            this.lbLane.Size = new System.Drawing.Size(110, 15);
            this.lbLane.TabIndex = 11;
            this.lbLane.Text = "Lane line";
            // 
            // pLaneColor
            // 
            this.pLaneColor.Location = new System.Drawing.Point(130, 102);
            this.pLaneColor.Name = "pLaneColor";
            this.pLaneColor.Size = new System.Drawing.Size(40, 21);
            this.pLaneColor.TabIndex = 12;
            this.pLaneColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // btLaneColor
            // 
            this.btLaneColor.Location = new System.Drawing.Point(175, 102);
            this.btLaneColor.Name = "btLaneColor";
            this.btLaneColor.Size = new System.Drawing.Size(30, 25);
            this.btLaneColor.TabIndex = 13;
            this.btLaneColor.Text = "...";
            this.btLaneColor.UseVisualStyleBackColor = true;
            this.btLaneColor.Click += new System.EventHandler(this.btLaneColor_Click);
            // 
            // cbLaneWidth
            // 
            this.cbLaneWidth.Location = new System.Drawing.Point(215, 102);
            this.cbLaneWidth.Name = "cbLaneWidth";
            this.cbLaneWidth.Size = new System.Drawing.Size(60, 23);
            this.cbLaneWidth.TabIndex = 14;
            // 
            // cbLaneStyle
            // 
            this.cbLaneStyle.Location = new System.Drawing.Point(280, 102);
            this.cbLaneStyle.Name = "cbLaneStyle";
            this.cbLaneStyle.Size = new System.Drawing.Size(100, 23);
            this.cbLaneStyle.TabIndex = 15;
            // 
            // lbRfText
            // 
            this.lbRfText.AutoSize = true;
            this.lbRfText.Location = new System.Drawing.Point(12, 135);
            this.lbRfText.Name = "lbRfText";
            this.lbRfText.Size = new System.Drawing.Size(110, 15);
            this.lbRfText.TabIndex = 16;
            this.lbRfText.Text = "Rf and name text";
            // 
            // pRfColor
            // 
            this.pRfColor.Location = new System.Drawing.Point(130, 132);
            this.pRfColor.Name = "pRfColor";
            this.pRfColor.Size = new System.Drawing.Size(40, 21);
            this.pRfColor.TabIndex = 17;
            this.pRfColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // btRfColor
            // 
            this.btRfColor.Location = new System.Drawing.Point(175, 132);
            this.btRfColor.Name = "btRfColor";
            this.btRfColor.Size = new System.Drawing.Size(30, 25);
            this.btRfColor.TabIndex = 18;
            this.btRfColor.Text = "...";
            this.btRfColor.UseVisualStyleBackColor = true;
            this.btRfColor.Click += new System.EventHandler(this.btRfColor_Click);
            // 
            // lbRfFont
            // 
            this.lbRfFont.AutoSize = true;
            this.lbRfFont.Location = new System.Drawing.Point(215, 135);
            this.lbRfFont.Name = "lbRfFont";
            this.lbRfFont.Size = new System.Drawing.Size(100, 15);
            this.lbRfFont.TabIndex = 19;
            this.lbRfFont.Text = "";
            // 
            // btRfFont
            // 
            this.btRfFont.Location = new System.Drawing.Point(330, 132);
            this.btRfFont.Name = "btRfFont";
            this.btRfFont.Size = new System.Drawing.Size(55, 25);
            this.btRfFont.TabIndex = 20;
            this.btRfFont.Text = "Font...";
            this.btRfFont.UseVisualStyleBackColor = true;
            this.btRfFont.Click += new System.EventHandler(this.btRfFont_Click);
            // 
            // ckUsePltDefSize
            // 
            this.ckUsePltDefSize.Location = new System.Drawing.Point(12, 162);
            this.ckUsePltDefSize.Name = "ckUsePltDefSize";
            this.ckUsePltDefSize.Size = new System.Drawing.Size(110, 21);
            this.ckUsePltDefSize.TabIndex = 21;
            this.ckUsePltDefSize.Text = "Copy at size";
            // 
            // txCopyW
            // 
            this.txCopyW.Location = new System.Drawing.Point(130, 162);
            this.txCopyW.Name = "txCopyW";
            this.txCopyW.Size = new System.Drawing.Size(50, 23);
            this.txCopyW.TabIndex = 22;
            // 
            // lbCopyX
            // 
            this.lbCopyX.AutoSize = true;
            this.lbCopyX.Location = new System.Drawing.Point(185, 165);
            this.lbCopyX.Name = "lbCopyX";
            this.lbCopyX.Size = new System.Drawing.Size(10, 15);
            this.lbCopyX.TabIndex = 23;
            this.lbCopyX.Text = "x";
            // 
            // txCopyH
            // 
            this.txCopyH.Location = new System.Drawing.Point(200, 162);
            this.txCopyH.Name = "txCopyH";
            this.txCopyH.Size = new System.Drawing.Size(50, 23);
            this.txCopyH.TabIndex = 24;
            // 
            // lbCopyUnit
            // 
            this.lbCopyUnit.AutoSize = true;
            this.lbCopyUnit.Location = new System.Drawing.Point(255, 165);
            this.lbCopyUnit.Name = "lbCopyUnit";
            this.lbCopyUnit.Size = new System.Drawing.Size(50, 15);
            this.lbCopyUnit.TabIndex = 25;
            this.lbCopyUnit.Text = "pixels";
            // 
            // lbPrint
            // 
            this.lbPrint.AutoSize = true;
            this.lbPrint.Location = new System.Drawing.Point(12, 195);
            this.lbPrint.Name = "lbPrint";
            this.lbPrint.Size = new System.Drawing.Size(110, 15);
            this.lbPrint.TabIndex = 26;
            this.lbPrint.Text = "Print size";
            // 
            // txPrintW
            // 
            this.txPrintW.Location = new System.Drawing.Point(130, 192);
            this.txPrintW.Name = "txPrintW";
            this.txPrintW.Size = new System.Drawing.Size(50, 23);
            this.txPrintW.TabIndex = 27;
            // 
            // lbPrintX
            // 
            this.lbPrintX.AutoSize = true;
            this.lbPrintX.Location = new System.Drawing.Point(185, 195);
            this.lbPrintX.Name = "lbPrintX";
            this.lbPrintX.Size = new System.Drawing.Size(10, 15);
            this.lbPrintX.TabIndex = 28;
            this.lbPrintX.Text = "x";
            // 
            // txPrintH
            // 
            this.txPrintH.Location = new System.Drawing.Point(200, 192);
            this.txPrintH.Name = "txPrintH";
            this.txPrintH.Size = new System.Drawing.Size(50, 23);
            this.txPrintH.TabIndex = 29;
            // 
            // lbPrintUnit
            // 
            this.lbPrintUnit.AutoSize = true;
            this.lbPrintUnit.Location = new System.Drawing.Point(255, 195);
            this.lbPrintUnit.Name = "lbPrintUnit";
            this.lbPrintUnit.Size = new System.Drawing.Size(50, 15);
            this.lbPrintUnit.TabIndex = 30;
            this.lbPrintUnit.Text = "mm";
            // 
            // lbLanes
            // 
            this.lbLanes.AutoSize = true;
            this.lbLanes.Location = new System.Drawing.Point(12, 225);
            this.lbLanes.Name = "lbLanes";
            this.lbLanes.Size = new System.Drawing.Size(115, 15);
            this.lbLanes.TabIndex = 31;
            this.lbLanes.Text = "Lanes of a new plate";
            // 
            // cbLanes
            // 
            this.cbLanes.Location = new System.Drawing.Point(150, 222);
            this.cbLanes.Name = "cbLanes";
            this.cbLanes.Size = new System.Drawing.Size(60, 23);
            this.cbLanes.TabIndex = 32;
            // 
            // btDefault
            // 
            this.btDefault.Location = new System.Drawing.Point(12, 257);
            this.btDefault.Name = "btDefault";
            this.btDefault.Size = new System.Drawing.Size(110, 25);
            this.btDefault.TabIndex = 33;
            this.btDefault.Text = "Set as Default";
            this.btDefault.UseVisualStyleBackColor = true;
            this.btDefault.Click += new System.EventHandler(this.btDefault_Click);
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(220, 257);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 25);
            this.btOk.TabIndex = 34;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(305, 257);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 25);
            this.btCancel.TabIndex = 35;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // dlgPlateProp
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(395, 292);
            this.Controls.Add(this.lbBG);
            this.Controls.Add(this.pBGColor);
            this.Controls.Add(this.btBGColor);
            this.Controls.Add(this.lbBorder);
            this.Controls.Add(this.pBorderColor);
            this.Controls.Add(this.btBorderColor);
            this.Controls.Add(this.cbBorderWidth);
            this.Controls.Add(this.lbSE);
            this.Controls.Add(this.pSEColor);
            this.Controls.Add(this.btSEColor);
            this.Controls.Add(this.cbSEWidth);
            this.Controls.Add(this.lbLane);
            this.Controls.Add(this.pLaneColor);
            this.Controls.Add(this.btLaneColor);
            this.Controls.Add(this.cbLaneWidth);
            this.Controls.Add(this.cbLaneStyle);
            this.Controls.Add(this.lbRfText);
            this.Controls.Add(this.pRfColor);
            this.Controls.Add(this.btRfColor);
            this.Controls.Add(this.lbRfFont);
            this.Controls.Add(this.btRfFont);
            this.Controls.Add(this.ckUsePltDefSize);
            this.Controls.Add(this.txCopyW);
            this.Controls.Add(this.lbCopyX);
            this.Controls.Add(this.txCopyH);
            this.Controls.Add(this.lbCopyUnit);
            this.Controls.Add(this.lbPrint);
            this.Controls.Add(this.txPrintW);
            this.Controls.Add(this.lbPrintX);
            this.Controls.Add(this.txPrintH);
            this.Controls.Add(this.lbPrintUnit);
            this.Controls.Add(this.lbLanes);
            this.Controls.Add(this.cbLanes);
            this.Controls.Add(this.btDefault);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgPlateProp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Plate Properties";
            this.Load += new System.EventHandler(this.dlgPlateProp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.Label lbBG;
        private System.Windows.Forms.Panel pBGColor;
        private System.Windows.Forms.Button btBGColor;
        private System.Windows.Forms.Label lbBorder;
        private System.Windows.Forms.Panel pBorderColor;
        private System.Windows.Forms.Button btBorderColor;
        private System.Windows.Forms.ComboBox cbBorderWidth;
        private System.Windows.Forms.Label lbSE;
        private System.Windows.Forms.Panel pSEColor;
        private System.Windows.Forms.Button btSEColor;
        private System.Windows.Forms.ComboBox cbSEWidth;
        private System.Windows.Forms.Label lbLane;
        private System.Windows.Forms.Panel pLaneColor;
        private System.Windows.Forms.Button btLaneColor;
        private System.Windows.Forms.ComboBox cbLaneWidth;
        private System.Windows.Forms.ComboBox cbLaneStyle;
        private System.Windows.Forms.Label lbRfText;
        private System.Windows.Forms.Panel pRfColor;
        private System.Windows.Forms.Button btRfColor;
        private System.Windows.Forms.Label lbRfFont;
        private System.Windows.Forms.Button btRfFont;
        private System.Windows.Forms.CheckBox ckUsePltDefSize;
        private System.Windows.Forms.TextBox txCopyW;
        private System.Windows.Forms.Label lbCopyX;
        private System.Windows.Forms.TextBox txCopyH;
        private System.Windows.Forms.Label lbCopyUnit;
        private System.Windows.Forms.Label lbPrint;
        private System.Windows.Forms.TextBox txPrintW;
        private System.Windows.Forms.Label lbPrintX;
        private System.Windows.Forms.TextBox txPrintH;
        private System.Windows.Forms.Label lbPrintUnit;
        private System.Windows.Forms.Label lbLanes;
        private System.Windows.Forms.ComboBox cbLanes;
        private System.Windows.Forms.Button btDefault;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
    }
}
