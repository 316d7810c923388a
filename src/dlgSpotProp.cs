/*
 * Edits the display properties of the spot selected when the dialog is built. Load copies the
 * spot's values into the controls, and the colour and font buttons change only the panels and the
 * held font. On OK or Set as Default, getSpot gathers the controls into a spot value. applySpot
 * then records the before and after values for undo, stores the new value, repaints and marks the
 * plate edited. Set as Default also keeps the result as the default spot and saves it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TLCEditor
{
    /// <summary>
    /// The properties of the selected spot. OK stores them undoably; "Set as Default" also makes
    /// them the spot that new spots start from.
    /// </summary>
    public partial class dlgSpotProp : Form
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the label is captured once and
        /// every later lookup and store uses it, even if the plate's selection changes.
        /// </summary>
        private string sLabel = TLCPlate.getSelectedSpot();
        private TLCPlate.sSpotInfo aSpot;
        private Font fLabel;
        private ColorDialog clrDialog;

        public dlgSpotProp(ColorDialog cDlg)
        {
            InitializeComponent();
            // The colour dialog belongs to the caller, as in dlgAnnoProp.
            clrDialog = cDlg;
            // aSpot keeps the spot as it was before editing; applySpot puts it first in the undo
            // list.
            aSpot = TLCPlate.getSpotInfoByLabel(sLabel);
        }

        private void dlgSpotProp_Load(object sender, EventArgs e)
        {
            // Load only fills controls; nothing reaches the plate until applySpot.
            TLCUtility.initSpotTypeCombox(cbType, aSpot.sType);
            TLCUtility.initHWCombox(cbWidth, TLCPlate.SPOT_MIN_WIDTH, TLCPlate.SPOT_MAX_WIDTH, aSpot.nWidth);
            TLCUtility.initHWCombox(cbHeight, TLCPlate.SPOT_MIN_HEIGHT, TLCPlate.SPOT_MAX_HEIGHT, aSpot.nHeight);
            ckFill.Checked = aSpot.bFill;
            pFillColor.BackColor = aSpot.clrFillColor;
            ckGradient.Checked = aSpot.bGradient;
            TLCUtility.initLGradCombox(cbGradMode, aSpot.gradMode);
            pGradColor.BackColor = aSpot.clrGradColor;
            // A value outside the control's Minimum and Maximum makes this assignment throw
            // ArgumentOutOfRangeException.
            nudTransparence.Value = aSpot.nTransparence;
            TLCUtility.initLineStyleCombox(cbBorderStyle, aSpot.nBorderStyle);
            pBorderColor.BackColor = aSpot.clrBorderColor;
            TLCUtility.initLineWidthCombox(cbBorderWidth, aSpot.nBorderSize);
            pLabelColor.BackColor = aSpot.clrLabelColor;
            setLabelFont(aSpot.fLabelFont);
            // The RF value is offered as text formatted with RF_FORMAT; getSpot parses the box's
            // text back.
            TLCUtility.initRFCombox(cbRf, aSpot.dRF.ToString(TLCPlate.RF_FORMAT));
            ckShowRf.Checked = aSpot.bRFShowing;
            ckShowLabel.Checked = aSpot.bLabelShowing;
        }

        private void setLabelFont(Font f)
        {
            fLabel = f;
            // getSpot stores fLabel, not this text; a 9-point Arial font shows as "Arial, 9".
            lbLabelFont.Text = f.Name + ", " + f.Size;
        }

        private void pickColor(Panel p)
        {
            // Presetting the panel's colour means a cancelled pick leaves the panel, and so what
            // getSpot reads, unchanged.
            clrDialog.Color = p.BackColor;
            if (clrDialog.ShowDialog() == DialogResult.OK)
            {
                p.BackColor = clrDialog.Color;
            }
        }

        private void btFillColor_Click(object sender, EventArgs e)
        {
            pickColor(pFillColor);
        }

        private void btGradColor_Click(object sender, EventArgs e)
        {
            pickColor(pGradColor);
        }

        private void btBorderColor_Click(object sender, EventArgs e)
        {
            pickColor(pBorderColor);
        }

        private void btLabelColor_Click(object sender, EventArgs e)
        {
            pickColor(pLabelColor);
        }

        private void btLabelFont_Click(object sender, EventArgs e)
        {
            fontDialog.Font = fLabel;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                setLabelFont(fontDialog.Font);
            }
        }

        /// <summary>
        /// The spot as the dialog shows it; label, lane and name stay the spot's own.
        /// </summary>
        private TLCPlate.sSpotInfo getSpot()
        {
            TLCPlate.sSpotInfo s = aSpot;
            s.sType = (string)cbType.SelectedItem;
            // The casts unbox the selected items, so each box needs a selection holding an int; a
            // null item throws.
            s.nWidth = (int)cbWidth.SelectedItem;
            s.nHeight = (int)cbHeight.SelectedItem;
            s.bFill = ckFill.Checked;
            s.clrFillColor = pFillColor.BackColor;
            s.bGradient = ckGradient.Checked;
            // The modes are listed in LINEARGRAD order, which counts from 1.
            s.gradMode = cbGradMode.SelectedIndex + 1;
            s.clrGradColor = pGradColor.BackColor;
            s.nTransparence = (int)nudTransparence.Value;
            // Index 0 is "NONE", so the index is the border style itself.
            s.nBorderStyle = cbBorderStyle.SelectedIndex;
            s.clrBorderColor = pBorderColor.BackColor;
            s.nBorderSize = (int)cbBorderWidth.SelectedItem;
            s.clrLabelColor = pLabelColor.BackColor;
            s.fLabelFont = fLabel;
            // double.Parse reads the text in the current culture and throws FormatException on a
            // non-number, before anything is stored.
            s.dRF = double.Parse(cbRf.Text);
            s.bRFShowing = ckShowRf.Checked;
            s.bLabelShowing = ckShowLabel.Checked;
            return s;
        }

        /// <summary>
        /// Stores the spot as setSelectedSpotType does, so that undo brings back the spot before.
        /// </summary>
        private TLCPlate.sSpotInfo applySpot()
        {
            TLCPlate.sSpotInfo s = getSpot();
            // Clearing first leaves exactly two entries: index 0 the spot before, index 1 the spot
            // after.
            TLCPlate.sUndoPropertySpotInfo.Clear();
            TLCPlate.aUndoFlag = (int)TLCPlate.UNDOFLAG.SPOTUNDOFLAG;
            TLCPlate.sUndoPropertySpotInfo.Add(aSpot);
            TLCPlate.sUndoPropertySpotInfo.Add(s);

            // r0 is read before setSpotInfo changes the spot, so the redraw area is built from
            // both the old and the new rectangle and the area the spot covered before is repainted
            // too.
            Rectangle r0 = TLCPlate.getSpotMaxRect(sLabel);
            TLCPlate.setSpotInfo(sLabel, s);
            TLCPlate.reDrawAll(TLCPlate.getMaxRect(r0, TLCPlate.getSpotMaxRect(sLabel)));
            TLCPlate.setSpotInfoToList(sLabel);
            TLCPlate.setPlateEdited(true);
            return s;
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            applySpot();
            this.DialogResult = DialogResult.OK;
        }

        private void btDefault_Click(object sender, EventArgs e)
        {
            // The value applySpot stored becomes the default and is saved, so the spot and the
            // default match.
            TLCPlate.default_Spot_Info = applySpot();
            TLCUtility.saveSpotInfo(TLCPlate.default_Spot_Info);
            this.DialogResult = DialogResult.OK;
        }
    }
}
