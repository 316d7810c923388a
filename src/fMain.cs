using System;
using System.Drawing;
using System.Windows.Forms;

namespace TLCEditor
{
    /// <summary>
    /// The main window: the plate panel, the spot list and the lane list, joined to TLCPlate.
    /// </summary>
    public partial class fMain : Form
    {
        public fMain()
        {
            InitializeComponent();

            TLCUtility.init();
            TLCUtility.getLicenser();

            // The name columns offer the entries of TLCSettings.xml; names read from a file are
            // added by TLCPlate itself.
            colSpotName.Items.AddRange(TLCUtility.getSpotNameList().ToArray());
            colLaneName.Items.AddRange(TLCUtility.getLaneNameList().ToArray());

            TLCPlate.initPltControls(pnlPlate, dvSpotList, dvLaneList);
            TLCPlate.newPlate();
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
            // The startup screen stays over the main window until its Close button is pressed.
            frmStartup frm = new frmStartup();
            frm.Show(this);
        }

        private void fMain_FormClosing(object sender, FormClosingEventArgs e)
        {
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
            string sLabel = TLCPlate.isInSpot(e.X, e.Y);
            if (sLabel != null)
            {
                TLCPlate.selectASpot(sLabel);
            }
        }

        private void pnlPlate_MouseMove(object sender, MouseEventArgs e)
        {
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
        #endregion

        #region lists
        private void dvSpotList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            TLCPlate.selectASpot(TLCPlate.getLabelByDVRowIndex(e.RowIndex));
        }

        private void dvList_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // A name cell holds "" until a name is picked, which is not one of the combo items.
            e.ThrowException = false;
        }
        #endregion

        #region menu
        private void mnNew_Click(object sender, EventArgs e)
        {
            TLCPlate.newPlate();
        }

        private void mnExit_Click(object sender, EventArgs e)
        {
            this.Close();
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
