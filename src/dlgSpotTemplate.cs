/*
 * Lets the user reorder and delete spot templates and choose how many are kept. Load fills tmpList
 * and shows it. Up, Down and Delete change tmpList through TLCUtility, then rebuild the grid with
 * the moved or nearest row selected. OK writes the count, the list and the default spot.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TLCEditor
{
    /// <summary>
    /// Maintains the spot templates: order, deletion and the largest number kept. It edits a
    /// copy of the list; OK keeps the copy and Cancel drops it.
    /// </summary>
    public partial class dlgSpotTemplate : Form
    {
        private List<TLCPlate.sSpotInfo> tmpList = new List<TLCPlate.sSpotInfo>();

        // The height of a template picture in the list.
        private const int TEMPLATE_IMG_HEIGHT = 40;

        public dlgSpotTemplate()
        {
            InitializeComponent();
        }

        private void dlgSpotTemplate_Load(object sender, EventArgs e)
        {
            TLCUtility.setTempSpotList(tmpList, TLCUtility.getTemplateSpot());
            TLCUtility.initSpotTempCombox(cbMaxNum, TLCPlate.dSpotTempNum.ToString());
            dispTemplateList(0);
        }

        /// <summary>
        /// Every row is rebuilt from tmpList, so a grid row index equals the list index the buttons
        /// pass on; an iSelRow outside the rows leaves nothing selected.
        /// </summary>
        private void dispTemplateList(int iSelRow)
        {
            dgTemplate.Rows.Clear();
            foreach (TLCPlate.sSpotInfo aSpot in tmpList)
            {
                int iRow = dgTemplate.Rows.Add();
                dgTemplate.Rows[iRow].Height = TEMPLATE_IMG_HEIGHT;
                dgTemplate[0, iRow].Value = TLCPlate.getACellBitMap(aSpot, TEMPLATE_IMG_HEIGHT);
            }
            if (iSelRow >= 0 && iSelRow < dgTemplate.Rows.Count)
            {
                dgTemplate.CurrentCell = dgTemplate[0, iSelRow];
            }
        }

        private int getSelectedRow()
        {
            return dgTemplate.CurrentCell == null ? -1 : dgTemplate.CurrentCell.RowIndex;
        }

        private void btUp_Click(object sender, EventArgs e)
        {
            int iRow = getSelectedRow();
            // iRow <= 0 covers both no selection (-1) and the top row, which cannot move up.
            if (iRow <= 0)
            {
                return;
            }
            TLCUtility.saveTemplateSpot(tmpList, iRow, iRow - 1);
            dispTemplateList(iRow - 1);
        }

        private void btDown_Click(object sender, EventArgs e)
        {
            int iRow = getSelectedRow();
            // The last row, index Count - 1, cannot move down.
            if (iRow < 0 || iRow >= tmpList.Count - 1)
            {
                return;
            }
            TLCUtility.saveTemplateSpot(tmpList, iRow, iRow + 1);
            dispTemplateList(iRow + 1);
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            int iRow = getSelectedRow();
            if (iRow < 0)
            {
                return;
            }
            TLCUtility.deleteTemplateSpot(tmpList, iRow);
            // The selection keeps its index or falls to the new last row: deleting row 2 of 3
            // selects row 1; deleting the only row gives Min(0, -1) = -1 and selects nothing.
            dispTemplateList(Math.Min(iRow, tmpList.Count - 1));
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // The count is set first: every saved spot carries it, the default spot among them.
            TLCPlate.dSpotTempNum = int.Parse(cbMaxNum.Text);
            // If int.Parse above throws on text that is not a whole number, none of these saves
            // run.
            TLCUtility.setTemplateSpot(tmpList);
            TLCUtility.saveSpotInfo(tmpList);
            TLCUtility.saveSpotInfo(TLCPlate.default_Spot_Info);
            this.DialogResult = DialogResult.OK;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
