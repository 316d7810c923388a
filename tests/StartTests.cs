/*
 * Tests what a fresh start shows, how spots are selected and their Rf shown, the licence text on
 * the startup and About screens, and how the window position is kept. Each test starts the app
 * through TestApp, acts on controls or calls private handlers by name, and checks the results
 * through the TLCPlate and TLCUtility statics. Persistence is tested by closing the form and
 * calling TestApp.start(true), which reads back what the previous close saved.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TLCEditor.Tests
{
    /// <summary>
    /// Start, view and select, about and licence, and the window position.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void startShowsANewPlateWithThreeLanesAndTheirSpots()
        {
            TestApp.run(() =>
            {
                // The form is not shown here, so the lists must already be filled by the time
                // start returns.
                fMain f = TestApp.start();
                DataGridView dvSpot = TestApp.get<DataGridView>(f, "dvSpotList");
                DataGridView dvLane = TestApp.get<DataGridView>(f, "dvLaneList");

                Assert.Equal(3, TLCPlate.getPltLanes());
                // Spot list rows 0 to 2 map to the labels A, B and C.
                Assert.Equal(new[] { "A", "B", "C" }, new[] { TLCPlate.getLabelByDVRowIndex(0), TLCPlate.getLabelByDVRowIndex(1), TLCPlate.getLabelByDVRowIndex(2) });
                Assert.Equal(3, dvLane.Rows.Count);
                // Column 1 holds the shape image and column 2 holds the Rf text, "0.00" on a new
                // plate.
                Assert.IsType<Bitmap>(dvSpot[1, 0].Value);
                Assert.Equal("0.00", dvSpot[2, 0].Value);
                // The name columns offer the lists of TLCSettings.xml.
                Assert.Contains("Standard", ((DataGridViewComboBoxColumn)dvSpot.Columns[3]).Items.Cast<object>());
                Assert.Contains("Std", ((DataGridViewComboBoxColumn)dvLane.Columns[1]).Items.Cast<object>());
                // The four system shapes ship beside the exe.
                Assert.Equal(new[] { "1-SYS_T-01", "1-SYS_T-02", "1-SYS_T-03", "1-SYS_T-04" }, TLCSpotBase.getSpotSysLocInterIDList());
                // C, the last spot, starts selected, and a new plate is not marked as edited.
                Assert.Equal("C", TLCPlate.getSelectedSpot());
                Assert.False(TLCPlate.isPlateEdited());
            });
        }

        [Fact]
        public void clickOnASpotOrItsRowSelectsItAndHoverShowsAHiddenRf()
        {
            TestApp.run(() =>
            {
                fMain f = TestApp.start();
                f.Show();
                TestApp.pump();
                DataGridView dvSpot = TestApp.get<DataGridView>(f, "dvSpotList");
                // From the start the list highlights the selected spot C's row.
                Assert.Equal(2, dvSpot.SelectedRows.Cast<DataGridViewRow>().Single().Index);

                int x = TLCPlate.getSpotCenteX("A");
                int y = TLCPlate.getSpotCenteY("A");
                // A's centre, passed as mouse-down coordinates, selects A and moves the list
                // highlight to row 0.
                TestApp.call(f, "pnlPlate_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                Assert.Equal("A", TLCPlate.getSelectedSpot());
                Assert.True(dvSpot.Rows[0].Selected);

                TLCPlate.selectASpot("C");
                // Clicking a cell in row 1 selects B, even though C was selected before.
                TestApp.call(f, "dvSpotList_CellClick", null, new DataGridViewCellEventArgs(2, 1));
                Assert.Equal("B", TLCPlate.getSelectedSpot());
                // The list shows the selected spot's row alone.
                Assert.Equal(1, dvSpot.SelectedRows.Cast<DataGridViewRow>().Single().Index);

                // Spot B with its Rf hidden shows it under the mouse and hides it again after.
                TLCPlate.switchSelectedSpotRfShow();
                Assert.False(TLCPlate.isSpotShowingRF("B"));
                TestApp.call(f, "pnlPlate_MouseMove", null, new MouseEventArgs(MouseButtons.None, 0, TLCPlate.getSpotCenteX("B"), TLCPlate.getSpotCenteY("B"), 0));
                // lastRfMsg holds the label of the spot whose hidden Rf is shown under the mouse;
                // moving to (1,1), away from any spot, clears it to null.
                Assert.Equal("B", TestApp.getStatic(typeof(TLCPlate), "lastRfMsg"));
                TestApp.call(f, "pnlPlate_MouseMove", null, new MouseEventArgs(MouseButtons.None, 0, 1, 1, 0));
                Assert.Null(TestApp.getStatic(typeof(TLCPlate), "lastRfMsg"));

                // B deleted while its Rf shows; the next spot's Rf still moves up.
                TestApp.call(f, "pnlPlate_MouseMove", null, new MouseEventArgs(MouseButtons.None, 0, TLCPlate.getSpotCenteX("B"), TLCPlate.getSpotCenteY("B"), 0));
                TestApp.get<ToolStripItem>(f, "tsDelSpot").PerformClick();
                TestApp.get<ToolStripItem>(f, "mnRfUp").PerformClick();
                Assert.Equal(0.01, TLCPlate.getSpotRFValue(TLCPlate.getSelectedSpot()), 3);
                Assert.Null(TestApp.getStatic(typeof(TLCPlate), "lastRfMsg"));
            });
        }

        [Fact]
        public void startupScreenAndAboutSayTrialVersionWithoutALicence()
        {
            TestApp.run(() =>
            {
                fMain f = TestApp.start();
                f.Show();
                TestApp.pump();
                // Showing the form also opens the startup screen; it is closed before About is
                // opened.
                frmStartup startup = TestApp.openForms().OfType<frmStartup>().Single();
                Assert.Equal("Trial version", TestApp.get<Label>(startup, "lbLicense").Text);
                startup.Close();

                string sLicense = null;
                // The label is read inside the callback, while the About dialog is still open.
                TestApp.answer(() => TestApp.get<ToolStripMenuItem>(f, "mnAbout").PerformClick(),
                    frm => sLicense = TestApp.get<Label>(frm, "lbLicense").Text);
                Assert.Equal("Trial version", sLicense);
            });
        }

        [Fact]
        public void anUnreadableLicenceFileIsRefusedAndLeavesTheTrial()
        {
            TestApp.run(() =>
            {
                // Writes a licence file the app cannot load; the finally block deletes it so later
                // tests start without a licence.
                string sFile = Path.Combine(Application.StartupPath, TLCUtility.LICENSE_FILENAME);
                File.WriteAllText(sFile, "<LICENSE_KEY>not a licence</LICENSE_KEY>");
                try
                {
                    // Loading reports the failure in a message, leaves STR_LICENSER null and
                    // counts the licence as expired.
                    var texts = TestApp.answer(() => TLCUtility.getLicenser());
                    Assert.Contains(texts, s => s.Contains("Failed to load license"));
                    Assert.Null(TLCUtility.STR_LICENSER);
                    Assert.True(TLCUtility.IsLicenseExpired());
                }
                finally
                {
                    File.Delete(sFile);
                }
            });
        }

        [Fact]
        public void windowBoundsAndMaximizedStateComeBackAtTheNextStart()
        {
            TestApp.run(() =>
            {
                fMain f = TestApp.start();
                f.Show();
                TestApp.pump();
                f.Bounds = new Rectangle(40, 50, 700, 520);
                // Pumps so the new bounds are applied before closing saves them.
                TestApp.pump();
                f.Close();

                f = TestApp.start(true);
                f.Show();
                TestApp.pump();
                // The restart restores exactly the bounds set before the close, not maximized.
                Assert.Equal(new Rectangle(40, 50, 700, 520), f.Bounds);
                Assert.False(TLCUtility.isFrmMax());
                f.Close();

                // Without a window manager a window cannot be maximized here; the flag that the
                // closing of a maximized window writes is read back at the next start.
                TLCUtility.saveDefFrmPos(true, new Rectangle(40, 50, 700, 520));
                // The restart reads back the maximized flag and the bounds stored by
                // saveDefFrmPos.
                TestApp.start(true);
                Assert.True(TLCUtility.isFrmMax());
                Assert.Equal(new Rectangle(40, 50, 700, 520), TLCUtility.getFrmDefaultPos());
            });
        }
    }
}
