namespace TLCEditor
{
    partial class frmLoadSpotData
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btCancel = new System.Windows.Forms.Button();
            this.btLoad = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgSpotList = new System.Windows.Forms.DataGridView();
            this.colSpotID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSys = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SpotImg = new System.Windows.Forms.DataGridViewImageColumn();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSpotList)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btLoad);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 327);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 40);
            this.panel1.TabIndex = 0;
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(108, 4);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 31);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btLoad
            // 
            this.btLoad.Location = new System.Drawing.Point(20, 4);
            this.btLoad.Name = "btLoad";
            this.btLoad.Size = new System.Drawing.Size(75, 31);
            this.btLoad.TabIndex = 0;
            this.btLoad.Text = "Import";
            this.btLoad.UseVisualStyleBackColor = true;
            this.btLoad.Click += new System.EventHandler(this.btLoad_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.dgSpotList);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(10);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(10);
            this.panel2.Size = new System.Drawing.Size(200, 327);
            this.panel2.TabIndex = 1;
            // 
            // dgSpotList
            // 
            this.dgSpotList.AllowUserToAddRows = false;
            this.dgSpotList.AllowUserToDeleteRows = false;
            this.dgSpotList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgSpotList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgSpotList.ColumnHeadersHeight = 25;
            this.dgSpotList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgSpotList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSpotID,
            this.colSys,
            this.SpotImg});
            this.dgSpotList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSpotList.Location = new System.Drawing.Point(10, 10);
            this.dgSpotList.Margin = new System.Windows.Forms.Padding(4);
            this.dgSpotList.MultiSelect = false;
            this.dgSpotList.Name = "dgSpotList";
            this.dgSpotList.ReadOnly = true;
            this.dgSpotList.RowHeadersVisible = false;
            this.dgSpotList.RowHeadersWidth = 10;
            this.dgSpotList.RowTemplate.Height = 100;
            this.dgSpotList.Size = new System.Drawing.Size(178, 305);
            this.dgSpotList.TabIndex = 20;
            this.dgSpotList.TabStop = false;
            this.dgSpotList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgSpotList_MouseDoubleClick);
            // 
            // colSpotID
            // 
            this.colSpotID.HeaderText = "ID";
            this.colSpotID.Name = "colSpotID";
            this.colSpotID.ReadOnly = true;
            this.colSpotID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSpotID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSpotID.Visible = false;
            // 
            // colSys
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colSys.DefaultCellStyle = dataGridViewCellStyle2;
            this.colSys.HeaderText = "System";
            this.colSys.Name = "colSys";
            this.colSys.ReadOnly = true;
            this.colSys.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSys.Visible = false;
            this.colSys.Width = 60;
            // 
            // SpotImg
            // 
            this.SpotImg.HeaderText = "Spot";
            this.SpotImg.Name = "SpotImg";
            this.SpotImg.ReadOnly = true;
            this.SpotImg.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SpotImg.Width = 150;
            // 
            // frmLoadSpotData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(200, 367);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLoadSpotData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import Spot/Data";
            this.Load += new System.EventHandler(this.frmLoadSpotData_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSpotList)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btLoad;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dgSpotList;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSpotID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSys;
        private System.Windows.Forms.DataGridViewImageColumn SpotImg;
    }
}
