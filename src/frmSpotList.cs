/*
 * Shows a borderless drop-down of spot styles as a grid of picture buttons and writes the chosen
 * style back to a toolbar split button. Each time the form becomes visible it rebuilds the grid
 * with one row per ID from TLCSpotBase.getSpotSysLocInterIDList and three buttons per row. A click
 * decodes the button's Tag, passes the style to TLCUtility.setSelectedSpotType, refreshes the two
 * undo controls from TLCPlate, redraws the split button's picture and hides the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TLCEditor
{
    public class frmSpotList : Form
    {
        private System.ComponentModel.IContainer components = null;

        private Panel pnlSpotList;

        private Button button1;

        private ToolStripMenuItem undoToolItem;

        private ToolStripButton tUndoBt;

        private ToolStripSplitButton tsCbType;

        /// <summary>
        /// Compared with the cursor position when the form loses focus, and nothing in this class
        /// assigns it.
        /// </summary>
        public Rectangle rButton;

        public frmSpotList(ToolStripMenuItem undoItem,ToolStripButton tUBt, ToolStripSplitButton tBTType)
        {
            this.undoToolItem = undoItem;
            this.tUndoBt = tUBt;
            this.tsCbType = tBTType;
            InitializeComponent();
            // The split button starts out showing "1-SYS_T-01" with border and fill, and tsCbType
            // must already be set because drawMenuButton reads its size.
            drawMenuButton("1-SYS_T-01", true, true);
        }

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
            this.pnlSpotList = new Panel();
            this.button1 = new Button();
            this.pnlSpotList.SuspendLayout();
            this.SuspendLayout();

            this.pnlSpotList.AutoScroll = true;
            this.pnlSpotList.BorderStyle = BorderStyle.FixedSingle;
            this.pnlSpotList.Controls.Add(this.button1);
            this.pnlSpotList.Dock = DockStyle.Fill;
            this.pnlSpotList.Location = new Point(0, 0);
            this.pnlSpotList.Margin = new Padding(4);
            this.pnlSpotList.Name = "pnlSpotList";
            this.pnlSpotList.Size = new Size(349, 294);
            this.pnlSpotList.TabIndex = 0;

            this.button1.Location = new Point(144, 48);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;

            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(349, 294);
            this.ControlBox = false;
            this.Controls.Add(this.pnlSpotList);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSpotList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Deactivate += new EventHandler(this.frmSpotList_Deactivate);
            this.Load += new EventHandler(this.frmSpotList_Load);
            this.VisibleChanged += new EventHandler(this.frmSpotList_VisibleChanged);
            this.pnlSpotList.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		private void frmSpotList_Deactivate(object sender, EventArgs e)
		{
            Point pt = System.Windows.Forms.Cursor.Position;
            // Cursor.Position is in screen coordinates, so rButton has to hold screen coordinates
            // too; while the cursor is inside it the form stays visible.
            if (rButton.Contains(pt)) return;
            this.Visible = false;
		}

        private void frmSpotList_Load(object sender, EventArgs e)
        {

        }

        public void drawMenuButton(string sID,bool bB,bool bF)
        {
            TLCSpotBase.drawInfo dI = new TLCSpotBase.drawInfo();
            dI.bBorder = bB;
            dI.bFill = bF;
            dI.clrFillColor = Color.Blue;
            dI.clrGradColor = Color.White;
            dI.bGradient = true;
            dI.clrBorderColor = Color.Black;
            dI.dsDashStyle = DashStyle.Solid;
            dI.fBorderSize = 2.0F;

            // The picture matches the split button's current size, and the 5-pixel inset on every
            // side leaves a 20x20 drawing area for a 30x30 button.
            Bitmap bmp = new Bitmap(tsCbType.Width, tsCbType.Height);
            Graphics grfx = Graphics.FromImage(bmp);
            Rectangle rect = new Rectangle(0, 0, tsCbType.Width, tsCbType.Height);
            grfx.FillRectangle(Brushes.White, rect);
            rect.Inflate(-5, -5);
            TLCSpotBase.draw(rect, sID, grfx, dI);
            // The old image is disposed only after the new one is assigned, so the button never
            // holds a disposed image.
            Image old = tsCbType.Image;
            tsCbType.Image = bmp;
            if (old != null) old.Dispose();
            tsCbType.Tag = sID;
            grfx.Dispose();
        }
        private void frmSpotList_VisibleChanged(object sender, EventArgs e)
        {
            if(!this.Visible) return;

            // The list is rebuilt on every show, which also removes the designer's placeholder
            // button1. The old buttons and their pictures are disposed.
            foreach (Button old in this.pnlSpotList.Controls.OfType<Button>().ToArray())
            {
                if (old.Image != null) old.Image.Dispose();
                old.Dispose();
            }
            this.pnlSpotList.Controls.Clear();
            
            string[] listSpot = TLCSpotBase.getSpotSysLocInterIDList();

            // Cells are 40x40 pixels, and each ID's row sits 40 pixels below the previous one.
            int nWidth = 40;
            int nY = 0;

            foreach (string sID in listSpot)
            {
                for (int nR = 0; nR < 3; nR++)
                {
                    Button b = new Button();
                    b.Left = nR * nWidth;
                    b.Top = nY;
                    b.Width = nWidth;
                    b.Height = nWidth;
                    b.Text = "";
                    // The Tag holds the style and the ID, for example "2,1-SYS_T-01", and
                    // SelSpot_Click decodes it.
                    b.Tag = nR.ToString() + "," + sID;

                    b.BackColor = Color.White;
                    b.FlatAppearance.MouseOverBackColor = Color.Blue;

                    b.FlatStyle = FlatStyle.Flat;
                    b.ImageAlign = ContentAlignment.MiddleCenter;

                    TLCSpotBase.drawInfo dI = new TLCSpotBase.drawInfo();
                    // Column 0 draws a border only, column 1 a fill only, and column 2 both.
                    dI.bBorder = nR == 0 || nR == 2;
                    dI.bFill = nR == 1 || nR == 2;
                    dI.clrFillColor = Color.Blue;
                    dI.clrGradColor = Color.White;
                    dI.bGradient = true;
                    dI.clrBorderColor = Color.Black;
                    dI.dsDashStyle = DashStyle.Solid;
                    dI.fBorderSize = 2.0F;

                    Bitmap bmp = new Bitmap(b.Width, b.Height);
                    Graphics grfx = Graphics.FromImage(bmp);
                    Rectangle rect = new Rectangle(0, 0, b.Width, b.Height);
                    rect.Inflate(-5, -5);
                    TLCSpotBase.draw(rect, sID, grfx, dI);
                    b.Image = bmp;
                    grfx.Dispose();
                    b.Click += new EventHandler(SelSpot_Click);
                    pnlSpotList.Controls.Add(b);
                }
                nY += nWidth;
            }

            {
                int nMaxHeight = 10;
                // For example, 4 IDs give a height of 4*40+2=162, no scrolling and a width of 122.
                // 15 IDs give a height of 402 with scrolling on and a width of 147, which leaves
                // 25 pixels for the scrollbar.
                this.Height = Math.Min(listSpot.Length, nMaxHeight) * nWidth + 2;
                pnlSpotList.AutoScroll = listSpot.Length > nMaxHeight;
                this.Width = (nWidth*3) + (pnlSpotList.AutoScroll ? 25 : 0) + 2;
            }
        }

        private void SelSpot_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            string sValue = (string)b.Tag;

            // The split is at the first comma, so everything after it, commas included, is taken
            // as the ID.
            int nIndex = sValue.IndexOf(',');

            string sStyle = sValue.Substring(0, nIndex);
            string sID = sValue.Substring(nIndex + 1);

            bool bB = sStyle == "0" || sStyle == "2";
            bool bF = sStyle == "1" || sStyle == "2";
            TLCUtility.setSelectedSpotType(sID, bB, bF);

            // Setting the type can change whether undo is possible, so both undo controls are
            // re-evaluated here.
            undoToolItem.Enabled = TLCPlate.isUndoIsUseful();
            tUndoBt.Enabled = TLCPlate.isUndoIsUseful();

            drawMenuButton(sID, bB, bF);
            // Hiding the form is enough, because the grid is rebuilt on the next show.
            this.Visible = false;
        }
    }
}
