/*
 * Drives the main form's annotation, spot and plate property dialogs and its toolbar customising
 * through menu items and buttons, then checks the plate state that TLCPlate reports. Each test
 * runs its steps inside TestApp.run and starts a form with shown(). A dialog opened by a click is
 * handed to the callback given to TestApp.answer, which fills its controls and presses a button;
 * the strings answer returns are searched for message text. Defaults and toolbar choices are
 * checked again after TestApp.start(true), so they must outlast a restart.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TLCEditor.Tests
{
    /// <summary>
    /// The annotation, the spot and plate property dialogs and the toolbar.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// Starts the main form through TestApp.start and shows it, then pumps pending messages so
        /// its load and layout have run before a test reads controls or plate state.
        /// </summary>
        private static fMain shown()
        {
            fMain f = TestApp.start();
            f.Show();
            TestApp.pump();
            return f;
        }

        private static void click(fMain f, string sItem)
        {
            // Looks the item up by name on the form and raises its Click, so menu items and
            // toolbar buttons both run their real handlers.
            TestApp.get<ToolStripItem>(f, sItem).PerformClick();
        }

        [Fact]
        public void theAnnotationShowsHidesAndTakesItsProperties()
        {
            // Shown state here relies on a plate of three spots A, B and C with the annotation
            // hidden; the property item is checked as disabled before the annotation is shown.
            TestApp.run(() =>
            {
                // A culture whose short time ends in AM or PM.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                fMain f = shown();
                Assert.False(TestApp.get<ToolStripMenuItem>(f, "mnAnnoProp").Enabled);
                // Showing the annotation turns its own menu item off, and hiding it later turns
                // the toolbar button back on, so show and hide are only ever offered one at a
                // time.
                click(f, "mnShowAnno");
                Assert.True(TLCPlate.isAnnoShowing());
                Assert.False(TestApp.get<ToolStripMenuItem>(f, "mnShowAnno").Enabled);
                // A new plate is stamped with the time it was made.
                Assert.StartsWith(DateTime.Now.ToString("yyyy/MM/dd"), TLCPlate.getPlateInfo().sAnnoCurStr);

                // The solvent is shown but has no ratio: refused, and the dialog stays open.
                var texts = TestApp.answer(() => click(f, "tsAnnoProp"), frm =>
                {
                    // The callback also receives the message box raised by the refusal, so
                    // anything that is not the annotation dialog is passed over.
                    if (!(frm is dlgAnnoProp)) return;
                    TestApp.get<ComboBox>(frm, "cbSolvent").Text = "Hexane";
                    TestApp.get<TextBox>(frm, "txUser").Text = "Alice";
                    // A solvent with no ratio makes OK show a message and keep the dialog open, so
                    // the user name typed here is never applied and sAnnoUser stays empty.
                    TestApp.get<Button>(frm, "btOk").PerformClick();
                    Assert.True(frm.Visible);
                });
                Assert.Contains(texts, s => s.Contains("Please input the Ratio value!"));
                Assert.Equal("", TLCPlate.getPlateInfo().sAnnoUser);

                // One solvent with its ratio, the other rows left empty.
                TestApp.answer(() => click(f, "mnAnnoProp"), frm =>
                {
                    // One solvent with ratio 3 is shown in the annotation as "Hexane(3)"; the
                    // second solvent row is stored with an empty name.
                    TestApp.get<ComboBox>(frm, "cbSolvent").Text = "Hexane";
                    TestApp.get<TextBox>(frm, "txRatio1").Text = "3";
                    TestApp.get<TextBox>(frm, "txUser").Text = "Bob";
                    TestApp.get<Button>(frm, "btOk").PerformClick();
                });
                Assert.Contains("Hexane(3)", TLCPlate.getPlateInfo().sAnnoCurStr);
                Assert.Equal("", TLCUtility.splitSolventData(TLCPlate.getPlateInfo().sAnnoSolvent)[1][0]);

                // Reopening shows the stored state: the unused solvent boxes are empty and the
                // solvent list still offers its other names.
                TestApp.answer(() => click(f, "mnAnnoProp"), frm =>
                {
                    Assert.Equal("", TestApp.get<ComboBox>(frm, "cbSolvent2").Text);
                    Assert.Equal("", TestApp.get<ComboBox>(frm, "cbSolvent3").Text);
                    Assert.Contains("Ethyl acetate", TestApp.get<ComboBox>(frm, "cbSolvent").Items.Cast<object>());
                    TestApp.get<CheckBox>(frm, "ckShowSolvent").Checked = false;
                    TestApp.get<CheckBox>(frm, "ckShowUser").Checked = true;
                    TestApp.get<TextBox>(frm, "txUser").Text = "Alice";
                    // A time stamp that is not a date stays as typed when the format changes.
                    TextBox txDateTime = TestApp.get<TextBox>(frm, "txDateTime");
                    txDateTime.Text = "hello";
                    // Switching the date format and toggling the time stamp off and on would
                    // rebuild a parseable date; text that does not parse is left alone.
                    TestApp.get<ComboBox>(frm, "cbDTFMT").SelectedIndex = 1;
                    TestApp.get<CheckBox>(frm, "ckShowTimeStamp").Checked = false;
                    TestApp.get<CheckBox>(frm, "ckShowTimeStamp").Checked = true;
                    Assert.Equal("hello", txDateTime.Text);
                    txDateTime.Text = "2026/01/02 03:04:05";
                    // With the solvent hidden, the user shown and the stamp set by hand, the
                    // annotation starts with the date part of the typed stamp followed by a line
                    // break.
                    TestApp.get<Button>(frm, "btOk").PerformClick();
                });
                Assert.Contains("Alice", TLCPlate.getPlateInfo().sAnnoCurStr);
                Assert.StartsWith("2026/01/02\r\n", TLCPlate.getPlateInfo().sAnnoCurStr);
                Assert.True(TLCPlate.isPlateEdited());

                // Undo reverts the whole property change in one step, so the user name disappears
                // from the annotation again.
                click(f, "mnUndo");
                Assert.DoesNotContain("Alice", TLCPlate.getPlateInfo().sAnnoCurStr);

                click(f, "mnHideAnno");
                Assert.False(TLCPlate.isAnnoShowing());
                Assert.True(TestApp.get<ToolStripButton>(f, "tsShowAnno").Enabled);
            });
        }

        [Fact]
        public void spotPropertiesApplyUndoablyAndSetTheDefaultSpot()
        {
            // The dialog is filled the same way twice through edit, once applied with OK and once
            // with Default, so both paths can be compared on the same values.
            TestApp.run(() =>
            {
                fMain f = shown();
                // Selecting B first makes B the spot the dialog edits.
                TLCPlate.selectASpot("B");
                Action<Form> edit = frm =>
                {
                    TestApp.get<ComboBox>(frm, "cbType").SelectedItem = "1-SYS_T-02";
                    // Only the width is set; the height keeps its start value of 20, as the
                    // asserts below show.
                    TestApp.get<ComboBox>(frm, "cbWidth").SelectedItem = 30;
                    TestApp.get<ComboBox>(frm, "cbBorderStyle").SelectedIndex = 0;
                    TestApp.get<NumericUpDown>(frm, "nudTransparence").Value = 10;
                    TestApp.get<ComboBox>(frm, "cbRf").Text = "0.50";
                    TestApp.get<CheckBox>(frm, "ckShowRf").Checked = false;
                };
                TestApp.answer(() => click(f, "mnSpotProp"), frm =>
                {
                    edit(frm);
                    TestApp.get<Button>(frm, "btOk").PerformClick();
                });
                // OK applies every field to spot B, and the spot list shows the new Rf in column 2
                // of row 1, which is B's row.
                TLCPlate.sSpotInfo b = TLCPlate.getSpotInfoByLabel("B");
                Assert.Equal("1-SYS_T-02", b.sType);
                Assert.Equal(30, b.nWidth);
                Assert.Equal(20, b.nHeight);
                Assert.Equal(0, b.nBorderStyle);
                Assert.Equal(10, b.nTransparence);
                Assert.Equal(0.5, b.dRF, 3);
                Assert.False(b.bRFShowing);
                Assert.Equal("0.50", TestApp.get<DataGridView>(f, "dvSpotList")[2, 1].Value);

                // Undo takes back the whole dialog at once, so both width and Rf return to their
                // earlier values.
                click(f, "tsUndo");
                b = TLCPlate.getSpotInfoByLabel("B");
                Assert.Equal(20, b.nWidth);
                Assert.Equal(0, b.dRF, 3);

                TestApp.answer(() => click(f, "tsSpotProp"), frm =>
                {
                    edit(frm);
                    // Default applies the same values to B and also makes them the default, which
                    // the next new spot takes its width from.
                    TestApp.get<Button>(frm, "btDefault").PerformClick();
                });
                Assert.Equal(30, TLCPlate.getSpotInfoByLabel("B").nWidth);
                click(f, "mnNewSpot");
                Assert.Equal(30, TLCPlate.getSpotInfoByLabel(TLCPlate.getSelectedSpot()).nWidth);
                // Clearing the edited flag lets the form close without the save question.
                TLCPlate.setPlateEdited(false);
                f.Close();

                // After a restart the default spot still has the width and type set through the
                // dialog, so Default stores them beyond the session.
                TestApp.start(true);
                Assert.Equal(30, TLCPlate.default_Spot_Info.nWidth);
                Assert.Equal("1-SYS_T-02", TLCPlate.default_Spot_Info.sType);
            });
        }

        [Fact]
        public void platePropertiesRefuseBadSizesApplyUndoablyAndSetTheNextNewPlate()
        {
            TestApp.run(() =>
            {
                // The first dialog is pressed twice with bad sizes and then left, so no change may
                // reach the plate: its background stays white.
                fMain f = shown();
                var texts = TestApp.answer(() => click(f, "mnPlateProp"), frm =>
                {
                    // The callback is also handed the message boxes the refusals raise, which are
                    // skipped here.
                    if (!(frm is dlgPlateProp)) return;
                    TestApp.get<Panel>(frm, "pBGColor").BackColor = Color.Yellow;
                    // A copy width of 10 is below the allowed 48 to 1052, so OK shows a message
                    // and the dialog stays.
                    TestApp.get<TextBox>(frm, "txCopyW").Text = "10";
                    TestApp.get<Button>(frm, "btOk").PerformClick();
                    Assert.True(frm.Visible);
                    // With the copy width now valid, a plate height of 300 is above the allowed 0
                    // to 287, so the second OK is refused too.
                    TestApp.get<TextBox>(frm, "txCopyW").Text = "200";
                    TestApp.get<TextBox>(frm, "txPrintH").Text = "300";
                    TestApp.get<Button>(frm, "btOk").PerformClick();
                    Assert.True(frm.Visible);
                });
                Assert.Contains(texts, s => s.Contains("Width value in (48 - 1052) of [Copy Plate Size]"));
                Assert.Contains(texts, s => s.Contains("Height value in (0 - 287) of [Plate Size]"));
                Assert.Equal(Color.White.ToArgb(), TLCPlate.getPltBGColor().ToArgb());

                // Default applies colour, copy size and lane line style to the current plate, but
                // the plate keeps its 3 lanes; the 5 lanes only go into the default, as New shows
                // below.
                TestApp.answer(() => click(f, "tsPlateProp"), frm =>
                {
                    TestApp.get<Panel>(frm, "pBGColor").BackColor = Color.Yellow;
                    TestApp.get<TextBox>(frm, "txCopyW").Text = "200";
                    TestApp.get<ComboBox>(frm, "cbLaneStyle").SelectedIndex = 0;
                    TestApp.get<ComboBox>(frm, "cbLanes").SelectedItem = 5;
                    TestApp.get<Button>(frm, "btDefault").PerformClick();
                });
                Assert.Equal(Color.Yellow.ToArgb(), TLCPlate.getPltBGColor().ToArgb());
                // The copy size reads 200 by 300: the width typed here and a copy height that the
                // dialog left as it was.
                Assert.Equal(new Size(200, 300), TLCPlate.getPlateCopySize());
                Assert.Equal(0, TLCPlate.getPltLaneLineStyle());
                Assert.Equal(3, TLCPlate.getPltLanes());

                // Undo gives the white background back; the stored default keeps yellow, which New
                // picks up.
                click(f, "mnUndo");
                Assert.Equal(Color.White.ToArgb(), TLCPlate.getPltBGColor().ToArgb());

                // New starts from the default: five lanes with spots A to E.
                TestApp.answer(() => click(f, "mnNew"), frm => TestApp.pressButton(frm, "No"));
                // With five lanes of one spot each, the spots are labelled A to E in order and the
                // last one, E, is selected.
                Assert.Equal(5, TLCPlate.getPltLanes());
                Assert.Equal(Color.Yellow.ToArgb(), TLCPlate.getPltBGColor().ToArgb());
                Assert.Equal("A", TLCPlate.getLabelByDVRowIndex(0));
                Assert.Equal("E", TLCPlate.getSelectedSpot());
                f.Close();

                // The restarted defaults still hold the lane count and copy width set through
                // Default.
                TestApp.start(true);
                Assert.Equal(5, TLCPlate.default_Plate_Info.iLanes);
                Assert.Equal(200, TLCPlate.default_Plate_Info.iCopyPlateW);
            });
        }

        [Fact]
        public void theToolbarShowsWhatTheUserKeepsAcrossARestart()
        {
            TestApp.run(() =>
            {
                // Rows in the customising grid line up with the toolbar items other than
                // separators; column 0 holds the item name, column 2 its text and column 3 whether
                // it is shown.
                fMain f = shown();
                ToolStrip tsMain = TestApp.get<ToolStrip>(f, "tsMain");
                TestApp.answer(() => click(f, "mnCustomizeToolbar"), frm =>
                {
                    DataGridView dg = TestApp.get<DataGridView>(frm, "dgToolBar");
                    Assert.Equal(tsMain.Items.Cast<ToolStripItem>().Count(it => !(it is ToolStripSeparator)), dg.Rows.Count);
                    // Clear all unticks every row and Check all ticks them again, so only
                    // tsNewSpot ends up hidden after its tick is cleared below.
                    TestApp.get<Button>(frm, "btClearAll").PerformClick();
                    Assert.All(dg.Rows.Cast<DataGridViewRow>(), r => Assert.False((bool)r.Cells[3].Value));
                    TestApp.get<Button>(frm, "btCheckAll").PerformClick();
                    DataGridViewRow row = dg.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "tsNewSpot");
                    Assert.Equal("New Spot", row.Cells[2].Value);
                    row.Cells[3].Value = false;
                    TestApp.get<Button>(frm, "btOk").PerformClick();
                });
                // Hidden items are turned off through Available, leaving the other buttons such as
                // tsDelSpot in place.
                Assert.False(TestApp.get<ToolStripButton>(f, "tsNewSpot").Available);
                Assert.True(TestApp.get<ToolStripButton>(f, "tsDelSpot").Available);
                f.Close();

                // A restarted form hides the same button, so the toolbar choice is stored and read
                // back at start.
                f = TestApp.start(true);
                f.Show();
                TestApp.pump();
                Assert.False(TestApp.get<ToolStripButton>(f, "tsNewSpot").Available);
                Assert.True(TestApp.get<ToolStripButton>(f, "tsDelSpot").Available);
            });
        }
    }
}
