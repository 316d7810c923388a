namespace TLCEditor
{
    partial class fMain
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
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.mnFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnFileSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsNew = new System.Windows.Forms.ToolStripButton();
            this.pnlPlate = new System.Windows.Forms.Panel();
            this.pnlList = new System.Windows.Forms.Panel();
            this.dvSpotList = new System.Windows.Forms.DataGridView();
            this.colLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSpotImg = new System.Windows.Forms.DataGridViewImageColumn();
            this.colRf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSpotName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dvLaneList = new System.Windows.Forms.DataGridView();
            this.colLaneNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLaneName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.msMain.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.pnlList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvSpotList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvLaneList)).BeginInit();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnFile,
            this.mnHelp});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(784, 24);
            this.msMain.TabIndex = 0;
            // 
            // mnFile
            // 
            this.mnFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnNew,
            this.mnFileSep1,
            this.mnExit});
            this.mnFile.Name = "mnFile";
            this.mnFile.Text = "&File";
            // 
            // mnNew
            // 
            this.mnNew.Image = global::TLCEditor.Properties.Resources.newPlate;
            this.mnNew.Name = "mnNew";
            this.mnNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnNew.Text = "&New";
            this.mnNew.Click += new System.EventHandler(this.mnNew_Click);
            // 
            // mnFileSep1
            // 
            this.mnFileSep1.Name = "mnFileSep1";
            // 
            // mnExit
            // 
            this.mnExit.Name = "mnExit";
            this.mnExit.Text = "E&xit";
            this.mnExit.Click += new System.EventHandler(this.mnExit_Click);
            // 
            // mnHelp
            // 
            this.mnHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnAbout});
            this.mnHelp.Name = "mnHelp";
            this.mnHelp.Text = "&Help";
            // 
            // mnAbout
            // 
            this.mnAbout.Image = global::TLCEditor.Properties.Resources.tlc;
            this.mnAbout.Name = "mnAbout";
            this.mnAbout.Text = "&About...";
            this.mnAbout.Click += new System.EventHandler(this.mnAbout_Click);
            // 
            // tsMain
            // 
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsNew});
            this.tsMain.Location = new System.Drawing.Point(0, 24);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(784, 25);
            this.tsMain.TabIndex = 1;
            // 
            // tsNew
            // 
            this.tsNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsNew.Image = global::TLCEditor.Properties.Resources.newPlate;
            this.tsNew.Name = "tsNew";
            this.tsNew.Size = new System.Drawing.Size(23, 22);
            this.tsNew.ToolTipText = "New Plate";
            this.tsNew.Click += new System.EventHandler(this.mnNew_Click);
            // 
            // pnlPlate
            // 
            this.pnlPlate.BackColor = System.Drawing.Color.White;
            this.pnlPlate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPlate.Location = new System.Drawing.Point(0, 49);
            this.pnlPlate.Name = "pnlPlate";
            this.pnlPlate.Size = new System.Drawing.Size(484, 512);
            this.pnlPlate.TabIndex = 2;
            this.pnlPlate.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPlate_Paint);
            this.pnlPlate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlPlate_MouseDown);
            this.pnlPlate.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlPlate_MouseMove);
            this.pnlPlate.Resize += new System.EventHandler(this.pnlPlate_Resize);
            // 
            // pnlList
            // 
            this.pnlList.Controls.Add(this.dvSpotList);
            this.pnlList.Controls.Add(this.dvLaneList);
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlList.Location = new System.Drawing.Point(484, 49);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(300, 512);
            this.pnlList.TabIndex = 3;
            // 
            // dvSpotList
            // 
            this.dvSpotList.AllowUserToAddRows = false;
            this.dvSpotList.AllowUserToDeleteRows = false;
            this.dvSpotList.AllowUserToResizeRows = false;
            this.dvSpotList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dvSpotList.ColumnHeadersHeight = 25;
            this.dvSpotList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dvSpotList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLabel,
            this.colSpotImg,
            this.colRf,
            this.colSpotName});
            this.dvSpotList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvSpotList.Location = new System.Drawing.Point(0, 0);
            this.dvSpotList.Name = "dvSpotList";
            this.dvSpotList.RowHeadersVisible = false;
            this.dvSpotList.Size = new System.Drawing.Size(300, 352);
            this.dvSpotList.TabIndex = 0;
            this.dvSpotList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dvSpotList_CellClick);
            this.dvSpotList.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dvList_DataError);
            // 
            // colLabel
            // 
            this.colLabel.HeaderText = "Label";
            this.colLabel.Name = "colLabel";
            this.colLabel.ReadOnly = true;
            this.colLabel.Visible = false;
            // 
            // colSpotImg
            // 
            this.colSpotImg.HeaderText = "Spot";
            this.colSpotImg.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Normal;
            this.colSpotImg.Name = "colSpotImg";
            this.colSpotImg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSpotImg.Width = 80;
            // 
            // colRf
            // 
            this.colRf.HeaderText = "Rf";
            this.colRf.Name = "colRf";
            this.colRf.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSpotName
            // 
            this.colSpotName.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.colSpotName.HeaderText = "Name";
            this.colSpotName.Name = "colSpotName";
            this.colSpotName.Width = 150;
            // 
            // dvLaneList
            // 
            this.dvLaneList.AllowUserToAddRows = false;
            this.dvLaneList.AllowUserToDeleteRows = false;
            this.dvLaneList.AllowUserToResizeRows = false;
            this.dvLaneList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dvLaneList.ColumnHeadersHeight = 25;
            this.dvLaneList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dvLaneList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLaneNo,
            this.colLaneName});
            this.dvLaneList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dvLaneList.Location = new System.Drawing.Point(0, 352);
            this.dvLaneList.Name = "dvLaneList";
            this.dvLaneList.RowHeadersVisible = false;
            this.dvLaneList.Size = new System.Drawing.Size(300, 160);
            this.dvLaneList.TabIndex = 1;
            this.dvLaneList.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dvList_DataError);
            // 
            // colLaneNo
            // 
            this.colLaneNo.HeaderText = "Lane";
            this.colLaneNo.Name = "colLaneNo";
            this.colLaneNo.ReadOnly = true;
            this.colLaneNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLaneNo.Width = 50;
            // 
            // colLaneName
            // 
            this.colLaneName.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.colLaneName.HeaderText = "Lane Name";
            this.colLaneName.Name = "colLaneName";
            this.colLaneName.Width = 200;
            // 
            // fMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.pnlPlate);
            this.Controls.Add(this.pnlList);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.msMain);
            this.MainMenuStrip = this.msMain;
            this.Name = "fMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TLC Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fMain_FormClosing);
            this.Load += new System.EventHandler(this.fMain_Load);
            this.Shown += new System.EventHandler(this.fMain_Shown);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.pnlList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvSpotList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvLaneList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem mnFile;
        private System.Windows.Forms.ToolStripMenuItem mnNew;
        private System.Windows.Forms.ToolStripSeparator mnFileSep1;
        private System.Windows.Forms.ToolStripMenuItem mnExit;
        private System.Windows.Forms.ToolStripMenuItem mnHelp;
        private System.Windows.Forms.ToolStripMenuItem mnAbout;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsNew;
        private System.Windows.Forms.Panel pnlPlate;
        private System.Windows.Forms.Panel pnlList;
        private System.Windows.Forms.DataGridView dvSpotList;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLabel;
        private System.Windows.Forms.DataGridViewImageColumn colSpotImg;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRf;
        private System.Windows.Forms.DataGridViewComboBoxColumn colSpotName;
        private System.Windows.Forms.DataGridView dvLaneList;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLaneNo;
        private System.Windows.Forms.DataGridViewComboBoxColumn colLaneName;
    }
}
