/*
 * Drives the Filters, histogram and morphology features through their dialogs, shown non-modally
 * inside a live MainFrame, and through the ImageForm methods the menu handlers call. xUnit builds
 * a new instance for each test, so every test gets its own frame; the constructor snapshots every
 * BlueNoteSettings property, and Dispose closes the frame and writes the snapshot back, undoing
 * what dialogs store. Helpers build gray test images from rectangles, place them as documents and
 * pump messages with Application.DoEvents after each show. Results are read back as '#'/'.'
 * pictures or level lists and compared with strings.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BlueNote.Controls;
using BlueNote.Dialogs;
using BnFilter;
using BnFilter.Morpho;
using BnFilter.Sequence;
using Xunit;

namespace BlueNote.Tests
{
    /// <summary>
    /// The Filters, Image > Histogram and Morphology jobs, each through its dialog shown without a
    /// modal loop and the ImageForm call the menu handler ends in, inside a running MainFrame.
    /// The settings the dialogs save are put back afterwards.
    /// </summary>
    public class DialogTests : IDisposable
    {
        readonly MainFrame _frame = new MainFrame();
        readonly Dictionary<string, object> _settings = new Dictionary<string, object>();

        public DialogTests()
        {
            BlueNoteSettings s = new BlueNoteSettings();
            // Copies every setting value before any dialog can change it.
            foreach (SettingsProperty p in s.Properties) _settings[p.Name] = s[p.Name];
            _frame.Show();
            // Lets the frame process its pending messages before a test touches it.
            Application.DoEvents();
        }

        public void Dispose()
        {
            _frame.Dispose();
            BlueNoteSettings s = new BlueNoteSettings();
            // Writes back each snapshot value and saves it, so histories and remembered MOL
            // strings from one test do not reach the next.
            foreach (KeyValuePair<string, object> kv in _settings) s[kv.Key] = kv.Value;
            s.Save();
        }

        /// <summary>
        /// A gray image of level bg with the given rectangles at level fg.
        /// </summary>
        static BnImage Image(int w, int h, int bg, int fg, params Rectangle[] rects)
        {
            // Drawn in colour with GDI+ and converted with MakeGray; the colour copy is disposed
            // once the gray one is made.
            using (Bitmap bmp = new Bitmap(w, h, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                using (Brush b = new SolidBrush(Color.FromArgb(fg, fg, fg)))
                {
                    g.Clear(Color.FromArgb(bg, bg, bg));
                    foreach (Rectangle r in rects) g.FillRectangle(b, r);
                }
                using (BnImage rgb = BnImage.FromBitmap(bmp, ImageFormat.Bmp, false))
                    return rgb.MakeGray();
            }
        }

        /// <summary>
        /// Black background with white rectangles.
        /// </summary>
        static BnImage Image(int w, int h, params Rectangle[] white) { return Image(w, h, 0, 255, white); }

        // A 6x5 block and a one pixel wide vertical line.
        static BnImage Shapes() { return Image(12, 9, new Rectangle(1, 1, 6, 5), new Rectangle(9, 1, 1, 7)); }

        /// <summary>
        /// Rows separated by blanks, '#' for a light and '.' for a dark pixel.
        /// </summary>
        static string Picture(BnImage img)
        {
            // A pixel counts as light when its red byte is above 127, so 128 prints '#' and 127
            // prints '.'.
            return string.Join(" ", Enumerable.Range(0, img.Height).Select(y => new string(
                Enumerable.Range(0, img.Width).Select(x => img.GetPixel(x, y).R > 127 ? '#' : '.').ToArray())));
        }

        static string Levels(BnImage img, int y)
        {
            // Red bytes of row y, comma separated.
            return string.Join(",", Enumerable.Range(0, img.Width).Select(x => img.GetPixel(x, y).R));
        }

        /// <summary>
        /// Searches nested controls and takes the first match; with no match the [0] index throws.
        /// </summary>
        static T Find<T>(Control c, string name) where T : Control { return (T)c.Controls.Find(name, true)[0]; }

        T Show<T>(T form) where T : Form
        {
            // Owned by the frame but not modal, so the test continues at once.
            form.Show(_frame);
            Application.DoEvents();
            return form;
        }

        static ImageForm Place(BnImage img, string name)
        {
            ImageForm form = ImageForm.PlaceImage(img, name);
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// The newest document is expected last; tests compare a result against it to check it was
        /// appended.
        /// </summary>
        ImageForm Last { get { return _frame.GetImageDocList().Last(); } }

        /// <summary>
        /// The source is a 64 background with a 3x1 bar of 192 on row 3, x = 2 to 4. For Mean 1 the
        /// 3x3 window at x = 1 holds one bar pixel, (8*64+192)/9 = 78; at x = 3 it holds three,
        /// (6*64+3*192)/9 = 106.7, giving 107. The one-row bar never fills half a window, so Median
        /// gives 64 everywhere.
        /// </summary>
        [Theory]
        [InlineData("Mean", "sq_mean1.png", "64,78,92,107,92,78,64")]
        [InlineData("Gaussian", "sq_gauss1.png", "64,75,154,165,154,75,64")]
        [InlineData("Median", "sq_med1.png", "64,64,64,64,64,64,64")]
        [InlineData("Sharpen", "sq_shrp1.png", "64,0,255,255,255,0,64")]
        [InlineData("Laplace", "sq_lpc1.png", "0,0,255,255,255,0,0")]
        [InlineData("Sobel", "sq_sobel.png", "0,255,255,0,255,255,0")]
        public void FilterDialogRunsTheFilterIntoANewDocument(string filter, string name, string row)
        {
            // A second document is opened first so the dialog must pick the most recently placed
            // one, checked by Assert.Same below.
            Place(Image(7, 7), "other.png");
            ImageForm src = Place(Image(7, 7, 64, 192, new Rectangle(2, 3, 3, 1)), "sq.png");
            FilterDlg dlg = Show(new FilterDlg { Value = 1 });
            Assert.Same(src, dlg.ImageForm);
            ImageForm result;
            switch (filter)
            {
                case "Mean": result = dlg.ImageForm.Mean(dlg.Value, false, true); break;
                case "Gaussian": result = dlg.ImageForm.Gaussian(dlg.Value, false, true); break;
                case "Median": result = dlg.ImageForm.Median(dlg.Value, false, true); break;
                case "Sharpen": result = dlg.ImageForm.Sharpen(dlg.Value, false, true); break;
                case "Laplace": result = dlg.ImageForm.Laplace(dlg.Value, false, true); break;
                // Sobel takes no size, so it is called on the source directly.
                default: result = src.Sobel(false, true); break;
            }
            // The result is named from the source name, a filter suffix and the size, e.g.
            // sq_mean1.png.
            Assert.Equal(name, result.DocName);
            Assert.Same(result, Last);
            Assert.Equal(row, Levels(result.Image, 3));
        }

        [Fact]
        public void ConvolveRunsTheKernelEditedInTheGrid()
        {
            // A 5x3 black image with one white dot at x = 2, y = 1.
            Place(Image(5, 3, new Rectangle(2, 1, 1, 1)), "dot.png");
            ConvolveDlg dlg = new ConvolveDlg();
            dlg.Kernel = BnFilter.Filter.Kernel.Parse("3,3,2,2,1,1,1,1,1,1,1,1,1,9,0");
            Show(dlg);
            DataGridView grid = Find<DataGridView>(dlg, "gridKernel");
            // Only the centre is marked, and the editor's boxes lie inside the control.
            Assert.Equal(Color.DarkGreen, grid[1, 1].Style.BackColor);
            Assert.NotEqual(Color.DarkGreen, grid[0, 0].Style.BackColor);
            Assert.True(Find<GroupBox>(dlg, "grpDelta").Bottom <= Find<UserKernel>(dlg, "ctrlUserKernel").ClientSize.Height);
            // Clear all zeroes every weight, so only the cell typed below is nonzero.
            Find<Button>(dlg, "cmdClearAll").PerformClick();
            // A weight typed into a cell that Clear all has set.
            grid.CurrentCell = grid[2, 1];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "0.5";
            Assert.True(grid.EndEdit());
            Find<TextBox>(dlg, "txtDenominator").Text = "0.5";
            // The text the menu handler keeps in ConvolveDlg_Kernel.
            Assert.Equal("3,3,2,2,0,0,0,0,0,0.5,0,0,0,0.5,0", dlg.Kernel.ToString());
            // With weight 0.5 right of centre over denominator 0.5, each output takes its right
            // neighbour, so the dot at x = 2 appears at x = 1.
            ImageForm result = dlg.ImageForm.Convolve(dlg.Kernel, false, true);
            Assert.Equal("dot_conv.png", result.DocName);
            Assert.Equal("..... .#... .....", Picture(result.Image));
        }

        [Fact]
        public void EqualizeHistogramSpreadsTheLevels()
        {
            // Levels 100, 100, 150, 150; equalizing moves the two levels to the ends of the range.
            ImageForm src = Place(Image(4, 1, 100, 150, new Rectangle(2, 0, 2, 1)), "two.png");
            ImageForm result = src.EqualizeHistogram(false, true);
            Assert.Equal("two_eqh.png", result.DocName);
            Assert.Equal("0,0,255,255", Levels(result.Image, 0));
        }

        [Fact]
        public void HistogramDialogDrawsTheCurvesTheImageHas()
        {
            // A 4x1 black image with one white pixel at x = 3.
            ImageForm src = Place(Image(4, 1, new Rectangle(3, 0, 1, 1)), "gray.png");
            src.CalcHistogram();
            HistogramDlg dlg = Show(new HistogramDlg(src.ImageHistogram, src.DocPath, src.IsGray));
            // The colour curves are disabled because IsGray is passed for a gray source.
            Assert.False(Find<CheckBox>(dlg, "chkRed").Enabled);
            Assert.Equal("Min: 0  Max: 3", Find<Label>(dlg, "lblMinMax").Text);
            PictureBox pict = Find<PictureBox>(dlg, "pictHistogram");
            // Counts pixels darker than 0.9 brightness as drawn curve pixels.
            Func<int> dark = () => { Bitmap b = (Bitmap)pict.Image; int n = 0;
                for (int x = 0; x < b.Width; x++) for (int y = 0; y < b.Height; y++) if (b.GetPixel(x, y).GetBrightness() < 0.9) n++;
                return n; };
            int drawn = dark();
            Find<CheckBox>(dlg, "chkGray").Checked = false;
            // Unchecking gray must remove pixels, so the gray curve had been drawn.
            Assert.True(drawn > dark());
        }

        /// <summary>
        /// Each case sets the operation controls, checks the MOL text they produce, runs it on
        /// Shapes() and checks that a new dialog of the same mode starts with that MOL. A size of 0
        /// keeps the control's own size, used when a user element is given instead.
        /// </summary>
        [Theory]
        [InlineData(MorphoDlg.Mode.Elementary, false, "d", "s", 1, false, null, "d s 1",
            "###########. ###########. ###########. ###########. ###########. ###########. ###########. ........###. ........###.")]
        [InlineData(MorphoDlg.Mode.Elementary, false, "e", "ud", 0, false, "3,1,2,1,111", "e ud (3,1,2,1,111)",
            "............ ..####...... ..####...... ..####...... ..####...... ..####...... ............ ............ ............")]
        [InlineData(MorphoDlg.Mode.Filters, false, "o", "c", 2, true, null, "o rec c 2",
            "............ .######..... .######..... .######..... .######..... .######..... ............ ............ ............")]
        [InlineData(MorphoDlg.Mode.HighPass, false, "bth", "s", 1, false, null, "bth s 1",
            "............ .........#.. .........#.. .........#.. .........#.. .........#.. .........#.. .........#.. ............")]
        [InlineData(MorphoDlg.Mode.Elementary, true, "mse", "lc", 1, false, null, "mse lc 1",
            "............ ..####...... .######..#.. .######..#.. .######..#.. ..####...#.. .........#.. ............ ............")]
        public void MorphologyDialogGivesTheMolAndRemembersIt(MorphoDlg.Mode mode, bool multi, string op, string el, int size,
            bool rec, string ud, string mol, string picture)
        {
            Place(Shapes(), "shapes.png");
            MorphoDlg dlg = Show(new MorphoDlg(mode));
            MorphoOperation ctrl = Find<MorphoOperation>(dlg, "ctrlOperation");
            ctrl.MultiStrel = multi;
            ctrl.Operation = OpType.Parse(op);
            ctrl.Element = StrelType.Parse(el);
            if (size > 0) ctrl.ElSize = size;
            ctrl.ByReconstruction = rec;
            if (ud != null) ctrl.Strel = Strel.Parse(ud);
            // The MOL names the operation, element and size, with rec inserted for reconstruction,
            // e.g. "o rec c 2".
            Assert.Equal(mol, dlg.Mol);
            ImageForm result = dlg.InputImage.PerformMorphology(dlg.Mol, false, true);
            Assert.Equal(picture, Picture(result.Image));
            // Closed with OK, as after the user accepts, so the next dialog can show this MOL.
            dlg.DialogResult = DialogResult.OK;
            dlg.Close();
            Assert.Equal(mol, Show(new MorphoDlg(mode)).Mol);
        }

        [Fact]
        public void HistoryRunsAnEarlierMolAgain()
        {
            BlueNoteSettings s = new BlueNoteSettings();
            // Added oldest first; the dialog opens on the newest, "wth s 1", and index 1 holds the
            // earlier one.
            s.MorphoHistoryDlg_AddItem("o rec c 2");
            s.MorphoHistoryDlg_AddItem("wth s 1");
            s.Save();
            Place(Shapes(), "shapes.png");
            MorphoHistoryDlg dlg = Show(new MorphoHistoryDlg());
            ComboBox history = Find<ComboBox>(dlg, "cbHistory");
            Assert.Equal("wth s 1", dlg.Mol);
            history.SelectedIndex = 1;
            ImageForm result = dlg.InputImage.PerformMorphology(dlg.Mol, false, true);
            // The MOL appears in brackets in the name with its spaces turned to underscores.
            Assert.Equal("shapes_morph[o_rec_c_2].png", result.DocName);
            Assert.Equal(".######.....", Picture(result.Image).Split(' ')[1]);
            // A MOL that does not parse gives no result; the menu handler then says so.
            history.Text = "zzz";
            Assert.Null(dlg.InputImage.PerformMorphology(dlg.Mol, false, true));
        }

        [Fact]
        public void ElementEditorTogglesEveryClickedCellAndTakesNoTyping()
        {
            // A single-element editor on a 3x3 element whose only set cell is the centre.
            MorphoStrelEditDlg ed = Show(new MorphoStrelEditDlg(false) { Strel = Strel.Parse("3,3,2,2,000,010,000") });
            DataGridView grid = Find<DataGridView>(ed, "gridStrel");
            Rectangle cell = grid.GetCellDisplayRectangle(0, 0, false);
            // The click lands in the middle of the top-left cell.
            var click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            // The first cell is the current one; each click toggles it.
            foreach (string value in new[] { "1", "0" })
            {
                // The mouse-down is passed to the grid directly; each one toggles the cell between
                // 1 and 0 without starting an edit.
                App.Call(grid, "OnMouseDown", click);
                Assert.False(grid.IsCurrentCellInEditMode);
                Assert.Equal(value, grid[0, 0].Value.ToString());
            }
            // BeginEdit is refused, so cells cannot be typed into.
            Assert.False(grid.BeginEdit(true));
        }

        [Fact]
        public void HitAndMissRunsAnEditedCollectionToTheEnd()
        {
            // The element: a light pixel with a dark one on its left and a light one on its right.
            MorphoStrelEditDlg ed = Show(new MorphoStrelEditDlg(true) { Strel = Strel.Parse("3,3,2,2,000,0h0,000") });
            DataGridView grid = Find<DataGridView>(ed, "gridStrel");
            grid.CurrentCell = grid[0, 1];
            // The left neighbour becomes a miss cell and the right one a hit, giving the row "mhh"
            // seen below.
            Find<Button>(ed, "cmdMiss").PerformClick();
            grid.CurrentCell = grid[2, 1];
            Find<Button>(ed, "cmdHit").PerformClick();
            Assert.True(ed.IsModified);
            // The collection editor cleans the name and keeps its elements; without elements it
            // cannot be accepted.
            Assert.False(Find<Button>(Show(new MorphoHitAndMissEditDlg()), "cmdOK").Enabled);
            MorphoHitAndMissEditDlg hd = Show(new MorphoHitAndMissEditDlg { StrelColl = StrelColl.Parse("x#Thinning#" + ed.Strel.ToString(true)) });
            // '#' and '@' separate parts of the stored text, so the name is saved with '#' as a
            // space and '@' dropped: "Left ends".
            Find<TextBox>(hd, "txtName").Text = "Left#ends@";
            Find<ComboBox>(hd, "cbType").Text = "Hit-and-Miss";
            hd.DialogResult = DialogResult.OK;
            hd.Close();
            Assert.Equal("Left ends#Hit-and-Miss#3,3,2,2,000,mhh,000", hd.StrelColl.ToString(true));

            // An L: a two pixel wide upright at x = 2 to 3, y = 2 to 6, and a foot at y = 5 to 6
            // reaching x = 6.
            BnImage l = Image(9, 9, new Rectangle(2, 2, 2, 5), new Rectangle(2, 5, 5, 2));
            MorphoHitAndMissDlg dlg = Show(new MorphoHitAndMissDlg(l, "l.png"));
            EditableList list = Find<EditableList>(dlg, "ctrlHamSeries");
            // The default "Convex hull" fills the bend of the L and grows nowhere else.
            list.SelectedIndex = 2;
            Find<Button>(dlg, "cmdRun").PerformClick();
            // Named from the image name and the collection name in lower case with underscores.
            Assert.Equal("l_convex_hull.png", Last.DocName);
            Assert.Equal("......... ......... ..##..... ..###.... ..####... ..#####.. ..#####.. ......... .........", Picture(Last.Image));
            // Appended after the four existing entries, so it is selected as index 4.
            list.Items.Add(hd.StrelColl);
            list.SelectedIndex = 4;
            Find<Button>(dlg, "cmdRun").PerformClick();
            Assert.Equal("l_left_ends.png", Last.DocName);
            // Only the column x = 2 has a dark pixel on its left and light pixels on itself and
            // its right, so only it remains.
            Assert.Equal("......... ......... ..#...... ..#...... ..#...... ..#...... ..#...... ......... .........", Picture(Last.Image));
            // The single-element collection finished in one step.
            Assert.Equal("1/1", Find<TextBox>(dlg, "txtStep").Text);
            dlg.Close();
            // Closing the dialog stores the collections, joined by '@', with the new one at the
            // end.
            Assert.EndsWith("@Left ends#Hit-and-Miss#3,3,2,2,000,mhh,000", new BlueNoteSettings().HitAndMissDlg_StrelColls);
        }

        [Fact]
        public void GeodeticTransformationRebuildsTheMarkedShape()
        {
            // The mask is Shapes(); the marker is one white pixel at (2, 2) inside its block.
            ImageForm mask = Place(Shapes(), "mask.png");
            ImageForm marker = Place(Image(12, 9, new Rectangle(2, 2, 1, 1)), "marker.png");
            MorphoGeoTransformDlg dlg = Show(new MorphoGeoTransformDlg());
            List<ImageForm> docs = _frame.GetImageDocList();
            // Both pickers are indexed like the frame's document list.
            Find<ImageName>(dlg, "ctrlMarker").SelectedIndex = docs.IndexOf(marker);
            Find<ImageName>(dlg, "ctrlMask").SelectedIndex = docs.IndexOf(mask);
            Find<ComboBox>(dlg, "cbOperation").SelectedIndex = 1;
            StopCondition stop = Find<StopCondition>(dlg, "ctrlStopCondition");
            stop.TillNoEffectValue = false;
            // With one iteration the dot grows only into the 3x3 square around it, rows 1 to 3 and
            // columns 1 to 3.
            stop.MaxIterationValue = 1;
            Find<Button>(dlg, "cmdRun").PerformClick();
            Assert.Equal("marker_rcnstr.png", Last.DocName);
            Assert.Equal("............ .###........ .###........ .###........ ............", string.Join(" ", Picture(Last.Image).Split(' ').Take(5)));
            stop.TillNoEffectValue = true;
            Find<Button>(dlg, "cmdRun").PerformClick();
            // Run to no effect, the marker refills the whole block, but the vertical line it never
            // touches stays dark.
            Assert.Equal("............ .######..... .######..... .######..... .######..... .######..... ............ ............ ............", Picture(Last.Image));
            Assert.Equal("5", Find<TextBox>(dlg, "txtIteration").Text);
        }

        [Fact]
        public void GranulometryPlacesStepsAndGrayMaps()
        {
            // A 6x5 block and a separate 3x3 square at (8, 5).
            BnImage src = Image(12, 9, new Rectangle(1, 1, 6, 5), new Rectangle(8, 5, 3, 3));
            MorphoGranulometryDlg dlg = Show(new MorphoGranulometryDlg(src, "g.png"));
            MorphoOperation op = Find<MorphoOperation>(dlg, "ctrlOperation");
            op.MultiStrel = false;
            op.Operation = OpType.Opening;
            op.Element = StrelType.Square;
            op.ElSize = 3;
            Find<RadioButton>(dlg, "rdImageSteps").Checked = true;
            Find<CheckBox>(dlg, "chkGenNames").Checked = true;
            Find<TextBox>(dlg, "txtNamePrefix").Text = "G_";
            Find<Button>(dlg, "cmdRun").PerformClick();
            List<ImageForm> docs = _frame.GetImageDocList();
            // The source was given to the dialog directly, so the frame holds only the three step
            // images, named from the prefix.
            Assert.Equal(new[] { "G_1.png", "G_2.png", "G_3.png" }, docs.Select(f => f.DocName));
            // After the first opening both shapes survive; by the second only the block does, and
            // the third leaves nothing.
            Assert.Equal(".######..... .######..... .######..... .######..... .######.###. ........###. ........###.", string.Join(" ", Picture(docs[0].Image).Split(' ').Skip(1).Take(7)));
            Assert.Equal(Picture(Image(12, 9, new Rectangle(1, 1, 6, 5))), Picture(docs[1].Image));
            Assert.Equal(Picture(Image(12, 9)), Picture(docs[2].Image));
            string path = Path.Combine(Path.GetTempPath(), "G_2.png");
            // Saving a generated document and reading it back must give the same picture.
            docs[1].SaveAs(path);
            Assert.Equal(Picture(docs[1].Image), Picture(new BnImage(path)));
            File.Delete(path);
            Find<RadioButton>(dlg, "rdImageGran").Checked = true;
            Find<CheckBox>(dlg, "chkGenNames").Checked = false;
            Find<Button>(dlg, "cmdRun").PerformClick();
            // The granulometry run adds three more documents to the three steps.
            Assert.Equal(6, _frame.GetImageDocList().Count);
            Assert.StartsWith("g_gran", Last.DocName);
            Assert.Equal("3", Find<TextBox>(dlg, "txtIteration").Text);
        }

        [Fact]
        public void AChartPanelGivenItsChartBeforeItIsShownDrawsItAtLoad()
        {
            ChartPanel panel = new ChartPanel();
            // The chart is given before the panel is on a form, so drawing it must wait until the
            // panel loads.
            panel.Init("c", "f", new SequenceChart());
            Show(new Form()).Controls.Add(panel);
            Application.DoEvents();
            // A white top-left pixel shows the chart picture was drawn once the panel was shown.
            Assert.Equal(Color.White.ToArgb(), ((Bitmap)Find<PictureBox>(panel, "pictFunction").Image).GetPixel(0, 0).ToArgb());
        }
    }
}
