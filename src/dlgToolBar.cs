/*
 * Lets the user pick which toolbar items show: loading fills the grid from the current toolbar
 * state, the two buttons check or clear every row, and OK writes each row back before redrawing
 * and saving the toolbar.
 */
using System;
using System.Windows.Forms;

namespace TLCEditor
{
    /// <summary>
    /// Chooses which toolbar items show; OK applies the choice and keeps it for the next start.
    /// </summary>
    public partial class dlgToolBar : Form
    {
        public dlgToolBar()
        {
            InitializeComponent();
        }

        private void dlgToolBar_Load(object sender, EventArgs e)
        {
            TLCUtility.setTsVisInfoToDV(dgToolBar);
        }

        private void btCheckAll_Click(object sender, EventArgs e)
        {
            TLCUtility.setAllCheckClear(dgToolBar, true);
        }

        private void btClearAll_Click(object sender, EventArgs e)
        {
            TLCUtility.setAllCheckClear(dgToolBar, false);
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // Commits a checkbox still in edit so its new value is read below.
            dgToolBar.EndEdit();
            foreach (DataGridViewRow row in dgToolBar.Rows)
            {
                // Cell 0 names the item and cell 3 holds its flag, which must be a bool; the cast
                // rejects null.
                TLCUtility.setAStripVisible((string)row.Cells[0].Value, (bool)row.Cells[3].Value);
            }
            // Runs once, after every row is applied.
            TLCUtility.dispToolBarItems();
            TLCUtility.saveToolBarsInfo();
            this.DialogResult = DialogResult.OK;
        }
    }
}
