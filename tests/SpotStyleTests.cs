/*
 * Tests the spot styling features by driving the main form the way a user would, then reading the
 * results back from the TLCPlate static state. Each test runs inside TestApp.run and starts the
 * app afresh. It triggers toolbar and menu items through PerformClick, or calls private event
 * handlers by name through TestApp.call. Dialogs are handled through TestApp.answer, which runs an
 * action, passes any form it opens to an optional callback, and returns the texts it collects.
 * Template tests close the form and call TestApp.start(true), so their assertions cover only what
 * the app saved and reads back at the next start.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TLCEditor.Tests
{
    /// <summary>
    /// Spot style tools, copy and paste, templates and shape import.
    /// </summary>
    public class SpotStyleTests
    {
        /// <summary>
        /// Starts the app and shows the main form, then pumps pending messages so the form has
        /// settled before a test reads or clicks its controls.
        /// </summary>
        private static fMain shown()
        {
            fMain f = TestApp.start();
            f.Show();
            TestApp.pump();
            return f;
        }

        /// <summary>
        /// Finds a menu or toolbar item by its name and clicks it, so its Click handler runs as it
        /// would for a user.
        /// </summary>
        private static void click(fMain f, string sItem)
        {
            TestApp.get<ToolStripItem>(f, sItem).PerformClick();
        }

        /// <summary>
        /// Reads the current info of the spot with this label from TLCPlate; the tests call it
        /// again after every action to see the latest values.
        /// </summary>
        private static TLCPlate.sSpotInfo spot(string sLabel)
        {
            return TLCPlate.getSpotInfoByLabel(sLabel);
        }

        [Fact]
        public void theToolbarSetsShapeBorderAndColoursOfTheSelectedSpot()
        {
            TestApp.run(() =>
            {
                fMain f = shown();
                // The shape button opens the shape list under it; a shape picked there is taken.
                TestApp.get<ToolStripSplitButton>(f, "tsSpotType").PerformButtonClick();
                frmSpotList list = TestApp.openForms().OfType<frmSpotList>().Single();
                Assert.True(list.Visible);
                // The Tag carries the pick: with "1,1-SYS_T-02" the spot's type becomes
                // "1-SYS_T-02", the text after the first comma.
                Button b = new Button() { Tag = "1,1-SYS_T-02" };
                // Calls the list's private handler directly with a button built here, then checks
                // that the list hides itself and C takes the shape with no border.
                TestApp.call(list, "SelSpot_Click", b, System.EventArgs.Empty);
                Assert.False(list.Visible);
                Assert.Equal("1-SYS_T-02", spot("C").sType);
                Assert.Equal(0, spot("C").nBorderStyle);
                // Undo becoming enabled shows the shape change was recorded as an undoable step.
                Assert.True(TestApp.get<ToolStripButton>(f, "tsUndo").Enabled);
                // Showing the list again builds new buttons and lets go of the old ones.
                Button old = TestApp.get<Panel>(list, "pnlSpotList").Controls.OfType<Button>().First();
                // Keeps the old image so its disposal can be checked; reading Width from a
                // disposed GDI+ image throws ArgumentException.
                Image oldImage = old.Image;
                TestApp.get<ToolStripSplitButton>(f, "tsSpotType").PerformButtonClick();
                Assert.True(old.IsDisposed);
                Assert.Throws<System.ArgumentException>(() => oldImage.Width);
                list.Visible = false;

                // A spot without a border keeps having none; one with a border takes the style.
                TestApp.get<ToolStripComboBox>(f, "tsBorderStyle").SelectedIndex = 2;
                // C has border style 0 after the shape pick, so picking index 2 leaves it at 0.
                Assert.Equal(0, spot("C").nBorderStyle);
                TLCPlate.selectASpot("B");
                // The combo index is not stored as is: index 3 gives B an nBorderStyle of 4.
                TestApp.get<ToolStripComboBox>(f, "tsBorderStyle").SelectedIndex = 3;
                Assert.Equal(4, spot("B").nBorderStyle);

                // Fill index 7 maps to Red, and gradient index 1 maps to Black.
                TestApp.get<ToolStripComboBox>(f, "tsFillColor").SelectedIndex = 7;
                Assert.Equal(Color.Red.ToArgb(), spot("B").clrFillColor.ToArgb());
                TestApp.get<ToolStripComboBox>(f, "tsGradColor").SelectedIndex = 1;
                Assert.Equal(Color.Black.ToArgb(), spot("B").clrGradColor.ToArgb());

                // "More..." opens the colour dialog; cancelling it changes nothing.
                var texts = TestApp.answer(() => TestApp.get<ToolStripComboBox>(f, "tsFillColor").SelectedIndex = 12);
                // Exactly one text is collected, from the colour dialog, and the fill stays Red.
                Assert.Single(texts);
                Assert.Equal(Color.Red.ToArgb(), spot("B").clrFillColor.ToArgb());

                // Undo reverts only the last recorded change, so the gradient goes back to White;
                // the cancelled dialog recorded nothing.
                click(f, "mnUndo");
                Assert.Equal(Color.White.ToArgb(), spot("B").clrGradColor.ToArgb());
            });
        }

        [Fact]
        public void copiedSpotPastesIntoTheLaneAndItsPropertiesKeepLabelLaneAndRf()
        {
            TestApp.run(() =>
            {
                fMain f = shown();
                // Paste Properties stays disabled until a spot has been copied.
                Assert.False(TestApp.get<ToolStripMenuItem>(f, "mnPasteProp").Enabled);
                TLCPlate.selectASpot("A");
                // One Enlarge on A gives it width 21, the value checked after each paste.
                click(f, "mnEnlarge");
                click(f, "tsCopySpot");
                Assert.True(TestApp.get<ToolStripMenuItem>(f, "mnPasteProp").Enabled);

                TLCPlate.selectASpot("C");
                // C's Rf and name are changed before pasting, so the test shows that paste keeps
                // them and takes only the look.
                TLCPlate.moveASpotByRf("C", 0.3);
                TLCPlate.setSpotName("C", "Product");
                click(f, "mnPasteProp");
                TLCPlate.sSpotInfo c = spot("C");
                // The width 21 comes from A, while lane 3, Rf 0.3 and the name "Product" stay as C
                // had them.
                Assert.Equal(21, c.nWidth);
                Assert.Equal(3, c.iLaneNo);
                Assert.Equal(0.3, c.dRF, 3);
                Assert.Equal("Product", c.sName);

                // Pasting a whole spot adds D in the selected spot's lane with the copied width,
                // and the spot list grows to four rows.
                click(f, "tsPasteSpot");
                Assert.Equal("D", TLCPlate.getSelectedSpot());
                Assert.Equal(3, spot("D").iLaneNo);
                Assert.Equal(21, spot("D").nWidth);
                Assert.Equal(4, TestApp.get<DataGridView>(f, "dvSpotList").Rows.Count);
            });
        }

        [Fact]
        public void templatesAreAddedAppliedAndKeptAcrossARestart()
        {
            TestApp.run(() =>
            {
                fMain f = shown();
                ToolStripComboBox tsTemplate = TestApp.get<ToolStripComboBox>(f, "tsTemplate");
                TLCPlate.selectASpot("A");
                click(f, "mnEnlarge");
                // One template is stored; the combo holds it plus one more item, the last one,
                // which opens maintenance.
                click(f, "tsAddTemplate");
                Assert.Single(TLCPlate.templateSpotList);
                Assert.Equal(2, tsTemplate.Items.Count);

                // The same look again is refused.
                var texts = TestApp.answer(() => click(f, "mnAddTemplate"));
                Assert.Contains(texts, s => s.Contains("already exists in Template"));

                // A template picked in the list styles the selected spot.
                TLCPlate.selectASpot("C");
                // Picking template 0 gives C width 21, and the combo is then cleared back to no
                // selection.
                tsTemplate.SelectedIndex = 0;
                Assert.Equal(21, spot("C").nWidth);
                Assert.Equal(-1, tsTemplate.SelectedIndex);

                // The list is full at dSpotTempNum.
                TLCPlate.dSpotTempNum = 1;
                TLCPlate.selectASpot("B");
                texts = TestApp.answer(() => click(f, "mnAddTemplate"));
                Assert.Contains(texts, s => s.Contains("maximum number [1]"));
                Assert.Single(TLCPlate.templateSpotList);
                // The plate itself is not kept; only what the restart reads back counts.
                TLCPlate.setPlateEdited(false);
                f.Close();

                // The restart reads back the single stored template with width 21.
                TestApp.start(true);
                Assert.Single(TLCPlate.templateSpotList);
                Assert.Equal(21, TLCPlate.templateSpotList[0].nWidth);
            });
        }

        /// <summary>
        /// Opens the maintenance dialog from the template list and lets act work on it.
        /// </summary>
        private static void maintain(fMain f, System.Action<dlgSpotTemplate> act)
        {
            // Selects the last combo item, which opens the maintenance dialog; act gets that
            // dialog while it is open.
            ToolStripComboBox tsTemplate = TestApp.get<ToolStripComboBox>(f, "tsTemplate");
            TestApp.answer(() => tsTemplate.SelectedIndex = tsTemplate.Items.Count - 1,
                frm => act((dlgSpotTemplate)frm));
        }

        private static void rowButton(dlgSpotTemplate dlg, int iRow, string sButton)
        {
            DataGridView dg = TestApp.get<DataGridView>(dlg, "dgTemplate");
            // Setting CurrentCell marks the row the Up, Down and Delete buttons act on.
            dg.CurrentCell = dg[0, iRow];
            TestApp.get<Button>(dlg, sButton).PerformClick();
        }

        [Fact]
        public void maintenanceReordersDeletesAndSetsTheCountOnlyOnOk()
        {
            TestApp.run(() =>
            {
                fMain f = shown();
                // A, B and C get one, two and three Enlarges ("ABC".IndexOf(s) + 1), so the
                // templates are stored with widths 21, 22 and 23.
                foreach (string s in new[] { "A", "B", "C" })
                {
                    TLCPlate.selectASpot(s);
                    for (int i = 0; i < "ABC".IndexOf(s) + 1; i++) click(f, "mnEnlarge");
                    click(f, "mnAddTemplate");
                }
                List<int> widths() => TLCPlate.templateSpotList.Select(t => t.nWidth).ToList();
                Assert.Equal(new[] { 21, 22, 23 }, widths());

                // Cancel drops every change.
                maintain(f, dlg =>
                {
                    // Deletes a row, then cancels, so the stored list must stay as it was.
                    rowButton(dlg, 0, "btDelete");
                    TestApp.get<Button>(dlg, "btCancel").PerformClick();
                });
                Assert.Equal(new[] { 21, 22, 23 }, widths());

                maintain(f, dlg =>
                {
                    rowButton(dlg, 0, "btDown");
                    rowButton(dlg, 2, "btUp");
                    // Moving rows up or down keeps all three rows.
                    Assert.Equal(3, TestApp.get<DataGridView>(dlg, "dgTemplate").Rows.Count);
                    rowButton(dlg, 0, "btDelete");
                    // The maximum count is typed as text and applied only when OK is pressed.
                    TestApp.get<ComboBox>(dlg, "cbMaxNum").Text = "15";
                    TestApp.get<Button>(dlg, "btOk").PerformClick();
                });
                // 21 22 23 -> 22 21 23 -> 22 23 21 -> 23 21
                Assert.Equal(new[] { 23, 21 }, widths());
                Assert.Equal(15, TLCPlate.dSpotTempNum);
                // The combo is rebuilt with two templates plus the maintenance item, which makes
                // three items.
                Assert.Equal(3, TestApp.get<ToolStripComboBox>(f, "tsTemplate").Items.Count);
                // The plate itself is not kept; only what the restart reads back counts.
                TLCPlate.setPlateEdited(false);
                f.Close();

                TestApp.start(true);
                // After the restart, the order, the deletion and the limit of 15 are all read
                // back.
                Assert.Equal(new[] { 23, 21 }, widths());
                Assert.Equal(15, TLCPlate.dSpotTempNum);
            });
        }

        [Fact]
        public void anImportedShapeIsTakenUndoably()
        {
            TestApp.run(() =>
            {
                fMain f = shown();
                // Opens the import dialog, finds the row whose first cell is "1-SYS_T-03", makes
                // it current and selected, and loads it.
                TestApp.answer(() => click(f, "mnImportSpot"), frm =>
                {
                    DataGridView dg = TestApp.get<DataGridView>(frm, "dgSpotList");
                    DataGridViewRow row = dg.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "1-SYS_T-03");
                    dg.CurrentCell = row.Cells[2];
                    row.Selected = true;
                    TestApp.get<Button>(frm, "btLoad").PerformClick();
                });
                // C takes the imported shape together with fill on and border style 1.
                Assert.Equal("1-SYS_T-03", spot("C").sType);
                Assert.True(spot("C").bFill);
                Assert.Equal(1, spot("C").nBorderStyle);

                // One undo restores C's starting shape, "1-SYS_T-01".
                click(f, "mnUndo");
                Assert.Equal("1-SYS_T-01", spot("C").sType);
            });
        }
    }
}
