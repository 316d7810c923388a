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
            this.mnEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSpot = new System.Windows.Forms.ToolStripMenuItem();
            this.mnLane = new System.Windows.Forms.ToolStripMenuItem();
            this.mnUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNewSpot = new System.Windows.Forms.ToolStripMenuItem();
            this.mnDelSpot = new System.Windows.Forms.ToolStripMenuItem();
            this.mnEnlarge = new System.Windows.Forms.ToolStripMenuItem();
            this.mnShrink = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRfUp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRfDown = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNextSpot = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPrevSpot = new System.Windows.Forms.ToolStripMenuItem();
            this.mnShowRf = new System.Windows.Forms.ToolStripMenuItem();
            this.mnShowLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnAddLane = new System.Windows.Forms.ToolStripMenuItem();
            this.mnDelLane = new System.Windows.Forms.ToolStripMenuItem();
            this.mnDelEmptyLanes = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSpotSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnSpotSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnSpotSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsUndo = new System.Windows.Forms.ToolStripButton();
            this.tsNewSpot = new System.Windows.Forms.ToolStripButton();
            this.tsDelSpot = new System.Windows.Forms.ToolStripButton();
            this.tsEnlarge = new System.Windows.Forms.ToolStripButton();
            this.tsShrink = new System.Windows.Forms.ToolStripButton();
            this.tsRfUp = new System.Windows.Forms.ToolStripButton();
            this.tsRfDown = new System.Windows.Forms.ToolStripButton();
            this.tsShowRf = new System.Windows.Forms.ToolStripButton();
            this.tsShowLabel = new System.Windows.Forms.ToolStripButton();
            this.tsAddLane = new System.Windows.Forms.ToolStripButton();
            this.tsDelLane = new System.Windows.Forms.ToolStripButton();
            this.tsSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnCopySpot = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPasteSpot = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPasteProp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnImportSpot = new System.Windows.Forms.ToolStripMenuItem();
            this.mnAddTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnEditSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnSpotSep4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsAddTemplate = new System.Windows.Forms.ToolStripButton();
            this.tsCopySpot = new System.Windows.Forms.ToolStripButton();
            this.tsPasteSpot = new System.Windows.Forms.ToolStripButton();
            this.tsPasteProp = new System.Windows.Forms.ToolStripButton();
            this.tsSpotType = new System.Windows.Forms.ToolStripSplitButton();
            this.tsBorderStyle = new System.Windows.Forms.ToolStripComboBox();
            this.tsFillColor = new System.Windows.Forms.ToolStripComboBox();
            this.tsGradColor = new System.Windows.Forms.ToolStripComboBox();
            this.tsTemplate = new System.Windows.Forms.ToolStripComboBox();
            this.tsSep4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSep5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSep6 = new System.Windows.Forms.ToolStripSeparator();
            this.clrDialog = new System.Windows.Forms.ColorDialog();
            this.mnOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.mnCopyPlate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnCopyPlate90 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnCopyPlate270 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnCopyPlateList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnFileSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnEditSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsOpen = new System.Windows.Forms.ToolStripButton();
            this.tsSave = new System.Windows.Forms.ToolStripButton();
            this.tsPrint = new System.Windows.Forms.ToolStripButton();
            this.tsPrintPreview = new System.Windows.Forms.ToolStripButton();
            this.tsCopyPlate = new System.Windows.Forms.ToolStripButton();
            this.pdPlate = new System.Drawing.Printing.PrintDocument();
            this.mnPlate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnAnno = new System.Windows.Forms.ToolStripMenuItem();
            this.mnView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSpotProp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPlateProp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnShowAnno = new System.Windows.Forms.ToolStripMenuItem();
            this.mnHideAnno = new System.Windows.Forms.ToolStripMenuItem();
            this.mnAnnoProp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnCustomizeToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSpotSep5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSpotProp = new System.Windows.Forms.ToolStripButton();
            this.tsPlateProp = new System.Windows.Forms.ToolStripButton();
            this.tsShowAnno = new System.Windows.Forms.ToolStripButton();
            this.tsHideAnno = new System.Windows.Forms.ToolStripButton();
            this.tsAnnoProp = new System.Windows.Forms.ToolStripButton();
            this.tsSep7 = new System.Windows.Forms.ToolStripSeparator();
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
            this.mnEdit,
            this.mnSpot,
            this.mnLane,
            this.mnPlate,
            this.mnAnno,
            this.mnView,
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
            this.mnOpen,
            this.mnSave,
            this.mnSaveAs,
            this.mnExport,
            this.mnFileSep2,
            this.mnPrint,
            this.mnPrintPreview,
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
            // mnEdit
            // 
            this.mnEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnUndo,
            this.mnEditSep1,
            this.mnCopySpot,
            this.mnPasteSpot,
            this.mnPasteProp,
            this.mnEditSep2,
            this.mnCopyPlate,
            this.mnCopyPlate90,
            this.mnCopyPlate270,
            this.mnCopyPlateList});
            this.mnEdit.Name = "mnEdit";
            this.mnEdit.Text = "&Edit";
            this.mnEdit.DropDownOpening += new System.EventHandler(this.mnMenu_DropDownOpening);
            // 
            // mnSpot
            // 
            this.mnSpot.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnNewSpot,
            this.mnDelSpot,
            this.mnSpotSep1,
            this.mnEnlarge,
            this.mnShrink,
            this.mnSpotSep2,
            this.mnRfUp,
            this.mnRfDown,
            this.mnNextSpot,
            this.mnPrevSpot,
            this.mnSpotSep3,
            this.mnShowRf,
            this.mnShowLabel,
            this.mnSpotSep4,
            this.mnImportSpot,
            this.mnAddTemplate,
            this.mnSpotSep5,
            this.mnSpotProp});
            this.mnSpot.Name = "mnSpot";
            this.mnSpot.Text = "&Spot";
            this.mnSpot.DropDownOpening += new System.EventHandler(this.mnMenu_DropDownOpening);
            // 
            // mnLane
            // 
            this.mnLane.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnAddLane,
            this.mnDelLane,
            this.mnDelEmptyLanes});
            this.mnLane.Name = "mnLane";
            this.mnLane.Text = "&Lane";
            // 
            // mnUndo
            // 
            this.mnUndo.Image = global::TLCEditor.Properties.Resources.undo;
            this.mnUndo.Name = "mnUndo";
            this.mnUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.mnUndo.Text = "&Undo";
            this.mnUndo.Click += new System.EventHandler(this.mnUndo_Click);
            // 
            // mnNewSpot
            // 
            this.mnNewSpot.Image = global::TLCEditor.Properties.Resources.newSpot;
            this.mnNewSpot.Name = "mnNewSpot";
            this.mnNewSpot.Text = "&New Spot";
            this.mnNewSpot.Click += new System.EventHandler(this.mnNewSpot_Click);
            // 
            // mnDelSpot
            // 
            this.mnDelSpot.Image = global::TLCEditor.Properties.Resources.delSpot;
            this.mnDelSpot.Name = "mnDelSpot";
            this.mnDelSpot.Text = "&Delete Spot";
            this.mnDelSpot.Click += new System.EventHandler(this.mnDelSpot_Click);
            // 
            // mnEnlarge
            // 
            this.mnEnlarge.Image = global::TLCEditor.Properties.Resources.enlargeSpot;
            this.mnEnlarge.Name = "mnEnlarge";
            this.mnEnlarge.Text = "&Enlarge";
            this.mnEnlarge.Click += new System.EventHandler(this.mnEnlarge_Click);
            // 
            // mnShrink
            // 
            this.mnShrink.Image = global::TLCEditor.Properties.Resources.shrikSpot;
            this.mnShrink.Name = "mnShrink";
            this.mnShrink.Text = "S&hrink";
            this.mnShrink.Click += new System.EventHandler(this.mnShrink_Click);
            // 
            // mnRfUp
            // 
            this.mnRfUp.Image = global::TLCEditor.Properties.Resources.RFPlus;
            this.mnRfUp.Name = "mnRfUp";
            this.mnRfUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up)));
            this.mnRfUp.Text = "Rf &Up";
            this.mnRfUp.Click += new System.EventHandler(this.mnRfUp_Click);
            // 
            // mnRfDown
            // 
            this.mnRfDown.Image = global::TLCEditor.Properties.Resources.RFSub;
            this.mnRfDown.Name = "mnRfDown";
            this.mnRfDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down)));
            this.mnRfDown.Text = "Rf D&own";
            this.mnRfDown.Click += new System.EventHandler(this.mnRfDown_Click);
            // 
            // mnNextSpot
            // 
            this.mnNextSpot.Name = "mnNextSpot";
            this.mnNextSpot.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Right)));
            this.mnNextSpot.Text = "Ne&xt Spot";
            this.mnNextSpot.Click += new System.EventHandler(this.mnNextSpot_Click);
            // 
            // mnPrevSpot
            // 
            this.mnPrevSpot.Name = "mnPrevSpot";
            this.mnPrevSpot.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Left)));
            this.mnPrevSpot.Text = "&Previous Spot";
            this.mnPrevSpot.Click += new System.EventHandler(this.mnPrevSpot_Click);
            // 
            // mnShowRf
            // 
            this.mnShowRf.Image = global::TLCEditor.Properties.Resources.showhideRF;
            this.mnShowRf.Name = "mnShowRf";
            this.mnShowRf.Text = "Show &Rf";
            this.mnShowRf.Click += new System.EventHandler(this.mnShowRf_Click);
            // 
            // mnShowLabel
            // 
            this.mnShowLabel.Image = global::TLCEditor.Properties.Resources.hide_show;
            this.mnShowLabel.Name = "mnShowLabel";
            this.mnShowLabel.Text = "Show &Label";
            this.mnShowLabel.Click += new System.EventHandler(this.mnShowLabel_Click);
            // 
            // mnAddLane
            // 
            this.mnAddLane.Image = global::TLCEditor.Properties.Resources.newLane;
            this.mnAddLane.Name = "mnAddLane";
            this.mnAddLane.Text = "&Add Lane";
            this.mnAddLane.Click += new System.EventHandler(this.mnAddLane_Click);
            // 
            // mnDelLane
            // 
            this.mnDelLane.Image = global::TLCEditor.Properties.Resources.delLane;
            this.mnDelLane.Name = "mnDelLane";
            this.mnDelLane.Text = "&Delete Lane";
            this.mnDelLane.Click += new System.EventHandler(this.mnDelLane_Click);
            // 
            // mnDelEmptyLanes
            // 
            this.mnDelEmptyLanes.Image = global::TLCEditor.Properties.Resources.delLane1;
            this.mnDelEmptyLanes.Name = "mnDelEmptyLanes";
            this.mnDelEmptyLanes.Text = "Delete Lanes &without Spots";
            this.mnDelEmptyLanes.Click += new System.EventHandler(this.mnDelEmptyLanes_Click);
            // 
            // mnSpotSep1
            // 
            this.mnSpotSep1.Name = "mnSpotSep1";
            // 
            // mnSpotSep2
            // 
            this.mnSpotSep2.Name = "mnSpotSep2";
            // 
            // mnSpotSep3
            // 
            this.mnSpotSep3.Name = "mnSpotSep3";
            // 
            // mnCopySpot
            // 
            this.mnCopySpot.Image = global::TLCEditor.Properties.Resources.newSpot2;
            this.mnCopySpot.Name = "mnCopySpot";
            this.mnCopySpot.Text = "&Copy Spot";
            this.mnCopySpot.Click += new System.EventHandler(this.mnCopySpot_Click);
            // 
            // mnPasteSpot
            // 
            this.mnPasteSpot.Image = global::TLCEditor.Properties.Resources.newSpot3;
            this.mnPasteSpot.Name = "mnPasteSpot";
            this.mnPasteSpot.Text = "&Paste Spot";
            this.mnPasteSpot.Click += new System.EventHandler(this.mnPasteSpot_Click);
            // 
            // mnPasteProp
            // 
            this.mnPasteProp.Image = global::TLCEditor.Properties.Resources.newSpot4;
            this.mnPasteProp.Name = "mnPasteProp";
            this.mnPasteProp.Text = "Paste Spot P&roperties";
            this.mnPasteProp.Click += new System.EventHandler(this.mnPasteProp_Click);
            // 
            // mnImportSpot
            // 
            this.mnImportSpot.Image = global::TLCEditor.Properties.Resources.openfile;
            this.mnImportSpot.Name = "mnImportSpot";
            this.mnImportSpot.Text = "&Import Spot...";
            this.mnImportSpot.Click += new System.EventHandler(this.mnImportSpot_Click);
            // 
            // mnAddTemplate
            // 
            this.mnAddTemplate.Image = global::TLCEditor.Properties.Resources.newSpot1;
            this.mnAddTemplate.Name = "mnAddTemplate";
            this.mnAddTemplate.Text = "Add to &Template";
            this.mnAddTemplate.Click += new System.EventHandler(this.mnAddTemplate_Click);
            // 
            // mnEditSep1
            // 
            this.mnEditSep1.Name = "mnEditSep1";
            // 
            // mnSpotSep4
            // 
            this.mnSpotSep4.Name = "mnSpotSep4";
            // 
            // mnOpen
            // 
            this.mnOpen.Image = global::TLCEditor.Properties.Resources.FileOpen;
            this.mnOpen.Name = "mnOpen";
            this.mnOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.mnOpen.Text = "&Open...";
            this.mnOpen.Click += new System.EventHandler(this.mnOpen_Click);
            // 
            // mnSave
            // 
            this.mnSave.Image = global::TLCEditor.Properties.Resources.Filesave;
            this.mnSave.Name = "mnSave";
            this.mnSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnSave.Text = "&Save";
            this.mnSave.Click += new System.EventHandler(this.mnSave_Click);
            // 
            // mnSaveAs
            // 
            this.mnSaveAs.Name = "mnSaveAs";
            this.mnSaveAs.Text = "Save &As...";
            this.mnSaveAs.Click += new System.EventHandler(this.mnSaveAs_Click);
            // 
            // mnExport
            // 
            this.mnExport.Image = global::TLCEditor.Properties.Resources.ExportFile;
            this.mnExport.Name = "mnExport";
            this.mnExport.Text = "&Export...";
            this.mnExport.Click += new System.EventHandler(this.mnExport_Click);
            // 
            // mnPrint
            // 
            this.mnPrint.Image = global::TLCEditor.Properties.Resources.printFile;
            this.mnPrint.Name = "mnPrint";
            this.mnPrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.mnPrint.Text = "&Print...";
            this.mnPrint.Click += new System.EventHandler(this.mnPrint_Click);
            // 
            // mnPrintPreview
            // 
            this.mnPrintPreview.Image = global::TLCEditor.Properties.Resources.printPreview;
            this.mnPrintPreview.Name = "mnPrintPreview";
            this.mnPrintPreview.Text = "Print Pre&view...";
            this.mnPrintPreview.Click += new System.EventHandler(this.mnPrintPreview_Click);
            // 
            // mnCopyPlate
            // 
            this.mnCopyPlate.Image = global::TLCEditor.Properties.Resources.copyPlate;
            this.mnCopyPlate.Name = "mnCopyPlate";
            this.mnCopyPlate.Text = "Copy &Plate";
            this.mnCopyPlate.Click += new System.EventHandler(this.mnCopyPlate_Click);
            // 
            // mnCopyPlate90
            // 
            this.mnCopyPlate90.Image = global::TLCEditor.Properties.Resources.copyHorPlate90;
            this.mnCopyPlate90.Name = "mnCopyPlate90";
            this.mnCopyPlate90.Text = "Copy Plate Turned &90";
            this.mnCopyPlate90.Click += new System.EventHandler(this.mnCopyPlate90_Click);
            // 
            // mnCopyPlate270
            // 
            this.mnCopyPlate270.Image = global::TLCEditor.Properties.Resources.copyHorPlate270;
            this.mnCopyPlate270.Name = "mnCopyPlate270";
            this.mnCopyPlate270.Text = "Copy Plate Turned &270";
            this.mnCopyPlate270.Click += new System.EventHandler(this.mnCopyPlate270_Click);
            // 
            // mnCopyPlateList
            // 
            this.mnCopyPlateList.Image = global::TLCEditor.Properties.Resources.copyVerPlate;
            this.mnCopyPlateList.Name = "mnCopyPlateList";
            this.mnCopyPlateList.Text = "Copy Plate with &Lists";
            this.mnCopyPlateList.Click += new System.EventHandler(this.mnCopyPlateList_Click);
            // 
            // mnFileSep2
            // 
            this.mnFileSep2.Name = "mnFileSep2";
            // 
            // mnEditSep2
            // 
            this.mnEditSep2.Name = "mnEditSep2";
            // 
            // mnPlate
            // 
            this.mnPlate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnPlateProp});
            this.mnPlate.Name = "mnPlate";
            this.mnPlate.Text = "&Plate";
            // 
            // mnAnno
            // 
            this.mnAnno.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnShowAnno,
            this.mnHideAnno,
            this.mnAnnoProp});
            this.mnAnno.Name = "mnAnno";
            this.mnAnno.Text = "&Annotation";
            this.mnAnno.DropDownOpening += new System.EventHandler(this.mnMenu_DropDownOpening);
            // 
            // mnView
            // 
            this.mnView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnCustomizeToolbar});
            this.mnView.Name = "mnView";
            this.mnView.Text = "&View";
            // 
            // mnSpotProp
            // 
            this.mnSpotProp.Image = global::TLCEditor.Properties.Resources.spotProp;
            this.mnSpotProp.Name = "mnSpotProp";
            this.mnSpotProp.Text = "&Properties...";
            this.mnSpotProp.Click += new System.EventHandler(this.mnSpotProp_Click);
            // 
            // mnPlateProp
            // 
            this.mnPlateProp.Image = global::TLCEditor.Properties.Resources.plateProp;
            this.mnPlateProp.Name = "mnPlateProp";
            this.mnPlateProp.Text = "&Properties...";
            this.mnPlateProp.Click += new System.EventHandler(this.mnPlateProp_Click);
            // 
            // mnShowAnno
            // 
            this.mnShowAnno.Image = global::TLCEditor.Properties.Resources.newAnno;
            this.mnShowAnno.Name = "mnShowAnno";
            this.mnShowAnno.Text = "&Show";
            this.mnShowAnno.Click += new System.EventHandler(this.mnShowAnno_Click);
            // 
            // mnHideAnno
            // 
            this.mnHideAnno.Image = global::TLCEditor.Properties.Resources.delAnno;
            this.mnHideAnno.Name = "mnHideAnno";
            this.mnHideAnno.Text = "&Hide";
            this.mnHideAnno.Click += new System.EventHandler(this.mnHideAnno_Click);
            // 
            // mnAnnoProp
            // 
            this.mnAnnoProp.Image = global::TLCEditor.Properties.Resources.annoProp;
            this.mnAnnoProp.Name = "mnAnnoProp";
            this.mnAnnoProp.Text = "&Properties...";
            this.mnAnnoProp.Click += new System.EventHandler(this.mnAnnoProp_Click);
            // 
            // mnCustomizeToolbar
            // 
            this.mnCustomizeToolbar.Name = "mnCustomizeToolbar";
            this.mnCustomizeToolbar.Text = "&Customize Toolbar...";
            this.mnCustomizeToolbar.Click += new System.EventHandler(this.mnCustomizeToolbar_Click);
            // 
            // mnSpotSep5
            // 
            this.mnSpotSep5.Name = "mnSpotSep5";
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
            this.tsNew,
            this.tsOpen,
            this.tsSave,
            this.tsPrint,
            this.tsPrintPreview,
            this.tsCopyPlate,
            this.tsSep1,
            this.tsUndo,
            this.tsSep2,
            this.tsNewSpot,
            this.tsDelSpot,
            this.tsEnlarge,
            this.tsShrink,
            this.tsRfUp,
            this.tsRfDown,
            this.tsShowRf,
            this.tsShowLabel,
            this.tsSep3,
            this.tsAddLane,
            this.tsDelLane,
            this.tsSep4,
            this.tsSpotType,
            this.tsBorderStyle,
            this.tsFillColor,
            this.tsGradColor,
            this.tsSep5,
            this.tsTemplate,
            this.tsAddTemplate,
            this.tsSep6,
            this.tsCopySpot,
            this.tsPasteSpot,
            this.tsPasteProp,
            this.tsSep7,
            this.tsSpotProp,
            this.tsPlateProp,
            this.tsShowAnno,
            this.tsHideAnno,
            this.tsAnnoProp});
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
            // tsUndo
            // 
            this.tsUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsUndo.Image = global::TLCEditor.Properties.Resources.undo;
            this.tsUndo.Name = "tsUndo";
            this.tsUndo.Size = new System.Drawing.Size(23, 22);
            this.tsUndo.ToolTipText = "Undo";
            this.tsUndo.Click += new System.EventHandler(this.mnUndo_Click);
            // 
            // tsNewSpot
            // 
            this.tsNewSpot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsNewSpot.Image = global::TLCEditor.Properties.Resources.newSpot;
            this.tsNewSpot.Name = "tsNewSpot";
            this.tsNewSpot.Size = new System.Drawing.Size(23, 22);
            this.tsNewSpot.ToolTipText = "New Spot";
            this.tsNewSpot.Click += new System.EventHandler(this.mnNewSpot_Click);
            // 
            // tsDelSpot
            // 
            this.tsDelSpot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDelSpot.Image = global::TLCEditor.Properties.Resources.delSpot;
            this.tsDelSpot.Name = "tsDelSpot";
            this.tsDelSpot.Size = new System.Drawing.Size(23, 22);
            this.tsDelSpot.ToolTipText = "Delete Spot";
            this.tsDelSpot.Click += new System.EventHandler(this.mnDelSpot_Click);
            // 
            // tsEnlarge
            // 
            this.tsEnlarge.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsEnlarge.Image = global::TLCEditor.Properties.Resources.enlargeSpot;
            this.tsEnlarge.Name = "tsEnlarge";
            this.tsEnlarge.Size = new System.Drawing.Size(23, 22);
            this.tsEnlarge.ToolTipText = "Enlarge Spot";
            this.tsEnlarge.Click += new System.EventHandler(this.mnEnlarge_Click);
            // 
            // tsShrink
            // 
            this.tsShrink.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsShrink.Image = global::TLCEditor.Properties.Resources.shrikSpot;
            this.tsShrink.Name = "tsShrink";
            this.tsShrink.Size = new System.Drawing.Size(23, 22);
            this.tsShrink.ToolTipText = "Shrink Spot";
            this.tsShrink.Click += new System.EventHandler(this.mnShrink_Click);
            // 
            // tsRfUp
            // 
            this.tsRfUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsRfUp.Image = global::TLCEditor.Properties.Resources.RFPlus;
            this.tsRfUp.Name = "tsRfUp";
            this.tsRfUp.Size = new System.Drawing.Size(23, 22);
            this.tsRfUp.ToolTipText = "Rf Up";
            this.tsRfUp.Click += new System.EventHandler(this.mnRfUp_Click);
            // 
            // tsRfDown
            // 
            this.tsRfDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsRfDown.Image = global::TLCEditor.Properties.Resources.RFSub;
            this.tsRfDown.Name = "tsRfDown";
            this.tsRfDown.Size = new System.Drawing.Size(23, 22);
            this.tsRfDown.ToolTipText = "Rf Down";
            this.tsRfDown.Click += new System.EventHandler(this.mnRfDown_Click);
            // 
            // tsShowRf
            // 
            this.tsShowRf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsShowRf.Image = global::TLCEditor.Properties.Resources.showhideRF;
            this.tsShowRf.Name = "tsShowRf";
            this.tsShowRf.Size = new System.Drawing.Size(23, 22);
            this.tsShowRf.ToolTipText = "Show/Hide Rf";
            this.tsShowRf.Click += new System.EventHandler(this.mnShowRf_Click);
            // 
            // tsShowLabel
            // 
            this.tsShowLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsShowLabel.Image = global::TLCEditor.Properties.Resources.hide_show;
            this.tsShowLabel.Name = "tsShowLabel";
            this.tsShowLabel.Size = new System.Drawing.Size(23, 22);
            this.tsShowLabel.ToolTipText = "Show/Hide Label";
            this.tsShowLabel.Click += new System.EventHandler(this.mnShowLabel_Click);
            // 
            // tsAddLane
            // 
            this.tsAddLane.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsAddLane.Image = global::TLCEditor.Properties.Resources.newLane;
            this.tsAddLane.Name = "tsAddLane";
            this.tsAddLane.Size = new System.Drawing.Size(23, 22);
            this.tsAddLane.ToolTipText = "Add Lane";
            this.tsAddLane.Click += new System.EventHandler(this.mnAddLane_Click);
            // 
            // tsDelLane
            // 
            this.tsDelLane.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDelLane.Image = global::TLCEditor.Properties.Resources.delLane;
            this.tsDelLane.Name = "tsDelLane";
            this.tsDelLane.Size = new System.Drawing.Size(23, 22);
            this.tsDelLane.ToolTipText = "Delete Lane";
            this.tsDelLane.Click += new System.EventHandler(this.mnDelLane_Click);
            // 
            // tsSep1
            // 
            this.tsSep1.Name = "tsSep1";
            // 
            // tsSep2
            // 
            this.tsSep2.Name = "tsSep2";
            // 
            // tsSep3
            // 
            this.tsSep3.Name = "tsSep3";
            // 
            // tsAddTemplate
            // 
            this.tsAddTemplate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsAddTemplate.Image = global::TLCEditor.Properties.Resources.newSpot1;
            this.tsAddTemplate.Name = "tsAddTemplate";
            this.tsAddTemplate.Size = new System.Drawing.Size(23, 22);
            this.tsAddTemplate.ToolTipText = "Add to Template";
            this.tsAddTemplate.Click += new System.EventHandler(this.mnAddTemplate_Click);
            // 
            // tsCopySpot
            // 
            this.tsCopySpot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsCopySpot.Image = global::TLCEditor.Properties.Resources.newSpot2;
            this.tsCopySpot.Name = "tsCopySpot";
            this.tsCopySpot.Size = new System.Drawing.Size(23, 22);
            this.tsCopySpot.ToolTipText = "Copy Spot";
            this.tsCopySpot.Click += new System.EventHandler(this.mnCopySpot_Click);
            // 
            // tsPasteSpot
            // 
            this.tsPasteSpot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsPasteSpot.Image = global::TLCEditor.Properties.Resources.newSpot3;
            this.tsPasteSpot.Name = "tsPasteSpot";
            this.tsPasteSpot.Size = new System.Drawing.Size(23, 22);
            this.tsPasteSpot.ToolTipText = "Paste Spot";
            this.tsPasteSpot.Click += new System.EventHandler(this.mnPasteSpot_Click);
            // 
            // tsPasteProp
            // 
            this.tsPasteProp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsPasteProp.Image = global::TLCEditor.Properties.Resources.newSpot4;
            this.tsPasteProp.Name = "tsPasteProp";
            this.tsPasteProp.Size = new System.Drawing.Size(23, 22);
            this.tsPasteProp.ToolTipText = "Paste Spot Properties";
            this.tsPasteProp.Click += new System.EventHandler(this.mnPasteProp_Click);
            // 
            // tsSpotType
            // 
            this.tsSpotType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSpotType.Name = "tsSpotType";
            this.tsSpotType.Size = new System.Drawing.Size(36, 22);
            this.tsSpotType.ToolTipText = "Spot Shape";
            this.tsSpotType.ButtonClick += new System.EventHandler(this.tsSpotType_Click);
            this.tsSpotType.DropDownOpening += new System.EventHandler(this.tsSpotType_Click);
            // 
            // tsBorderStyle
            // 
            this.tsBorderStyle.Name = "tsBorderStyle";
            this.tsBorderStyle.Size = new System.Drawing.Size(80, 25);
            this.tsBorderStyle.ToolTipText = "Border Style";
            this.tsBorderStyle.SelectedIndexChanged += new System.EventHandler(this.tsBorderStyle_SelectedIndexChanged);
            // 
            // tsFillColor
            // 
            this.tsFillColor.Name = "tsFillColor";
            this.tsFillColor.Size = new System.Drawing.Size(50, 25);
            this.tsFillColor.ToolTipText = "Fill Color";
            this.tsFillColor.SelectedIndexChanged += new System.EventHandler(this.tsFillColor_SelectedIndexChanged);
            // 
            // tsGradColor
            // 
            this.tsGradColor.Name = "tsGradColor";
            this.tsGradColor.Size = new System.Drawing.Size(50, 25);
            this.tsGradColor.ToolTipText = "Gradient Color";
            this.tsGradColor.SelectedIndexChanged += new System.EventHandler(this.tsGradColor_SelectedIndexChanged);
            // 
            // tsTemplate
            // 
            this.tsTemplate.Name = "tsTemplate";
            this.tsTemplate.Size = new System.Drawing.Size(90, 25);
            this.tsTemplate.ToolTipText = "Spot Template";
            this.tsTemplate.SelectedIndexChanged += new System.EventHandler(this.tsTemplate_SelectedIndexChanged);
            // 
            // tsSep4
            // 
            this.tsSep4.Name = "tsSep4";
            // 
            // tsSep5
            // 
            this.tsSep5.Name = "tsSep5";
            // 
            // tsSep6
            // 
            this.tsSep6.Name = "tsSep6";
            // 
            // tsOpen
            // 
            this.tsOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsOpen.Image = global::TLCEditor.Properties.Resources.FileOpen;
            this.tsOpen.Name = "tsOpen";
            this.tsOpen.Size = new System.Drawing.Size(23, 22);
            this.tsOpen.ToolTipText = "Open";
            this.tsOpen.Click += new System.EventHandler(this.mnOpen_Click);
            // 
            // tsSave
            // 
            this.tsSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSave.Image = global::TLCEditor.Properties.Resources.Filesave;
            this.tsSave.Name = "tsSave";
            this.tsSave.Size = new System.Drawing.Size(23, 22);
            this.tsSave.ToolTipText = "Save";
            this.tsSave.Click += new System.EventHandler(this.mnSave_Click);
            // 
            // tsPrint
            // 
            this.tsPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsPrint.Image = global::TLCEditor.Properties.Resources.printFile;
            this.tsPrint.Name = "tsPrint";
            this.tsPrint.Size = new System.Drawing.Size(23, 22);
            this.tsPrint.ToolTipText = "Print";
            this.tsPrint.Click += new System.EventHandler(this.mnPrint_Click);
            // 
            // tsPrintPreview
            // 
            this.tsPrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsPrintPreview.Image = global::TLCEditor.Properties.Resources.printPreview;
            this.tsPrintPreview.Name = "tsPrintPreview";
            this.tsPrintPreview.Size = new System.Drawing.Size(23, 22);
            this.tsPrintPreview.ToolTipText = "Print Preview";
            this.tsPrintPreview.Click += new System.EventHandler(this.mnPrintPreview_Click);
            // 
            // tsCopyPlate
            // 
            this.tsCopyPlate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsCopyPlate.Image = global::TLCEditor.Properties.Resources.copyPlate;
            this.tsCopyPlate.Name = "tsCopyPlate";
            this.tsCopyPlate.Size = new System.Drawing.Size(23, 22);
            this.tsCopyPlate.ToolTipText = "Copy Plate";
            this.tsCopyPlate.Click += new System.EventHandler(this.mnCopyPlate_Click);
            // 
            // tsSpotProp
            // 
            this.tsSpotProp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSpotProp.Image = global::TLCEditor.Properties.Resources.spotProp;
            this.tsSpotProp.Name = "tsSpotProp";
            this.tsSpotProp.Size = new System.Drawing.Size(23, 22);
            this.tsSpotProp.ToolTipText = "Spot Properties";
            this.tsSpotProp.Click += new System.EventHandler(this.mnSpotProp_Click);
            // 
            // tsPlateProp
            // 
            this.tsPlateProp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsPlateProp.Image = global::TLCEditor.Properties.Resources.plateProp;
            this.tsPlateProp.Name = "tsPlateProp";
            this.tsPlateProp.Size = new System.Drawing.Size(23, 22);
            this.tsPlateProp.ToolTipText = "Plate Properties";
            this.tsPlateProp.Click += new System.EventHandler(this.mnPlateProp_Click);
            // 
            // tsShowAnno
            // 
            this.tsShowAnno.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsShowAnno.Image = global::TLCEditor.Properties.Resources.newAnno;
            this.tsShowAnno.Name = "tsShowAnno";
            this.tsShowAnno.Size = new System.Drawing.Size(23, 22);
            this.tsShowAnno.ToolTipText = "Show Annotation";
            this.tsShowAnno.Click += new System.EventHandler(this.mnShowAnno_Click);
            // 
            // tsHideAnno
            // 
            this.tsHideAnno.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsHideAnno.Image = global::TLCEditor.Properties.Resources.delAnno;
            this.tsHideAnno.Name = "tsHideAnno";
            this.tsHideAnno.Size = new System.Drawing.Size(23, 22);
            this.tsHideAnno.ToolTipText = "Hide Annotation";
            this.tsHideAnno.Click += new System.EventHandler(this.mnHideAnno_Click);
            // 
            // tsAnnoProp
            // 
            this.tsAnnoProp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsAnnoProp.Image = global::TLCEditor.Properties.Resources.annoProp;
            this.tsAnnoProp.Name = "tsAnnoProp";
            this.tsAnnoProp.Size = new System.Drawing.Size(23, 22);
            this.tsAnnoProp.ToolTipText = "Annotation Properties";
            this.tsAnnoProp.Click += new System.EventHandler(this.mnAnnoProp_Click);
            // 
            // tsSep7
            // 
            this.tsSep7.Name = "tsSep7";
            // 
            // pdPlate
            // 
            this.pdPlate.DocumentName = "TLC Plate";
            this.pdPlate.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pdPlate_PrintPage);
            // 
            // pnlPlate
            // 
            this.pnlPlate.BackColor = System.Drawing.Color.White;
            this.pnlPlate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPlate.Location = new System.Drawing.Point(0, 49);
            this.pnlPlate.Name = "pnlPlate";
            this.pnlPlate.Size = new System.Drawing.Size(454, 512);
            this.pnlPlate.TabIndex = 2;
            this.pnlPlate.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPlate_Paint);
            this.pnlPlate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlPlate_MouseDown);
            this.pnlPlate.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlPlate_MouseMove);
            this.pnlPlate.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlPlate_MouseUp);
            this.pnlPlate.Resize += new System.EventHandler(this.pnlPlate_Resize);
            // 
            // pnlList
            // 
            this.pnlList.Controls.Add(this.dvSpotList);
            this.pnlList.Controls.Add(this.dvLaneList);
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlList.Location = new System.Drawing.Point(454, 49);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(330, 512);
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
            this.dvSpotList.Size = new System.Drawing.Size(330, 352);
            this.dvSpotList.TabIndex = 0;
            this.dvSpotList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dvSpotList_CellClick);
            this.dvSpotList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dvSpotList_CellEndEdit);
            this.dvSpotList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dvSpotList_CellValueChanged);
            this.dvSpotList.CurrentCellDirtyStateChanged += new System.EventHandler(this.dvList_CurrentCellDirtyStateChanged);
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
            this.dvLaneList.Size = new System.Drawing.Size(330, 160);
            this.dvLaneList.TabIndex = 1;
            this.dvLaneList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dvLaneList_CellValueChanged);
            this.dvLaneList.CurrentCellDirtyStateChanged += new System.EventHandler(this.dvList_CurrentCellDirtyStateChanged);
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
        private System.Windows.Forms.ToolStripMenuItem mnEdit;
        private System.Windows.Forms.ToolStripMenuItem mnSpot;
        private System.Windows.Forms.ToolStripMenuItem mnLane;
        private System.Windows.Forms.ToolStripMenuItem mnUndo;
        private System.Windows.Forms.ToolStripMenuItem mnNewSpot;
        private System.Windows.Forms.ToolStripMenuItem mnDelSpot;
        private System.Windows.Forms.ToolStripMenuItem mnEnlarge;
        private System.Windows.Forms.ToolStripMenuItem mnShrink;
        private System.Windows.Forms.ToolStripMenuItem mnRfUp;
        private System.Windows.Forms.ToolStripMenuItem mnRfDown;
        private System.Windows.Forms.ToolStripMenuItem mnNextSpot;
        private System.Windows.Forms.ToolStripMenuItem mnPrevSpot;
        private System.Windows.Forms.ToolStripMenuItem mnShowRf;
        private System.Windows.Forms.ToolStripMenuItem mnShowLabel;
        private System.Windows.Forms.ToolStripMenuItem mnAddLane;
        private System.Windows.Forms.ToolStripMenuItem mnDelLane;
        private System.Windows.Forms.ToolStripMenuItem mnDelEmptyLanes;
        private System.Windows.Forms.ToolStripSeparator mnSpotSep1;
        private System.Windows.Forms.ToolStripSeparator mnSpotSep2;
        private System.Windows.Forms.ToolStripSeparator mnSpotSep3;
        private System.Windows.Forms.ToolStripButton tsUndo;
        private System.Windows.Forms.ToolStripButton tsNewSpot;
        private System.Windows.Forms.ToolStripButton tsDelSpot;
        private System.Windows.Forms.ToolStripButton tsEnlarge;
        private System.Windows.Forms.ToolStripButton tsShrink;
        private System.Windows.Forms.ToolStripButton tsRfUp;
        private System.Windows.Forms.ToolStripButton tsRfDown;
        private System.Windows.Forms.ToolStripButton tsShowRf;
        private System.Windows.Forms.ToolStripButton tsShowLabel;
        private System.Windows.Forms.ToolStripButton tsAddLane;
        private System.Windows.Forms.ToolStripButton tsDelLane;
        private System.Windows.Forms.ToolStripSeparator tsSep1;
        private System.Windows.Forms.ToolStripSeparator tsSep2;
        private System.Windows.Forms.ToolStripSeparator tsSep3;
        private System.Windows.Forms.ToolStripMenuItem mnCopySpot;
        private System.Windows.Forms.ToolStripMenuItem mnPasteSpot;
        private System.Windows.Forms.ToolStripMenuItem mnPasteProp;
        private System.Windows.Forms.ToolStripMenuItem mnImportSpot;
        private System.Windows.Forms.ToolStripMenuItem mnAddTemplate;
        private System.Windows.Forms.ToolStripSeparator mnEditSep1;
        private System.Windows.Forms.ToolStripSeparator mnSpotSep4;
        private System.Windows.Forms.ToolStripButton tsAddTemplate;
        private System.Windows.Forms.ToolStripButton tsCopySpot;
        private System.Windows.Forms.ToolStripButton tsPasteSpot;
        private System.Windows.Forms.ToolStripButton tsPasteProp;
        private System.Windows.Forms.ToolStripSplitButton tsSpotType;
        private System.Windows.Forms.ToolStripComboBox tsBorderStyle;
        private System.Windows.Forms.ToolStripComboBox tsFillColor;
        private System.Windows.Forms.ToolStripComboBox tsGradColor;
        private System.Windows.Forms.ToolStripComboBox tsTemplate;
        private System.Windows.Forms.ToolStripSeparator tsSep4;
        private System.Windows.Forms.ToolStripSeparator tsSep5;
        private System.Windows.Forms.ToolStripSeparator tsSep6;
        private System.Windows.Forms.ColorDialog clrDialog;
        private System.Windows.Forms.ToolStripMenuItem mnOpen;
        private System.Windows.Forms.ToolStripMenuItem mnSave;
        private System.Windows.Forms.ToolStripMenuItem mnSaveAs;
        private System.Windows.Forms.ToolStripMenuItem mnExport;
        private System.Windows.Forms.ToolStripMenuItem mnPrint;
        private System.Windows.Forms.ToolStripMenuItem mnPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem mnCopyPlate;
        private System.Windows.Forms.ToolStripMenuItem mnCopyPlate90;
        private System.Windows.Forms.ToolStripMenuItem mnCopyPlate270;
        private System.Windows.Forms.ToolStripMenuItem mnCopyPlateList;
        private System.Windows.Forms.ToolStripSeparator mnFileSep2;
        private System.Windows.Forms.ToolStripSeparator mnEditSep2;
        private System.Windows.Forms.ToolStripButton tsOpen;
        private System.Windows.Forms.ToolStripButton tsSave;
        private System.Windows.Forms.ToolStripButton tsPrint;
        private System.Windows.Forms.ToolStripButton tsPrintPreview;
        private System.Windows.Forms.ToolStripButton tsCopyPlate;
        private System.Drawing.Printing.PrintDocument pdPlate;
        private System.Windows.Forms.ToolStripMenuItem mnPlate;
        private System.Windows.Forms.ToolStripMenuItem mnAnno;
        private System.Windows.Forms.ToolStripMenuItem mnView;
        private System.Windows.Forms.ToolStripMenuItem mnSpotProp;
        private System.Windows.Forms.ToolStripMenuItem mnPlateProp;
        private System.Windows.Forms.ToolStripMenuItem mnShowAnno;
        private System.Windows.Forms.ToolStripMenuItem mnHideAnno;
        private System.Windows.Forms.ToolStripMenuItem mnAnnoProp;
        private System.Windows.Forms.ToolStripMenuItem mnCustomizeToolbar;
        private System.Windows.Forms.ToolStripSeparator mnSpotSep5;
        private System.Windows.Forms.ToolStripButton tsSpotProp;
        private System.Windows.Forms.ToolStripButton tsPlateProp;
        private System.Windows.Forms.ToolStripButton tsShowAnno;
        private System.Windows.Forms.ToolStripButton tsHideAnno;
        private System.Windows.Forms.ToolStripButton tsAnnoProp;
        private System.Windows.Forms.ToolStripSeparator tsSep7;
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
