/*
 * Saves, opens, copies, exports and prints plates through the main form and checks the result on
 * disk, on the clipboard, on a drawn page and in TLCPlate. Files go to unique names in the temp
 * folder, set as the current path through TLCUtility.setFilePathInfo before saving, and are opened
 * through the form's private openFile and exportFile, reached with TestApp.call. Questions and
 * messages raised along the way are answered through TestApp.answer, whose returned strings are
 * searched for message text. The last test counts new PDF files in a folder while a print runs.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TLCEditor.Tests
{
    /// <summary>
    /// Files, export and print.
    /// </summary>
    public class FileTests
    {
        private static fMain shown()
        {
            // Starts and shows the main form, then pumps messages so loading and layout are done
            // before the test reads state.
            fMain f = TestApp.start();
            f.Show();
            TestApp.pump();
            return f;
        }

        private static void click(fMain f, string sItem)
        {
            // Looks the item up by name and raises its Click, so menu items and toolbar buttons
            // run their real handlers.
            TestApp.get<ToolStripItem>(f, sItem).PerformClick();
        }

        private static string tempFile(string sExt)
        {
            // A new GUID in the name keeps files from different runs or tests apart; the "N"
            // format gives 32 hex digits without dashes.
            return Path.Combine(Path.GetTempPath(), "tlc-test-" + Guid.NewGuid().ToString("N") + sExt);
        }

        [Fact]
        public void aSavedPlateOpensAgainWithLanesSpotsAndAnnotation()
        {
            TestApp.run(() =>
            {
                fMain f = shown();
                // Lane name, Rf, spot name, fill colour, width and the annotation are each changed
                // so the reopened file can be checked field by field.
                TestApp.get<DataGridView>(f, "dvLaneList")[1, 1].Value = "Sample 1";
                TLCPlate.selectASpot("B");
                TLCPlate.moveASpotByRf("B", 0.42);
                TestApp.get<DataGridView>(f, "dvSpotList")[3, 1].Value = "Product";
                // Index 7 of the fill colour list gives red, as the check after opening expects.
                TestApp.get<ToolStripComboBox>(f, "tsFillColor").SelectedIndex = 7;
                click(f, "mnEnlarge");
                TLCPlate.showAnno(false);

                string sFile = tempFile(".tlc");
                TLCUtility.setFilePathInfo(sFile);
                // Saving writes to the set path, clears the edited flag and puts the file name in
                // the title.
                click(f, "tsSave");
                Assert.True(File.Exists(sFile));
                Assert.False(TLCPlate.isPlateEdited());
                Assert.Equal("TLC Editor - " + Path.GetFileName(sFile), f.Text);

                // The plate was just saved, so New asks nothing and the fresh plate has B back at
                // Rf 0.
                click(f, "mnNew");
                Assert.Equal("TLC Editor", f.Text);
                Assert.Equal(0, TLCPlate.getSpotRFValue("B"), 3);

                TestApp.call(f, "openFile", sFile);
                Assert.Equal("TLC Editor - " + Path.GetFileName(sFile), f.Text);
                Assert.Equal(3, TLCPlate.getPltLanes());
                Assert.Equal("Sample 1", TLCPlate.getLaneName(2));
                Assert.Equal("Sample 1", TestApp.get<DataGridView>(f, "dvLaneList")[1, 1].Value);
                TLCPlate.sSpotInfo b = TLCPlate.getSpotInfoByLabel("B");
                Assert.Equal(2, b.iLaneNo);
                Assert.Equal(0.42, b.dRF, 3);
                Assert.Equal("Product", b.sName);
                Assert.Equal(21, b.nWidth);
                Assert.Equal("1-SYS_T-01", b.sType);
                Assert.Equal(Color.Red.ToArgb(), b.clrFillColor.ToArgb());
                Assert.True(TLCPlate.isAnnoShowing());
                // A freshly opened plate counts as not edited, and its width of 21 shows the
                // enlarge step was stored.
                Assert.False(TLCPlate.isPlateEdited());
                // New labels go on after the highest one in the file.
                click(f, "mnNewSpot");
                Assert.Equal("D", TLCPlate.getSelectedSpot());
            });
        }

        [Fact]
        public void anEditedPlateAsksFirstAndCancelKeepsIt()
        {
            TestApp.run(() =>
            {
                fMain f = shown();
                click(f, "mnNewSpot");
                // The spot added first marks the plate as edited, so New asks to save; Cancel
                // keeps all four spots.
                var texts = TestApp.answer(() => click(f, "mnNew"), frm => TestApp.pressButton(frm, "Cancel"));
                Assert.Contains(texts, s => s.Contains("Do you want to save it?"));
                Assert.Equal(4, TLCPlate.getTotalSpotCnt());

                // No keeps nothing and goes on.
                TestApp.answer(() => click(f, "mnNew"), frm => TestApp.pressButton(frm, "No"));
                Assert.Equal(3, TLCPlate.getTotalSpotCnt());

                click(f, "mnNewSpot");
                // Closing an edited plate asks the same question, and Cancel keeps the form open.
                TestApp.answer(() => f.Close(), frm => TestApp.pressButton(frm, "Cancel"));
                Assert.True(f.Visible);
            });
        }

        [Fact]
        public void aFileThatDoesNotOpenIsRefusedAndThePlateStays()
        {
            TestApp.run(() =>
            {
                fMain f = shown();
                click(f, "mnNewSpot");
                string sFile = tempFile(".tlc");
                // Text that is no plate makes openFile show a failure message, leaving the four
                // spots and the title without a file name.
                File.WriteAllText(sFile, "this is no plate");
                var texts = TestApp.answer(() => TestApp.call(f, "openFile", sFile));
                Assert.Contains(texts, s => s.Contains("Failed to open file"));
                Assert.Equal(4, TLCPlate.getTotalSpotCnt());
                Assert.Equal("TLC Editor", f.Text);
            });
        }

        [Fact]
        public void aShapeStoredInTheFileComesBackWithIt()
        {
            TestApp.run(() =>
            {
                fMain f = shown();
                // Six points registered under a new DAT id become spot C's type, so the shape has
                // to be written into the file with the plate.
                Point[] star = { new Point(50, 0), new Point(60, 40), new Point(100, 50), new Point(60, 60), new Point(50, 100), new Point(0, 50) };
                TLCSpotBase.setHSpotDef(new TLCSpotBase.struSpotDef { sID = "3-DAT_star", sName = "", sType = TLCSpotBase.S_SPOTTYPE_DAT, arrPTs = star });
                TLCPlate.sSpotInfo c = TLCPlate.getSpotInfoByLabel("C");
                c.sType = "3-DAT_star";
                TLCPlate.setSpotInfo("C", c);
                string sFile = tempFile(".tlc");
                TLCUtility.setFilePathInfo(sFile);
                click(f, "mnSave");
                // The plate itself is not kept; only what the restart reads back counts.
                TLCPlate.setPlateEdited(false);
                f.Close();

                // A new start knows only the shipped shapes; the file brings its own.
                f = shown();
                Assert.False(TLCSpotBase.isLocIDExisted("3-DAT_star"));
                TestApp.call(f, "openFile", sFile);
                Assert.Equal("3-DAT_star", TLCPlate.getSpotInfoByLabel("C").sType);
                Assert.Equal(star, TLCSpotBase.getDefSpotInfo("3-DAT_star").arrPTs);
            });
        }

        private static Bitmap clip()
        {
            // Reads the bitmap the copy commands left on the clipboard.
            return (Bitmap)Clipboard.GetDataObject().GetData(typeof(Bitmap));
        }

        [Fact]
        public void thePlateIsCopiedTurnedAndExportedWithItsLists()
        {
            TestApp.run(() =>
            {
                fMain f = shown();
                Size sz = TLCPlate.getPlateCopySize();
                // The plain copy has the plate copy size; turning by 90 or 270 degrees swaps width
                // and height; the copy with lists is wider than the plate alone.
                click(f, "mnCopyPlate");
                Assert.Equal(sz, clip().Size);
                click(f, "mnCopyPlate90");
                Assert.Equal(new Size(sz.Height, sz.Width), clip().Size);
                click(f, "mnCopyPlate270");
                Assert.Equal(new Size(sz.Height, sz.Width), clip().Size);
                click(f, "mnCopyPlateList");
                Assert.True(clip().Width > sz.Width);

                // Each extension is exported and the written image's format is checked against the
                // one it should have, and it must be wider than the plate panel.
                foreach (var fmt in new[] { Tuple.Create(".jpg", ImageFormat.Jpeg), Tuple.Create(".bmp", ImageFormat.Bmp), Tuple.Create(".png", ImageFormat.Png) })
                {
                    string sFile = tempFile(fmt.Item1);
                    TestApp.call(f, "exportFile", sFile);
                    using (Image img = Image.FromFile(sFile))
                    {
                        Assert.Equal(fmt.Item2.Guid, img.RawFormat.Guid);
                        Assert.True(img.Width > TestApp.get<Panel>(f, "pnlPlate").Width);
                    }
                }
            });
        }

        [Fact]
        public void aPrintedPageHoldsThePlateAtItsPrintSize()
        {
            TestApp.run(() =>
            {
                fMain f = shown();
                // The page is 850 by 1100 pixels, a drawing of a page in hundredths of an inch,
                // with a margin box starting at (100, 100).
                using (Bitmap page = new Bitmap(850, 1100))
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    Rectangle margin = new Rectangle(100, 100, 650, 900);
                    // The print handler is called directly with a graphics object over the bitmap,
                    // so nothing is sent to a printer.
                    TestApp.call(f, "pdPlate_PrintPage", null, new PrintPageEventArgs(g, margin, new Rectangle(0, 0, 850, 1100), new PageSettings()));
                    // 50 x 150 mm is 196 x 590 hundredths of an inch, fitted to the plate's shape.
                    Size sz = TLCPlate.enlargePlateSize(196, 590);
                    // The fitted size must keep within the print size and reach it in one
                    // direction.
                    Assert.True(sz.Width <= 196 && sz.Height <= 590 && (sz.Width == 196 || sz.Height == 590));
                    // The plate must leave more than 100 non white pixels in its box, and none in
                    // the 50 pixel strips that start two pixels right of and below it.
                    Assert.True(inked(page, new Rectangle(margin.Location, sz)) > 100);
                    Assert.Equal(0, inked(page, new Rectangle(margin.Left + sz.Width + 2, margin.Top, 50, sz.Height)));
                    Assert.Equal(0, inked(page, new Rectangle(margin.Left, margin.Top + sz.Height + 2, sz.Width, 50)));
                }

                // The preview draws the page too.
                var texts = TestApp.answer(() => click(f, "mnPrintPreview"));
                Assert.Single(texts);
            });
        }

        private static int inked(Bitmap bmp, Rectangle r)
        {
            // Counts the pixels inside the rectangle that are not pure white; the rectangle must
            // lie within the bitmap.
            int n = 0;
            for (int x = r.Left; x < r.Right; x++)
                for (int y = r.Top; y < r.Bottom; y++)
                    if (bmp.GetPixel(x, y).ToArgb() != Color.White.ToArgb()) n++;
            return n;
        }

        [Fact]
        public void printGoesToThePrinter()
        {
            // Printed PDFs are looked for in the PDF folder under the user's personal folder.
            string sOut = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                // .ci/run installs the CUPS PDF printer; a machine without a printer has no page.
                return;
            }
            // The count before printing is the baseline, so files left by earlier runs do not
            // count.
            int nBefore = Directory.Exists(sOut) ? Directory.GetFiles(sOut, "*.pdf").Length : 0;
            TestApp.run(() =>
            {
                fMain f = shown();
                // A print preview first leaves later prints going to the printer.
                TestApp.answer(() => click(f, "mnPrintPreview"));
                // The print dialog is answered with OK, so the page goes to the installed printer.
                TestApp.answer(() => click(f, "mnPrint"), frm => TestApp.pressButton(frm, "OK"));
            });
            // Printing finishes on its own time, so the folder is polled every 200 ms for up to
            // 100 tries, about 20 seconds, until a new PDF shows.
            for (int i = 0; i < 100 && (!Directory.Exists(sOut) || Directory.GetFiles(sOut, "*.pdf").Length == nBefore); i++)
            {
                Thread.Sleep(200);
            }
            // Exactly one new file proves a single page job reached the printer.
            Assert.Equal(nBefore + 1, Directory.GetFiles(sOut, "*.pdf").Length);
        }
    }
}
