namespace TLCEditor
{
    partial class dlgToolBar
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
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.colTip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVisible = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgToolBar = new System.Windows.Forms.DataGridView();
            this.btCheckAll = new System.Windows.Forms.Button();
            this.btClearAll = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // colName
            // 
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 110;
            // 
            // colImage
            // 
            this.colImage.HeaderText = "Image";
            this.colImage.Name = "colImage";
            this.colImage.ReadOnly = true;
            this.colImage.Width = 40;
            // 
            // colTip
            // 
            this.colTip.HeaderText = "Tooltip";
            this.colTip.Name = "colTip";
            this.colTip.ReadOnly = true;
            this.colTip.Width = 120;
            // 
            // colVisible
            // 
            this.colVisible.HeaderText = "Visible";
            this.colVisible.Name = "colVisible";
            this.colVisible.Width = 50;
            // 
            // dgToolBar
            // 
            this.dgToolBar.Location = new System.Drawing.Point(12, 12);
            this.dgToolBar.Name = "dgToolBar";
            this.dgToolBar.Size = new System.Drawing.Size(420, 300);
            this.dgToolBar.TabIndex = 0;
            this.dgToolBar.AllowUserToAddRows = false;
            this.dgToolBar.AllowUserToDeleteRows = false;
            this.dgToolBar.AllowUserToResizeRows = false;
            this.dgToolBar.RowHeadersVisible = false;
            this.dgToolBar.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgToolBar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colImage,
            this.colTip,
            this.colVisible});
            // 
            // btCheckAll
            // 
            this.btCheckAll.Location = new System.Drawing.Point(12, 322);
            this.btCheckAll.Name = "btCheckAll";
            this.btCheckAll.Size = new System.Drawing.Size(90, 25);
            this.btCheckAll.TabIndex = 1;
            this.btCheckAll.Text = "Check All";
            this.btCheckAll.UseVisualStyleBackColor = true;
            this.btCheckAll.Click += new System.EventHandler(this.btCheckAll_Click);
            // 
            // btClearAll
            // 
            this.btClearAll.Location = new System.Drawing.Point(108, 322);
            this.btClearAll.Name = "btClearAll";
            this.btClearAll.Size = new System.Drawing.Size(90, 25);
            this.btClearAll.TabIndex = 2;
            this.btClearAll.Text = "Clear All";
            this.btClearAll.UseVisualStyleBackColor = true;
            this.btClearAll.Click += new System.EventHandler(this.btClearAll_Click);
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(276, 322);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 25);
            this.btOk.TabIndex = 3;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(357, 322);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 25);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // dlgToolBar
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(444, 359);
            this.Controls.Add(this.dgToolBar);
            this.Controls.Add(this.btCheckAll);
            this.Controls.Add(this.btClearAll);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgToolBar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Customize Toolbar";
            this.Load += new System.EventHandler(this.dlgToolBar_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewImageColumn colImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTip;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colVisible;
        private System.Windows.Forms.DataGridView dgToolBar;
        private System.Windows.Forms.Button btCheckAll;
        private System.Windows.Forms.Button btClearAll;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
    }
}
