/*
 * Exercises plate editing by calling the plate panel's mouse handlers directly and by clicking
 * spot, lane and undo commands, then checks what TLCPlate and the spot and lane lists show. A drag
 * is built from a press, two moves and a release, so the handlers see the same order of events a
 * real drag gives. Each test starts from the plate shown() brings up: three lanes, spots A, B and
 * C with C selected, and no undo step. Rf cells are typed through the grid's editing control so
 * the grid's own commit path, including refusal of bad text, takes part.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TLCEditor.Tests
{
    /// <summary>
    /// Drags on the plate, spot and lane commands, the lists and undo.
    /// </summary>
    public class EditTests
    {
        private static void mouse(fMain f, string sEvent, MouseButtons b, int x, int y)
        {
            // Calls the form's handler named from the event, such as pnlPlate_MouseDown, with a
            // null sender and a single-click event at the given point, so no real mouse or window
            // position is needed.
            TestApp.call(f, "pnlPlate_" + sEvent, null, new MouseEventArgs(b, 1, x, y, 0));
        }

        private static void drag(fMain f, int x0, int y0, int x1, int y1)
        {
            // The move at the midpoint comes between press and release so the handlers see a drag
            // in progress and not just a jump; for a drag from (10, 100) to (10, 2) it lands at
            // (10, 51).
            mouse(f, "MouseDown", MouseButtons.Left, x0, y0);
            mouse(f, "MouseMove", MouseButtons.Left, (x0 + x1) / 2, (y0 + y1) / 2);
            mouse(f, "MouseMove", MouseButtons.Left, x1, y1);
            mouse(f, "MouseUp", MouseButtons.Left, x1, y1);
        }

        private static void click(fMain f, string sItem)
        {
            // Looks the item up by name and raises its Click, so menu items and toolbar buttons
            // run their real handlers.
            TestApp.get<ToolStripItem>(f, sItem).PerformClick();
        }

        private static fMain shown()
        {
            // Starts and shows the main form, then pumps messages so loading and layout are done
            // before the test reads state.
            fMain f = TestApp.start();
            f.Show();
            TestApp.pump();
            return f;
        }

        [Fact]
        public void draggingASpotMovesItAcrossLanesAndItsCornerResizesIt()
        {
            TestApp.run(() =>
            {
                fMain f = shown();
                DataGridView dvSpot = TestApp.get<DataGridView>(f, "dvSpotList");
                // The drag aims a little right of B's centre and halfway between the start and end
                // centre lines, which places A in lane 2 with an Rf near 0.5.
                int xLane2 = TLCPlate.getSpotCenteX("B");
                int yHalf = (TLCPlate.getStartCenterY() + TLCPlate.getEndCenterY()) / 2;

                drag(f, TLCPlate.getSpotCenteX("A"), TLCPlate.getSpotCenteY("A"), xLane2 + 3, yHalf);
                TLCPlate.sSpotInfo a = TLCPlate.getSpotInfoByLabel("A");
                Assert.Equal(2, a.iLaneNo);
                Assert.InRange(a.dRF, 0.45, 0.55);
                // Row 0 of the spot list is A, and its Rf column shows the new value with two
                // decimals.
                Assert.Equal(a.dRF.ToString("0.00"), dvSpot[2, 0].Value);
                Assert.True(TLCPlate.isPlateEdited());

                // The lower right corner mark of the selected spot makes it 2 * 15 wide and high.
                int xC = TLCPlate.getSpotCenteX("A"), yC = TLCPlate.getSpotCenteY("A");
                // The press lands one pixel outside A's lower right corner, on the resize mark of
                // the selected spot; dropping it 15 pixels right and below the centre gives half
                // sizes of 15.
                drag(f, xC + a.nWidth / 2 + 1, yC + a.nHeight / 2 + 1, xC + 15, yC + 15);
                a = TLCPlate.getSpotInfoByLabel("A");
                Assert.Equal(30, a.nWidth);
                Assert.Equal(30, a.nHeight);
            });
        }

        [Fact]
        public void draggingTheLinesKeepsThemApartAndInsideAndTheAnnotationMoves()
        {
            TestApp.run(() =>
            {
                fMain f = shown();
                // The end line sits above the start line, so a smaller top means higher on the
                // plate.
                int nEnd = TLCPlate.getEndTop();
                // The start line dragged far above the end line stops getMinSEDistance below it.
                drag(f, 10, TLCPlate.getStartTop(), 10, 2);
                Assert.Equal(nEnd + TLCPlate.getMinSEDistance(), TLCPlate.getStartTop());
                // The end line dragged to the top edge stops getPltMinMargin inside the plate.
                drag(f, 10, TLCPlate.getEndTop(), 10, 0);
                Assert.Equal(TLCPlate.getPltMinMargin(), TLCPlate.getEndTop());

                // The annotation is shown before the drag so the press at two pixels inside its
                // corner hits it.
                TLCPlate.showAnno(false);
                int x = TLCPlate.getAnnoLeft() + 2, y = TLCPlate.getAnnoTop() + 2;
                drag(f, x, y, x + 40, y + 30);
                // The grab point keeps its two pixel offset, so the annotation's corner ends 40
                // right and 30 down from where it was.
                Assert.Equal(x + 40 - 2, TLCPlate.getAnnoLeft());
                Assert.Equal(y + 30 - 2, TLCPlate.getAnnoTop());
            });
        }

        [Fact]
        public void spotCommandsActOnTheSelectedSpot()
        {
            TestApp.run(() =>
            {
                fMain f = shown();
                Assert.Equal("C", TLCPlate.getSelectedSpot());

                // A new spot goes into the selected spot's lane, here lane 3, takes the next free
                // label D and becomes the selected spot.
                click(f, "mnNewSpot");
                Assert.Equal("D", TLCPlate.getSelectedSpot());
                Assert.Equal(3, TLCPlate.getSpotInfoByLabel("D").iLaneNo);

                // The toolbar button and the menu item both raise the Rf of D, by 0.01 each from
                // 0, giving 0.02; one step down leaves 0.01.
                click(f, "tsRfUp");
                click(f, "mnRfUp");
                Assert.Equal(0.02, TLCPlate.getSpotRFValue("D"), 3);
                click(f, "mnRfDown");
                Assert.Equal(0.01, TLCPlate.getSpotRFValue("D"), 3);

                // Enlarge adds one pixel to the width, 20 to 21, and Shrink takes it off again.
                click(f, "mnEnlarge");
                Assert.Equal(21, TLCPlate.getSpotInfoByLabel("D").nWidth);
                click(f, "tsShrink");
                Assert.Equal(20, TLCPlate.getSpotInfoByLabel("D").nWidth);

                // Each toggle turns the selected spot's Rf or label off, and its menu item's check
                // follows the spot.
                click(f, "mnShowRf");
                Assert.False(TLCPlate.isSpotShowingRF("D"));
                Assert.False(TestApp.get<ToolStripMenuItem>(f, "mnShowRf").Checked);
                click(f, "mnShowLabel");
                Assert.False(TLCPlate.isSpotShowingLabel("D"));
                Assert.False(TestApp.get<ToolStripMenuItem>(f, "mnShowLabel").Checked);

                // Next goes up the lane, then to the lowest spot of the next lane.
                click(f, "mnPrevSpot");
                Assert.Equal("C", TLCPlate.getSelectedSpot());
                click(f, "mnNextSpot");
                Assert.Equal("D", TLCPlate.getSelectedSpot());
                click(f, "mnNextSpot");
                Assert.Equal("A", TLCPlate.getSelectedSpot());

                // The keys of Rf up and down, next and previous.
                Assert.Equal(Keys.Control | Keys.Up, TestApp.get<ToolStripMenuItem>(f, "mnRfUp").ShortcutKeys);
                Assert.Equal(Keys.Control | Keys.Down, TestApp.get<ToolStripMenuItem>(f, "mnRfDown").ShortcutKeys);
                Assert.Equal(Keys.Control | Keys.Right, TestApp.get<ToolStripMenuItem>(f, "mnNextSpot").ShortcutKeys);
                Assert.Equal(Keys.Control | Keys.Left, TestApp.get<ToolStripMenuItem>(f, "mnPrevSpot").ShortcutKeys);

                // From A the next lane's spot is B; deleting it leaves A, C and D in the list.
                click(f, "mnNextSpot");
                Assert.Equal("B", TLCPlate.getSelectedSpot());
                click(f, "tsDelSpot");
                Assert.False(TLCPlate.isLabelExists("B"));
                Assert.Equal(3, TestApp.get<DataGridView>(f, "dvSpotList").Rows.Count);
            });
        }

        [Fact]
        public void theLastSpotOfAPlateCannotBeDeleted()
        {
            TestApp.run(() =>
            {
                fMain f = shown();
                // Each delete removes the selected spot and its now empty lane, so two deletes
                // leave one lane with one spot.
                click(f, "mnDelSpot");
                click(f, "mnDelSpot");
                Assert.Equal(1, TLCPlate.getPltLanes());
                Assert.True(TLCPlate.canNotDeleteSpot());
                // Once the last spot is reached, spot delete and lane delete are both turned off.
                Assert.False(TestApp.get<ToolStripMenuItem>(f, "mnDelSpot").Enabled);
                Assert.False(TestApp.get<ToolStripButton>(f, "tsDelLane").Enabled);
                // The delete command is still run directly and still leaves the single spot in
                // place.
                click(f, "mnDelSpot");
                Assert.Equal(1, TLCPlate.getTotalSpotCnt());
            });
        }

        [Fact]
        public void laneCommandsAddAndDeleteLanes()
        {
            TestApp.run(() =>
            {
                fMain f = shown();
                DataGridView dvLane = TestApp.get<DataGridView>(f, "dvLaneList");

                // The added lane becomes lane 4 and gets a spot, which is selected.
                click(f, "tsAddLane");
                Assert.Equal(4, TLCPlate.getPltLanes());
                Assert.Equal(4, dvLane.Rows.Count);
                Assert.Equal(4, TLCPlate.getSpotInfoByLabel(TLCPlate.getSelectedSpot()).iLaneNo);

                // Deleting takes lane 4 with its spot away, leaving three lanes.
                click(f, "mnDelLane");
                Assert.Equal(3, TLCPlate.getPltLanes());
                Assert.Equal(3, dvLane.Rows.Count);

                // Lane 1 loses its spot to lane 2, and only the empty lane goes.
                drag(f, TLCPlate.getSpotCenteX("A"), TLCPlate.getSpotCenteY("A"), TLCPlate.getSpotCenteX("B"), 100);
                // Only the empty lane 1 is removed; the lanes after it move down by one, so A's
                // lane 2 becomes 1 and C's lane 3 becomes 2.
                click(f, "mnDelEmptyLanes");
                Assert.Equal(2, TLCPlate.getPltLanes());
                Assert.Equal(1, TLCPlate.getSpotInfoByLabel("A").iLaneNo);
                Assert.Equal(2, TLCPlate.getSpotInfoByLabel("C").iLaneNo);
                Assert.Equal(2, dvLane.Rows.Count);
            });
        }

        [Fact]
        public void theListsSetRfSpotNameAndLaneName()
        {
            TestApp.run(() =>
            {
                fMain f = shown();
                DataGridView dvSpot = TestApp.get<DataGridView>(f, "dvSpotList");
                DataGridView dvLane = TestApp.get<DataGridView>(f, "dvLaneList");

                // Row 1 is B; 0.456 is kept as 0.46, rounded to two decimals both in the plate and
                // in the list.
                typeRf(dvSpot, 1, "0.456");
                Assert.Equal(0.46, TLCPlate.getSpotRFValue("B"), 3);
                Assert.Equal("0.46", dvSpot[2, 1].Value);

                // Text that is not a number is refused and the old value stays.
                typeRf(dvSpot, 1, "abc");
                Assert.Equal(0.46, TLCPlate.getSpotRFValue("B"), 3);
                Assert.Equal("0.46", dvSpot[2, 1].Value);

                // Column 3 of the spot list is the spot name, column 1 of the lane list the lane
                // name; both are written straight to the cell value.
                dvSpot[3, 1].Value = "Standard";
                Assert.Equal("Standard", TLCPlate.getSpotName("B"));

                dvLane[1, 0].Value = "Std";
                Assert.Equal("Std", TLCPlate.getLaneName(1));
                Assert.True(TLCPlate.isPlateEdited());
            });
        }

        private static void typeRf(DataGridView dv, int iRow, string sText)
        {
            // BeginEdit with true selects the cell's text, and EndEdit commits the editing
            // control's text through the grid's validation, unlike setting Value directly.
            dv.CurrentCell = dv[2, iRow];
            dv.BeginEdit(true);
            dv.EditingControl.Text = sText;
            dv.EndEdit();
        }

        [Fact]
        public void undoIsEnabledOnlyWhileUsefulAndBringsBackADeletedLane()
        {
            TestApp.run(() =>
            {
                fMain f = shown();
                // Undo starts off on a fresh plate, since there is nothing to take back.
                ToolStripMenuItem mnUndo = TestApp.get<ToolStripMenuItem>(f, "mnUndo");
                ToolStripButton tsUndo = TestApp.get<ToolStripButton>(f, "tsUndo");
                Assert.False(mnUndo.Enabled);
                Assert.False(tsUndo.Enabled);

                // Deleting the only spot of lane 2 deletes the lane; undo brings both back.
                TestApp.get<DataGridView>(f, "dvLaneList")[1, 1].Value = "Sample 1";
                TLCPlate.selectASpot("B");
                // B is the only spot of lane 2, so deleting it also removes the lane and C moves
                // from lane 3 to lane 2.
                click(f, "mnDelSpot");
                Assert.Equal(2, TLCPlate.getPltLanes());
                Assert.Equal(2, TLCPlate.getSpotInfoByLabel("C").iLaneNo);
                Assert.True(mnUndo.Enabled);
                Assert.True(tsUndo.Enabled);

                // Undo restores the lane, its name, B in lane 2 and C in lane 3; after that one
                // step undo is off again.
                click(f, "tsUndo");
                Assert.Equal(3, TLCPlate.getPltLanes());
                Assert.Equal(2, TLCPlate.getSpotInfoByLabel("B").iLaneNo);
                Assert.Equal(3, TLCPlate.getSpotInfoByLabel("C").iLaneNo);
                Assert.Equal("Sample 1", TLCPlate.getLaneName(2));
                Assert.Equal(3, TestApp.get<DataGridView>(f, "dvLaneList").Rows.Count);
                Assert.False(mnUndo.Enabled);

                // An added spot is taken back and its label is handed out again.
                click(f, "mnNewSpot");
                click(f, "mnUndo");
                Assert.False(TLCPlate.isLabelExists("D"));
                click(f, "mnNewSpot");
                Assert.Equal("D", TLCPlate.getSelectedSpot());

                // New drops the selected spot D with the old plate, which is not saved.
                TestApp.answer(() => click(f, "mnNew"), frm => TestApp.pressButton(frm, "No"));
                Assert.Equal(3, TLCPlate.getTotalSpotCnt());
                Assert.Equal("C", TLCPlate.getSelectedSpot());
                Assert.False(mnUndo.Enabled);
            });
        }
    }
}
