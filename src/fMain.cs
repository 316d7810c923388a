using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace TLCEditor
{
    /// <summary>
    /// The main window: the plate panel, the spot list and the lane list, joined to TLCPlate.
    /// </summary>
    public partial class fMain : Form
    {
        // What a mouse drag on the plate moves: a spot label or one of TLCPlate's DESC_ names.
        private string sDragObj = null;
        // Where the mouse took hold of a spot (its top) or of the annotation (its corner).
        private Point ptDragOffset;
        private bool bDragged = false;
        // The shape list under the toolbar's shape button; it hides itself when left.
        private frmSpotList frmSpot;

        public fMain()
        {
            InitializeComponent();

            TLCUtility.init();
            TLCUtility.getLicenser();

            // The name columns offer the entries of TLCSettings.xml; names read from a file are
            // added by TLCPlate itself.
            colSpotName.Items.AddRange(TLCUtility.getSpotNameList().ToArray());
            colLaneName.Items.AddRange(TLCUtility.getLaneNameList().ToArray());

            // The toolbar's style lists select their first entry while no spot is selected yet,
            // so that selection changes no spot.
            TLCUtility.initLineStyleTsCombox(tsBorderStyle.ComboBox);
            TLCUtility.initColorCombox(tsFillColor.ComboBox);
            TLCUtility.initColorCombox(tsGradColor.ComboBox);
            setTemplateCombox(true);
            frmSpot = new frmSpotList(mnUndo, tsUndo, tsSpotType);
            frmSpot.Owner = this;

            TLCPlate.initPltControls(pnlPlate, dvSpotList, dvLaneList);
            TLCPlate.newPlate();
            updateItems();

            // The toolbar shows the items the user left visible last time.
            TLCUtility.initCollectAllToolBarItems(tsMain);
            TLCUtility.readToolBarInfo();
            TLCUtility.dispToolBarItems();
        }

        /// <summary>
        /// Enables and checks the commands as the plate and its selected spot allow.
        /// </summary>
        private void updateItems()
        {
            string sLabel = TLCPlate.getSelectedSpot();
            bool bSelected = TLCPlate.isLabelExists(sLabel);

            mnUndo.Enabled = tsUndo.Enabled = TLCPlate.isUndoIsUseful();

            mnNewSpot.Enabled = tsNewSpot.Enabled = bSelected && !TLCPlate.canNotAddMoreSpot();
            mnDelSpot.Enabled = tsDelSpot.Enabled = bSelected && !TLCPlate.canNotDeleteSpot();
            mnEnlarge.Enabled = tsEnlarge.Enabled = bSelected;
            mnShrink.Enabled = tsShrink.Enabled = bSelected;
            mnRfUp.Enabled = tsRfUp.Enabled = bSelected;
            mnRfDown.Enabled = tsRfDown.Enabled = bSelected;
            mnNextSpot.Enabled = bSelected;
            mnPrevSpot.Enabled = bSelected;
            mnShowRf.Enabled = tsShowRf.Enabled = bSelected;
            mnShowLabel.Enabled = tsShowLabel.Enabled = bSelected;
            mnShowRf.Checked = TLCPlate.isSpotShowingRF(sLabel);
            mnShowLabel.Checked = TLCPlate.isSpotShowingLabel(sLabel);

            mnImportSpot.Enabled = bSelected;
            mnAddTemplate.Enabled = tsAddTemplate.Enabled = bSelected;
            mnCopySpot.Enabled = tsCopySpot.Enabled = bSelected;
            mnPasteSpot.Enabled = tsPasteSpot.Enabled = bSelected && TLCPlate.isHaveCopySpot && !TLCPlate.canNotAddMoreSpot();
            mnPasteProp.Enabled = tsPasteProp.Enabled = bSelected && TLCPlate.isHaveCopySpot;

            mnSpotProp.Enabled = tsSpotProp.Enabled = bSelected;

            bool bAnno = TLCPlate.isAnnoShowing();
            mnShowAnno.Enabled = tsShowAnno.Enabled = !bAnno;
            mnHideAnno.Enabled = tsHideAnno.Enabled = bAnno;
            mnAnnoProp.Enabled = tsAnnoProp.Enabled = bAnno;

            mnAddLane.Enabled = tsAddLane.Enabled = !TLCPlate.canNotAddMoreLane();
            mnDelLane.Enabled = tsDelLane.Enabled = bSelected && !TLCPlate.canNotDelMoreLane();
        }

        #region window
        private void fMain_Load(object sender, EventArgs e)
        {
            this.Bounds = TLCUtility.getFrmDefaultPos();
            if (TLCUtility.isFrmMax())
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }

        private void fMain_Shown(object sender, EventArgs e)
        {
            // The spot list highlights its first row when first shown; the selected spot's row is
            // highlighted again.
            string sLabel = TLCPlate.getSelectedSpot();
            TLCPlate.clearSpotSelected();
            TLCPlate.selectASpot(sLabel);

            // The startup screen stays over the main window until its Close button is pressed.
            frmStartup frm = new frmStartup();
            frm.Show(this);
        }

        private void fMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!askSave())
            {
                e.Cancel = true;
                return;
            }
            bool bMax = this.WindowState == FormWindowState.Maximized;
            // A maximized or minimized window keeps the size it had before in RestoreBounds.
            Rectangle r = this.WindowState == FormWindowState.Normal ? this.Bounds : this.RestoreBounds;
            TLCUtility.saveDefFrmPos(bMax, r);
        }
        #endregion

        #region plate
        private void pnlPlate_Paint(object sender, PaintEventArgs e)
        {
            TLCPlate.drawPlate();
        }

        private void pnlPlate_Resize(object sender, EventArgs e)
        {
            TLCPlate.reDrawAll();
        }

        private void pnlPlate_MouseDown(object sender, MouseEventArgs e)
        {
            sDragObj = TLCPlate.findObjectByXY(e.X, e.Y);
            bDragged = false;
            if (sDragObj == TLCPlate.DESC_ANNO)
            {
                ptDragOffset = new Point(e.X - TLCPlate.getAnnoLeft(), e.Y - TLCPlate.getAnnoTop());
            }
            else if (TLCPlate.isLabelExists(sDragObj))
            {
                TLCPlate.selectASpot(sDragObj);
                ptDragOffset = new Point(0, e.Y - TLCPlate.getSpotTopByLabel(sDragObj));
                updateItems();
            }
        }

        private void pnlPlate_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && sDragObj != null)
            {
                dragTo(e.X, e.Y);
                return;
            }
            // A spot whose Rf is hidden shows it while the mouse is over the spot.
            string sLabel = TLCPlate.isInSpot(e.X, e.Y);
            if (sLabel == null)
            {
                TLCPlate.hideSpotRf();
            }
            else
            {
                TLCPlate.showSpotRf(sLabel);
            }
        }
        private void dragTo(int x, int y)
        {
            bDragged = true;
            if (sDragObj == TLCPlate.DESC_ANNO)
            {
                TLCPlate.moveAnnoByXY(x - ptDragOffset.X, y - ptDragOffset.Y);
            }
            else if (sDragObj == TLCPlate.DESC_START || sDragObj == TLCPlate.DESC_END)
            {
                // The lines stay getMinSEDistance apart and getPltMinMargin inside the plate.
                int nMin, nMax;
                if (sDragObj == TLCPlate.DESC_START)
                {
                    nMin = TLCPlate.getEndTop() + TLCPlate.getMinSEDistance();
                    nMax = pnlPlate.Height - TLCPlate.getPltMinMargin();
                }
                else
                {
                    nMin = TLCPlate.getPltMinMargin();
                    nMax = TLCPlate.getStartTop() - TLCPlate.getMinSEDistance();
                }
                TLCPlate.setSEPosition(sDragObj, Math.Max(nMin, Math.Min(nMax, y)));
                TLCPlate.reDrawAll();
            }
            else if (sDragObj == TLCPlate.DESC_SIZE_LT || sDragObj == TLCPlate.DESC_SIZE_LB
                || sDragObj == TLCPlate.DESC_SIZE_RT || sDragObj == TLCPlate.DESC_SIZE_RB)
            {
                // The spot keeps its centre, so a corner at the mouse gives twice its distance.
                string sLabel = TLCPlate.getSelectedSpot();
                int nWidth = 2 * Math.Abs(x - TLCPlate.getSpotCenteX(sLabel));
                int nHeight = 2 * Math.Abs(y - TLCPlate.getSpotCenteY(sLabel));
                TLCPlate.setSpotSize(sLabel, nHeight, nWidth);
            }
            else
            {
                TLCPlate.moveASpotByTopLane(sDragObj, y - ptDragOffset.Y, TLCPlate.getLaneNobyX(x));
                TLCPlate.setNewRfInList(sDragObj);
            }
        }

        private void pnlPlate_MouseUp(object sender, MouseEventArgs e)
        {
            if (bDragged)
            {
                string sLabel = TLCPlate.getSelectedSpot();
                if (TLCPlate.isLabelExists(sLabel))
                {
                    TLCPlate.setSpotInfoToList(sLabel);
                }
                TLCPlate.setPlateEdited(true);
            }
            sDragObj = null;
            bDragged = false;
            updateItems();
        }
        #endregion

        #region lists
        private void dvSpotList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            TLCPlate.selectASpot(TLCPlate.getLabelByDVRowIndex(e.RowIndex));
            updateItems();
        }

        private void dvSpotList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 2)
            {
                return;
            }
            string sLabel = TLCPlate.getLabelByDVRowIndex(e.RowIndex);
            string sRf = TLCPlate.getRFByDVRowIndex(e.RowIndex);
            // Text that is not a number is refused: the list shows the spot's Rf again.
            if (TLCUtility.IsNumeric(sRf))
            {
                TLCPlate.moveASpotByRf(sLabel, double.Parse(sRf, System.Globalization.NumberStyles.Any));
                TLCPlate.setPlateEdited(true);
            }
            // The list shows the Rf as the plate keeps it: rounded and within 0..1.
            TLCPlate.setNewRfInList(sLabel);
        }

        private void dvSpotList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 3)
            {
                return;
            }
            string sLabel = TLCPlate.getLabelByDVRowIndex(e.RowIndex);
            string sName = TLCPlate.getNameByDVRowIndex(e.RowIndex);
            string sOld = TLCPlate.getSpotName(sLabel);
            if (sName == null || sName == sOld)
            {
                return;
            }
            // The old name's length keeps room to clear it when the new one is drawn.
            TLCPlate.setLastSpotName(sOld);
            TLCPlate.setSpotName(sLabel, sName);
            TLCPlate.refreshSpot(sLabel);
            TLCPlate.setPlateEdited(true);
        }

        private void dvLaneList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 1)
            {
                return;
            }
            int nLaneNo = Convert.ToInt32(dvLaneList[0, e.RowIndex].Value);
            string sName = (string)dvLaneList[1, e.RowIndex].Value;
            TLCPlate.setLaneNameToList(nLaneNo, sName);
            TLCPlate.reDrawLanesName(nLaneNo, sName);
            TLCPlate.setPlateEdited(true);
        }

        private void dvList_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A name picked from a combo cell takes effect at once, not when the cell is left.
            DataGridView dv = (DataGridView)sender;
            if (dv.CurrentCell is DataGridViewComboBoxCell && dv.IsCurrentCellDirty)
            {
                dv.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dvList_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // A name cell holds "" until a name is picked, which is not one of the combo items.
            e.ThrowException = false;
        }
        #endregion

        #region spot style tools
        private void tsSpotType_Click(object sender, EventArgs e)
        {
            // A click on this button while the list is open closes it; frmSpotList leaves that
            // click to the button through rButton.
            Rectangle r = tsMain.RectangleToScreen(tsSpotType.Bounds);
            frmSpot.rButton = r;
            if (frmSpot.Visible)
            {
                frmSpot.Visible = false;
                return;
            }
            frmSpot.Location = new Point(r.Left, r.Bottom);
            frmSpot.Show();
        }

        private void tsBorderStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list starts at line style 1 (solid); style 0, no border, is not offered here.
            TLCUtility.setSelectedSpotBorderStyle(tsBorderStyle.SelectedIndex + 1);
            updateItems();
        }

        private void tsFillColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            TLCUtility.setSelectedSpotFillColor(tsFillColor.SelectedIndex, clrDialog);
            updateItems();
        }

        private void tsGradColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            TLCUtility.setSelectedSpotGradColor(tsGradColor.SelectedIndex, clrDialog);
            updateItems();
        }

        /// <summary>
        /// bFill fills the list again from TLCPlate.templateSpotList. No entry stays selected,
        /// so picking the same template or "Maintenance..." again acts again.
        /// </summary>
        private void setTemplateCombox(bool bFill)
        {
            tsTemplate.SelectedIndexChanged -= tsTemplate_SelectedIndexChanged;
            if (bFill)
            {
                TLCUtility.initSpotTempCombox(tsTemplate.ComboBox);
            }
            tsTemplate.SelectedIndex = -1;
            tsTemplate.SelectedIndexChanged += tsTemplate_SelectedIndexChanged;
        }

        private void tsTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nIndex = tsTemplate.SelectedIndex;
            if (nIndex < 0)
            {
                return;
            }
            if (nIndex < TLCPlate.templateSpotList.Count)
            {
                TLCPlate.useSpotTemptoSelectedSpot(TLCPlate.templateSpotList[nIndex]);
                setTemplateCombox(false);
                updateItems();
                return;
            }
            // The entry after the templates is "Maintenance...".
            using (dlgSpotTemplate dlg = new dlgSpotTemplate())
            {
                dlg.ShowDialog(this);
            }
            setTemplateCombox(true);
        }
        #endregion

        #region menu
        private void mnNew_Click(object sender, EventArgs e)
        {
            if (!askSave())
            {
                return;
            }
            TLCPlate.newPlate();
            setTitle();
            updateItems();
        }

        private void mnOpen_Click(object sender, EventArgs e)
        {
            if (!askSave())
            {
                return;
            }
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "TLC Files(*.tlc)|*.tlc|All Files(*.*)|*.*";
                dlg.CheckFileExists = true;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    openFile(dlg.FileName);
                }
            }
        }

        private void openFile(string sFN)
        {
            // A file that does not open leaves the plate as it was.
            if (TLCUtility.openTLCFile(sFN))
            {
                TLCUtility.setFilePathInfo(sFN);
                setTitle();
            }
            else
            {
                MessageBox.Show("Failed to open file [" + sFN + "]", TLCUtility.getAppName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            updateItems();
        }

        private void mnSave_Click(object sender, EventArgs e)
        {
            saveFile(false);
        }

        private void mnSaveAs_Click(object sender, EventArgs e)
        {
            saveFile(true);
        }

        /// <summary>
        /// Asks to save an edited plate; false means the user cancelled what was about to happen.
        /// </summary>
        private bool askSave()
        {
            if (!TLCPlate.isPlateEdited())
            {
                return true;
            }
            DialogResult res = MessageBox.Show("The plate has been changed. Do you want to save it?", TLCUtility.getAppName(), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (res == DialogResult.Cancel)
            {
                return false;
            }
            return res == DialogResult.No || saveFile(false);
        }

        /// <summary>
        /// A plate without a file, or Save As, asks for the file first.
        /// </summary>
        private bool saveFile(bool bAs)
        {
            TLCPlate.endDVEdit();
            string sFN = TLCUtility.getFileWithPath();
            if (bAs || TLCUtility.sCurFileName == "")
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Filter = "TLC Files(*.tlc)|*.tlc";
                    dlg.FileName = TLCUtility.sCurFileName == "" ? TLCUtility.sNewFNWhenSave : TLCUtility.sCurFileName;
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }
                    sFN = dlg.FileName;
                }
            }
            if (!TLCUtility.saveCurInfoToFile(sFN))
            {
                MessageBox.Show("Failed to save file [" + sFN + "]", TLCUtility.getAppName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            TLCUtility.setFilePathInfo(sFN);
            TLCPlate.setPlateEdited(false);
            setTitle();
            return true;
        }

        private void setTitle()
        {
            this.Text = TLCUtility.getAppName();
            if (TLCUtility.sCurFileName != "")
            {
                this.Text += " - " + TLCUtility.sCurFileName;
            }
        }

        private void mnExport_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "PNG Files(*.png)|*.png|JPEG Files(*.jpg)|*.jpg|Bitmap Files(*.bmp)|*.bmp";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    exportFile(dlg.FileName);
                }
            }
        }

        private void exportFile(string sFN)
        {
            TLCPlate.endDVEdit();
            TLCPlate.savePlateListToFile(sFN, getImageFormat(sFN));
        }

        /// <summary>
        /// The image format follows the file's extension; PNG unless it is a JPEG or BMP name.
        /// </summary>
        private static ImageFormat getImageFormat(string sFileName)
        {
            string sExt = Path.GetExtension(sFileName).ToLower();
            if (sExt == ".jpg" || sExt == ".jpeg")
            {
                return ImageFormat.Jpeg;
            }
            if (sExt == ".bmp")
            {
                return ImageFormat.Bmp;
            }
            return ImageFormat.Png;
        }

        private void mnCopyPlate_Click(object sender, EventArgs e)
        {
            TLCPlate.copyPlate();
        }

        private void mnCopyPlate90_Click(object sender, EventArgs e)
        {
            TLCPlate.copyPlateInHor90();
        }

        private void mnCopyPlate270_Click(object sender, EventArgs e)
        {
            TLCPlate.copyPlateInHor270();
        }

        private void mnCopyPlateList_Click(object sender, EventArgs e)
        {
            TLCPlate.copyPlateList();
        }

        private void mnPrint_Click(object sender, EventArgs e)
        {
            using (PrintDialog dlg = new PrintDialog())
            {
                dlg.Document = pdPlate;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    pdPlate.Print();
                }
            }
        }

        private void mnPrintPreview_Click(object sender, EventArgs e)
        {
            using (PrintPreviewDialog dlg = new PrintPreviewDialog())
            {
                // Mono's preview leaves its own print controller on the document; the one before
                // is put back so that later prints go to the printer.
                PrintController pc = pdPlate.PrintController;
                dlg.Document = pdPlate;
                dlg.ShowDialog(this);
                pdPlate.PrintController = pc;
            }
        }

        /// <summary>
        /// The page holds the plate at its print size in millimetres, fitted to the plate's shape.
        /// </summary>
        private void pdPlate_PrintPage(object sender, PrintPageEventArgs e)
        {
            Size szPrint = TLCPlate.getPlatePrintSize();
            // Page units are hundredths of an inch.
            Size sz = TLCPlate.enlargePlateSize((int)(szPrint.Width * 100 / 25.4), (int)(szPrint.Height * 100 / 25.4));
            using (Bitmap bmp = TLCPlate.getPlateBitMapOnly())
            {
                e.Graphics.DrawImage(bmp, e.MarginBounds.Left, e.MarginBounds.Top, sz.Width, sz.Height);
            }
        }

        private void mnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mnUndo_Click(object sender, EventArgs e)
        {
            TLCPlate.setOperationUndo();
            updateItems();
        }

        private void mnMenu_DropDownOpening(object sender, EventArgs e)
        {
            updateItems();
        }

        private void mnNewSpot_Click(object sender, EventArgs e)
        {
            TLCPlate.addASpotInSelectedLane();
            updateItems();
        }

        private void mnDelSpot_Click(object sender, EventArgs e)
        {
            TLCPlate.delASpot();
            updateItems();
        }

        private void mnEnlarge_Click(object sender, EventArgs e)
        {
            TLCPlate.enLargeSelectedSpot();
        }

        private void mnShrink_Click(object sender, EventArgs e)
        {
            TLCPlate.shrinkSelectedSpot();
        }

        private void mnRfUp_Click(object sender, EventArgs e)
        {
            TLCPlate.moveASpotUp();
        }

        private void mnRfDown_Click(object sender, EventArgs e)
        {
            TLCPlate.moveASpotDown();
        }

        private void mnNextSpot_Click(object sender, EventArgs e)
        {
            TLCPlate.moveToNextSpot();
            updateItems();
        }

        private void mnPrevSpot_Click(object sender, EventArgs e)
        {
            TLCPlate.moveToPrevSpot();
            updateItems();
        }

        private void mnShowRf_Click(object sender, EventArgs e)
        {
            TLCPlate.switchSelectedSpotRfShow();
            updateItems();
        }

        private void mnShowLabel_Click(object sender, EventArgs e)
        {
            TLCPlate.showHideSelectedSpotLabel();
            updateItems();
        }

        private void mnAddLane_Click(object sender, EventArgs e)
        {
            TLCPlate.addLane();
            updateItems();
        }

        private void mnDelLane_Click(object sender, EventArgs e)
        {
            TLCPlate.deleteLane();
            updateItems();
        }

        private void mnDelEmptyLanes_Click(object sender, EventArgs e)
        {
            TLCPlate.deleteNoSpotLanes();
            // The lanes go without an undo of their own, so an earlier undo no longer fits.
            TLCPlate.setUndoFlag();
            TLCPlate.setPlateEdited(true);
            updateItems();
        }

        private void mnCopySpot_Click(object sender, EventArgs e)
        {
            TLCPlate.setCopySpotinfo();
            updateItems();
        }

        private void mnPasteSpot_Click(object sender, EventArgs e)
        {
            TLCPlate.pasteSpotInSelectedLane();
            updateItems();
        }

        private void mnPasteProp_Click(object sender, EventArgs e)
        {
            TLCPlate.pasteSpotPropertyToSelectedSpot();
            updateItems();
        }

        private void mnImportSpot_Click(object sender, EventArgs e)
        {
            using (frmLoadSpotData frm = new frmLoadSpotData())
            {
                if (frm.ShowDialog(this) != DialogResult.OK || frm.sSelID == "")
                {
                    return;
                }
                // The spot takes the shape and keeps whether it has a border and a fill.
                TLCPlate.sSpotInfo aSpot = TLCPlate.getSpotInfoByLabel(TLCPlate.getSelectedSpot());
                TLCUtility.setSelectedSpotType(frm.sSelID, aSpot.nBorderStyle != TLCUtility.LINE_NONE, aSpot.bFill);
            }
            updateItems();
        }

        private void mnAddTemplate_Click(object sender, EventArgs e)
        {
            TLCPlate.sSpotInfo aSpot;
            if (!TLCPlate.getSpotToTemplate(out aSpot))
            {
                return;
            }
            TLCPlate.templateSpotList.Add(aSpot);
            TLCUtility.saveSpotInfo(TLCPlate.templateSpotList);
            setTemplateCombox(true);
        }

        private void mnSpotProp_Click(object sender, EventArgs e)
        {
            using (dlgSpotProp dlg = new dlgSpotProp(clrDialog))
            {
                dlg.ShowDialog(this);
            }
            updateItems();
        }

        private void mnPlateProp_Click(object sender, EventArgs e)
        {
            using (dlgPlateProp dlg = new dlgPlateProp(clrDialog))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    TLCPlate.reDrawAll();
                    TLCPlate.setPlateEdited(true);
                }
            }
            updateItems();
        }

        private void mnShowAnno_Click(object sender, EventArgs e)
        {
            TLCPlate.showAnno(false);
            updateItems();
        }

        private void mnHideAnno_Click(object sender, EventArgs e)
        {
            TLCPlate.hideAnno();
            updateItems();
        }

        private void mnAnnoProp_Click(object sender, EventArgs e)
        {
            using (dlgAnnoProp dlg = new dlgAnnoProp(clrDialog))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    TLCPlate.reDrawAll();
                    TLCPlate.setPlateEdited(true);
                }
            }
            updateItems();
        }

        private void mnCustomizeToolbar_Click(object sender, EventArgs e)
        {
            using (dlgToolBar dlg = new dlgToolBar())
            {
                dlg.ShowDialog(this);
            }
        }

        private void mnAbout_Click(object sender, EventArgs e)
        {
            using (frmStartup frm = new frmStartup())
            {
                frm.ShowDialog(this);
            }
        }
        #endregion
    }
}
