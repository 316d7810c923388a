/*
 * Shows a modal picker listing every spot ID returned by TLCSpotBase.getSpotInterIDList, each row
 * holding a hidden ID, a hidden system flag and a preview bitmap drawn three ways. Import, or a
 * double-click on the grid, copies the selected row's ID into sSelID and closes with
 * DialogResult.OK. Cancel clears sSelID and returns DialogResult.Cancel, so callers should read
 * sSelID after ShowDialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TLCEditor
{
    public partial class frmLoadSpotData : Form
    {
        public frmLoadSpotData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Result for the caller: reset to empty on load and on cancel, and set to the chosen ID
        /// only by btLoad_Click.
        /// </summary>
        public string sSelID;
        private void frmLoadSpotData_Load(object sender, EventArgs e)
        {
            sSelID = "";
            dgSpotList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgSpotList.MultiSelect = false;            
            dgSpotList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgSpotList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgSpotList.ScrollBars = ScrollBars.Vertical;
            dispSpotList();
        }
        private void dispSpotList()
        {
            string[] id = TLCSpotBase.getSpotInterIDList(null);
            dgSpotList.Rows.Clear();
            // Row height and preview size both come from the image column width. With the
            // designer's 150, rows are 50 high and cellPad 5 leaves 40x40 squares, so the bitmap
            // is 3*40+4*5 = 140 by 50 and the three previews sit at x = 5, 50 and 95 inside the
            // column.
            int iWidth = dgSpotList.Columns[2].Width;
            TLCSpotBase.drawInfo di = new TLCSpotBase.drawInfo();
            di.bBorder = true; di.bFill = true;
            di.clrFillColor = Color.Blue; di.clrGradColor = Color.White;
            di.bGradient = true; di.clrBorderColor = Color.Black;
            di.dsDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            di.fBorderSize = 2.0f;
            foreach (string sID in id)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(dgSpotList);
                row.Height = iWidth / 3;
                row.Cells[0].Value = sID;
                row.Cells[1].Value = TLCSpotBase.isSystemSpot(sID) ? "Yes" : "No";
                int cellPad = 5;
                int cellH = row.Height - 2 * cellPad;
                int cellW = cellH;
                Rectangle r = new Rectangle(cellPad, cellPad, cellW, cellH);
                Bitmap img = new Bitmap(3 * cellW + 4 * cellPad, cellH + 2 * cellPad);
                // The one drawInfo is reused for all three previews, so bBorder and bFill are set
                // again before each draw. The values set above only fix the colours, gradient and
                // border style.
                di.bBorder = true; di.bFill = false;
                Graphics gra = Graphics.FromImage(img);
                TLCSpotBase.draw(r, sID, gra, di);
                di.bBorder = false; di.bFill = true;
                r.Offset(cellW + cellPad, 0);
                TLCSpotBase.draw(r, sID, gra, di);
                di.bBorder = true; di.bFill = true;
                r.Offset(cellW + cellPad, 0);
                TLCSpotBase.draw(r, sID, gra, di);
                row.Cells[2].Value = img;
                gra.Dispose();

                dgSpotList.Rows.Add(row);
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            sSelID = "";
            this.Close();
        }

        private void btLoad_Click(object sender, EventArgs e)
        {
            if (dgSpotList.SelectedRows.Count <= 0)
            {
                MessageBox.Show("Select a spot please.", TLCUtility.getAppName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Column 0 is hidden but still carries the spot ID written in dispSpotList.
            sSelID = (string)dgSpotList.SelectedRows[0].Cells[0].Value;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void dgSpotList_DoubleClick(object sender, EventArgs e)
        {
            btLoad_Click(null, null);
        }

        private void dgSpotList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btLoad.PerformClick();
        }
    }
}
