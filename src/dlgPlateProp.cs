/*
 * Edits the plate's display settings in a modal dialog. On load, aPlt's colors, line widths, lane
 * style, font and sizes are shown in the controls. Until getPlate reads them back, each color
 * panel's BackColor and fontDialog.Font hold the user's choices. applyPlate validates the sizes,
 * stores aPlt through TLCPlate.setPlateInfo after setting the undo flag, and sets DialogResult to
 * OK, which closes the dialog. The default button runs the same path, then makes aPlt, with the
 * chosen lane count, default_Plate_Info and saves it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TLCEditor
{
    /// <summary>
    /// The properties of the plate. OK stores them undoably as dlgAnnoProp does; "Set as Default"
    /// also makes them, with the number of lanes, the plate that New starts from.
    /// </summary>
    public partial class dlgPlateProp : Form
    {
        /// <summary>
        /// Plate settings read once when the dialog is built; every control is loaded from them and
        /// getPlate writes back into them.
        /// </summary>
        private TLCPlate.sPlatInfo aPlt = TLCPlate.getPlateInfo();
        /// <summary>
        /// Color dialog supplied by the caller and shared by all five color buttons.
        /// </summary>
        private ColorDialog clrDialog;

        public dlgPlateProp(ColorDialog cDlg)
        {
            InitializeComponent();
            clrDialog = cDlg;
        }

        private void dlgPlateProp_Load(object sender, EventArgs e)
        {
            pBGColor.BackColor = aPlt.clrBGColor;
            pBorderColor.BackColor = aPlt.clrBorderColor;
            TLCUtility.initLineWidthCombox(cbBorderWidth, aPlt.iBorderLineWidth);
            pSEColor.BackColor = aPlt.clrSEColor;
            TLCUtility.initLineWidthCombox(cbSEWidth, aPlt.iSEWidth);
            pLaneColor.BackColor = aPlt.clrLaneLineColor;
            TLCUtility.initLineWidthCombox(cbLaneWidth, aPlt.iLaneLineWidth);
            TLCUtility.initLineStyleCombox(cbLaneStyle, aPlt.iLaneLineStyle);
            pRfColor.BackColor = aPlt.clrRfFontColor;
            setRfFont(new Font(aPlt.sRFFontName, aPlt.nRfFontSize));
            ckUsePltDefSize.Checked = aPlt.bUsePLTDefSize;
            txCopyW.Text = aPlt.iCopyPlateW.ToString();
            txCopyH.Text = aPlt.iCopyPlateH.ToString();
            txPrintW.Text = aPlt.iPlateW.ToString();
            txPrintH.Text = aPlt.iPlateH.ToString();
            // The lane combo starts at the default plate's lane count rather than aPlt's, because
            // only btDefault_Click reads it.
            TLCUtility.initLanesCombox(cbLanes, TLCPlate.getPltMinLane(), TLCPlate.getPltMaxLane(), TLCPlate.default_Plate_Info.iLanes);
        }

        private void setRfFont(Font f)
        {
            // fontDialog.Font is the only store of the chosen font: btRfFont_Click opens the
            // dialog on it and getPlate reads name and size from it; the label then reads, e.g.,
            // "Arial, 9".
            fontDialog.Font = f;
            lbRfFont.Text = f.Name + ", " + f.Size;
        }

        private void pickColor(Panel p)
        {
            // The dialog opens on the panel's current color; cancelling leaves the panel, and so
            // the setting, unchanged.
            clrDialog.Color = p.BackColor;
            if (clrDialog.ShowDialog() == DialogResult.OK)
            {
                p.BackColor = clrDialog.Color;
            }
        }

        private void btBGColor_Click(object sender, EventArgs e)
        {
            pickColor(pBGColor);
        }

        private void btBorderColor_Click(object sender, EventArgs e)
        {
            pickColor(pBorderColor);
        }

        private void btSEColor_Click(object sender, EventArgs e)
        {
            pickColor(pSEColor);
        }

        private void btLaneColor_Click(object sender, EventArgs e)
        {
            pickColor(pLaneColor);
        }

        private void btRfColor_Click(object sender, EventArgs e)
        {
            pickColor(pRfColor);
        }

        private void btRfFont_Click(object sender, EventArgs e)
        {
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                setRfFont(fontDialog.Font);
            }
        }

        /// <summary>
        /// Takes the dialog's values into aPlt; false, with the given message shown, when a copy
        /// or print size is not a whole number in its range.
        /// </summary>
        private bool getPlate()
        {
            // All four sizes are checked before anything is written, so a rejected entry leaves
            // aPlt as it was, and the int.Parse calls below run only after every check has passed.
            if (!TLCUtility.CheckIntegerNumber(txCopyW.Text, TLCUtility.COPY_PLT_MAX_W, TLCUtility.COPY_PLT_MIN_W, "Width")
                || !TLCUtility.CheckIntegerNumber(txCopyH.Text, TLCUtility.COPY_PLT_MAX_H, TLCUtility.COPY_PLT_MIN_H, "Height")
                || !TLCUtility.CheckIntegerNumberPlateSize(txPrintW.Text, TLCUtility.PRINT_PLT_MAX_W, TLCUtility.PRINT_PLT_MIN_W, "Width")
                || !TLCUtility.CheckIntegerNumberPlateSize(txPrintH.Text, TLCUtility.PRINT_PLT_MAX_H, TLCUtility.PRINT_PLT_MIN_H, "Height"))
            {
                return false;
            }
            aPlt.clrBGColor = pBGColor.BackColor;
            aPlt.clrBorderColor = pBorderColor.BackColor;
            aPlt.iBorderLineWidth = (int)cbBorderWidth.SelectedItem;
            aPlt.clrSEColor = pSEColor.BackColor;
            aPlt.iSEWidth = (int)cbSEWidth.SelectedItem;
            aPlt.clrLaneLineColor = pLaneColor.BackColor;
            aPlt.iLaneLineWidth = (int)cbLaneWidth.SelectedItem;
            // Index 0 is "NONE", so the index is the line style itself.
            aPlt.iLaneLineStyle = cbLaneStyle.SelectedIndex;
            aPlt.clrRfFontColor = pRfColor.BackColor;
            aPlt.sRFFontName = fontDialog.Font.Name;
            // The cast truncates, so a 10.5 pt font is stored as size 10.
            aPlt.nRfFontSize = (int)fontDialog.Font.Size;
            aPlt.bUsePLTDefSize = ckUsePltDefSize.Checked;
            aPlt.iCopyPlateW = int.Parse(txCopyW.Text);
            aPlt.iCopyPlateH = int.Parse(txCopyH.Text);
            aPlt.iPlateW = int.Parse(txPrintW.Text);
            aPlt.iPlateH = int.Parse(txPrintH.Text);
            return true;
        }

        private bool applyPlate()
        {
            if (!getPlate())
            {
                return false;
            }
            // Reached only when every value was accepted: the flag is set, the plate stored and
            // DialogResult set to OK. On failure none of these happens and the dialog stays open
            // for correction.
            TLCPlate.aUndoFlag = (int)TLCPlate.UNDOFLAG.LANEPLATEUNDO;
            TLCPlate.setPlateInfo(aPlt);
            this.DialogResult = DialogResult.OK;
            return true;
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // The result is ignored because a failed check has already shown its message and left
            // the dialog open.
            applyPlate();
        }

        private void btDefault_Click(object sender, EventArgs e)
        {
            // applyPlate also sets DialogResult to OK, so the dialog closes after this handler
            // returns; when it fails, nothing becomes the default.
            if (!applyPlate())
            {
                return;
            }
            // The current plate keeps its lanes; a new plate starts with the chosen number.
            TLCPlate.sPlatInfo aDef = aPlt;
            aDef.iLanes = (int)cbLanes.SelectedItem;
            TLCPlate.default_Plate_Info = aDef;
            TLCUtility.savePltInfo(aDef);
        }
    }
}
