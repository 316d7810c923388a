namespace TLCEditor
{
    partial class dlgSpotTemplate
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
            this.dgTemplate = new System.Windows.Forms.DataGridView();
            this.colTemplateImg = new System.Windows.Forms.DataGridViewImageColumn();
            this.btUp = new System.Windows.Forms.Button();
            this.btDown = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.lbMaxNum = new System.Windows.Forms.Label();
            this.cbMaxNum = new System.Windows.Forms.ComboBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // dgTemplate
            // 
            this.dgTemplate.AllowUserToAddRows = false;
            this.dgTemplate.AllowUserToDeleteRows = false;
            this.dgTemplate.AllowUserToResizeRows = false;
            this.dgTemplate.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgTemplate.ColumnHeadersHeight = 25;
            this.dgTemplate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTemplateImg});
            this.dgTemplate.Location = new System.Drawing.Point(12, 12);
            this.dgTemplate.MultiSelect = false;
            this.dgTemplate.Name = "dgTemplate";
            this.dgTemplate.ReadOnly = true;
            this.dgTemplate.RowHeadersVisible = false;
            this.dgTemplate.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgTemplate.Size = new System.Drawing.Size(180, 300);
            this.dgTemplate.TabIndex = 0;
            // 
            // colTemplateImg
            // 
            this.colTemplateImg.HeaderText = "Template";
            this.colTemplateImg.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Normal;
            this.colTemplateImg.Name = "colTemplateImg";
            this.colTemplateImg.ReadOnly = true;
            this.colTemplateImg.Width = 150;
            // 
            // btUp
            // 
            this.btUp.Location = new System.Drawing.Point(205, 12);
            this.btUp.Name = "btUp";
            this.btUp.Size = new System.Drawing.Size(75, 25);
            this.btUp.TabIndex = 1;
            this.btUp.Text = "Up";
            this.btUp.UseVisualStyleBackColor = true;
            this.btUp.Click += new System.EventHandler(this.btUp_Click);
            // 
            // btDown
            // 
            this.btDown.Location = new System.Drawing.Point(205, 43);
            this.btDown.Name = "btDown";
            this.btDown.Size = new System.Drawing.Size(75, 25);
            this.btDown.TabIndex = 2;
            this.btDown.Text = "Down";
            this.btDown.UseVisualStyleBackColor = true;
            this.btDown.Click += new System.EventHandler(this.btDown_Click);
            // 
            // btDelete
            // 
            this.btDelete.Location = new System.Drawing.Point(205, 84);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(75, 25);
            this.btDelete.TabIndex = 3;
            this.btDelete.Text = "Delete";
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // lbMaxNum
            // 
            this.lbMaxNum.AutoSize = true;
            this.lbMaxNum.Location = new System.Drawing.Point(12, 326);
            this.lbMaxNum.Name = "lbMaxNum";
            this.lbMaxNum.Size = new System.Drawing.Size(120, 15);
            this.lbMaxNum.TabIndex = 4;
            this.lbMaxNum.Text = "Maximum templates";
            // 
            // cbMaxNum
            // 
            this.cbMaxNum.Location = new System.Drawing.Point(150, 322);
            this.cbMaxNum.Name = "cbMaxNum";
            this.cbMaxNum.Size = new System.Drawing.Size(52, 23);
            this.cbMaxNum.TabIndex = 5;
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(124, 360);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 25);
            this.btOk.TabIndex = 6;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(205, 360);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 25);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // dlgSpotTemplate
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(292, 397);
            this.Controls.Add(this.dgTemplate);
            this.Controls.Add(this.btUp);
            this.Controls.Add(this.btDown);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.lbMaxNum);
            this.Controls.Add(this.cbMaxNum);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgSpotTemplate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Spot Template Maintenance";
            this.Load += new System.EventHandler(this.dlgSpotTemplate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgTemplate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgTemplate;
        private System.Windows.Forms.DataGridViewImageColumn colTemplateImg;
        private System.Windows.Forms.Button btUp;
        private System.Windows.Forms.Button btDown;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Label lbMaxNum;
        private System.Windows.Forms.ComboBox cbMaxNum;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
    }
}
