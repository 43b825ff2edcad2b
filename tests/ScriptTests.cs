/*
 * Drives the real main frame through the Script menu, the image script functions and the script
 * window. One background STA thread owns every window. Tests queue actions on a static queue, and
 * Gui waits for each action and rethrows its exception. Answering closes modal boxes from a timer
 * on that same thread. A generated 6x4 bitmap of colour bg with one mark pixel gives each function
 * a known pixel to trace. The collection turns off parallel runs, and Dispose closes all child
 * windows after each test.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Mitenix;
using Mitenix.Variables;
using Xunit;

namespace BlueNote.Tests
{
    /// <summary>
    /// Tests in this collection run one after another, so each sees the frame's child windows
    /// changed only by its own work.
    /// </summary>
    [CollectionDefinition("Script windows", DisableParallelization = true)]
    public class ScriptWindowsCollection { }

    /// <summary>
    /// The Script menu and every script function, in a main frame whose windows all live on one
    /// thread; each test hands its work to that thread and waits for it.
    /// </summary>
    [Collection("Script windows")]
    public class ScriptTests : IDisposable
    {
        /// <summary>
        /// The queue is never completed, so Take on the window thread blocks until a test adds
        /// work.
        /// </summary>
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        /// <summary>
        /// Static fields initialize in text order. work must stay above this line so StartFrame
        /// finds it set, and the frame is shown before any test runs.
        /// </summary>
        static readonly MainFrame frame = StartFrame();
        static readonly Color bg = Color.FromArgb(10, 20, 30), mark = Color.FromArgb(200, 100, 50);
        /// <summary>
        /// MakeImages reads bg and mark, which are declared above it and so are already set.
        /// </summary>
        static readonly string dir = MakeImages();

        /// <summary>
        /// Starts the window thread and blocks until the frame is shown, then returns that frame to
        /// the static initializer.
        /// </summary>
        static MainFrame StartFrame()
        {
            // The thread must not touch this class's statics, which are still being set up.
            BlockingCollection<Action> queue = work;
            MainFrame f = null;
            var ready = new ManualResetEventSlim();
            var t = new Thread(() =>
            {
                MitenixDef.Definition.RegisterFunctions();
                f = new MainFrame();
                f.Show();
                // Set only after Show, so ready.Wait returns a frame that is already visible.
                ready.Set();
                // Pumps only for a test's work: Mono's X11 driver crashes when two threads pump
                // at once, and the other test classes' windows live on other threads.
                for (;;)
                {
                    // Runs one queued action, then handles pending window messages before blocking
                    // on the next Take.
                    queue.Take()();
                    Application.DoEvents();
                }
            });
            // As a background thread, the endless loop does not keep the test process alive.
            t.IsBackground = true;
            // A single-threaded apartment is what Windows Forms expects of a thread that owns
            // windows and dialogs.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            ready.Wait();
            return f;
        }

        /// <summary>
        /// A 6x4 24-bit bitmap file of colour bg with one pixel of colour mark at (1, 0).
        /// </summary>
        static string MakeImages()
        {
            // Deleting any existing folder first means the files the tests read and write start
            // from nothing.
            string d = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "script-files");
            if (Directory.Exists(d)) Directory.Delete(d, true);
            Directory.CreateDirectory(d);
            // BMP rows are padded to a multiple of 4 bytes: 6*3 = 18 bytes, and (18+3)&~3 gives a
            // stride of 20.
            const int w = 6, h = 4, stride = (w * 3 + 3) & ~3;
            using (var bw = new BinaryWriter(File.Create(Path.Combine(d, "a.bmp"))))
            {
                // File header: "BM", total size 54 + 20*4 = 134, a reserved zero, and pixel data
                // at offset 54 (a 14-byte file header plus a 40-byte info header).
                bw.Write((byte)'B'); bw.Write((byte)'M'); bw.Write(54 + stride * h); bw.Write(0); bw.Write(54);
                // Info header: its own size of 40, the width, a positive height, one plane and 24
                // bits per pixel.
                bw.Write(40); bw.Write(w); bw.Write(h); bw.Write((short)1); bw.Write((short)24);
                // No compression and an image size of 80; the remaining fields are the two
                // resolutions and the two palette counts.
                bw.Write(0); bw.Write(stride * h); bw.Write(2835); bw.Write(2835); bw.Write(0); bw.Write(0);
                // A positive height stores rows bottom to top, so y counts down and mark lands on
                // the top row.
                for (int y = h - 1; y >= 0; y--)
                {
                    for (int x = 0; x < w; x++)
                    {
                        Color c = (x == 1 && y == 0) ? mark : bg;
                        // 24-bit BMP stores each pixel in blue, green, red order.
                        bw.Write(c.B); bw.Write(c.G); bw.Write(c.R);
                    }
                    // Two zero bytes pad each row from 18 to 20 bytes.
                    bw.Write(new byte[stride - w * 3]);
                }
            }
            return d;
        }

        /// <summary>
        /// Runs f on the window thread and blocks the test until it finishes. ExceptionDispatchInfo
        /// rethrows any exception here with its original stack.
        /// </summary>
        static T Gui<T>(Func<T> f)
        {
            T r = default(T);
            Exception e = null;
            var done = new ManualResetEventSlim();
            // done is set even when f throws, so the wait ends on an error too.
            work.Add(() => { try { r = f(); } catch (Exception x) { e = x; } done.Set(); });
            // A window thread stuck for a minute, for example in a modal box nobody answers,
            // becomes a TimeoutException rather than a hung test run.
            if (!done.Wait(60000)) throw new TimeoutException("the window thread did not answer");
            if (e != null) ExceptionDispatchInfo.Capture(e).Throw();
            return r;
        }

        /// <summary>
        /// Wraps the action as a function returning 0 so it uses the same handoff.
        /// </summary>
        static void Gui(Action a) { Gui(() => { a(); return 0; }); }

        /// <summary>
        /// Runs a on the window thread and answers the first modal box it opens with answer;
        /// returns the type name of that box, or null if none was opened.
        /// </summary>
        static string Answering(DialogResult answer, Action a)
        {
            // Must run on the window thread, inside Gui, because the timer ticks only through that
            // thread's message loop.
            string seen = null;
            // While a box is modal, its own message loop delivers these ticks, which is how a
            // blocking call gets answered.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                // Setting DialogResult on a modal form closes it with that answer. Later boxes are
                // answered the same way but only the first one's name is kept.
                if (box != null) { seen = seen ?? box.GetType().Name; box.DialogResult = answer; }
            };
            timer.Start();
            // The timer is disposed even if a throws, so no later tick answers a box that belongs
            // to another call.
            try { a(); } finally { timer.Dispose(); }
            return seen;
        }

        /// <summary>
        /// Runs after each test and closes every MDI child on the window thread. Image windows get
        /// Discard set first, and any box a close opens is answered No, so the thread is never left
        /// waiting.
        /// </summary>
        public void Dispose()
        {
            Gui(() =>
            {
                foreach (Form f in frame.MdiChildren)
                {
                    ImageForm img = f as ImageForm;
                    if (img != null) img.Discard = true;
                    Answering(DialogResult.No, f.Close);
                }
            });
        }

        /// <summary>
        /// A script statement that opens the generated bitmap into a. Plain script strings keep
        /// backslashes as they are (MitenixTests shows "C:\dir"), so a Windows path needs no
        /// escaping.
        /// </summary>
        static string Open { get { return "a = image_open(\"" + Path.Combine(dir, "a.bmp") + "\");"; } }

        static Script RunScript(string text)
        {
            // Parsing and running both happen on the window thread because image functions open
            // windows in the frame.
            return Gui(() => { Script s = Script.Parse(text); s.Run(); return s; });
        }

        /// <summary>
        /// Single throws if no variable, or more than one, has that name.
        /// </summary>
        static VariableItem Var(Script s, string name) { return s.Variables.Single(v => v.DisplayName == name); }

        static ImageWrapper Img(Script s, string name)
        {
            // Reads the non-public Value field by reflection to reach the ImageWrapper behind a
            // script image variable.
            return (ImageWrapper)typeof(VariableItem).GetField("Value", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(Var(s, name));
        }

        /// <summary>
        /// Reads a non-public instance field, such as a form's controls. A wrong name leaves
        /// GetField with null, and reading it throws.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static ScriptForm Scripts(string text)
        {
            // A new file name on each call keeps tests from opening each other's scripts.
            string path = Path.Combine(dir, Guid.NewGuid().ToString("N") + ".mitenix");
            File.WriteAllText(path, text);
            // The cast throws InvalidCastException if the opened document is not a ScriptForm.
            return Gui(() => (ScriptForm)frame.OpenDocument(path));
        }

        static string Output(ScriptForm f) { return Gui(() => Field<TextBox>(f, "txtOutput").Text); }

        // *** Script functions ***

        [Theory]
        [InlineData("image_clone(a)", "a_clone.bmp, 6x4", 1, 0, 200, 100, 50)]
        [InlineData("image_fliph(a)", "a_flipH.bmp, 6x4", 4, 0, 200, 100, 50)]
        [InlineData("image_flipv(a)", "a_flipV.bmp, 6x4", 1, 3, 200, 100, 50)]
        [InlineData("image_rot90(a)", "a_rot90.bmp, 4x6", 3, 1, 200, 100, 50)]
        [InlineData("image_rot180(a)", "a_rot180.bmp, 6x4", 4, 3, 200, 100, 50)]
        [InlineData("image_rot270(a)", "a_rot270.bmp, 4x6", 0, 4, 200, 100, 50)]
        [InlineData("image_invert(a)", "a_inv.bmp, 6x4", 1, 0, 55, 155, 205)]
        [InlineData("image_splitr(a)", "a_red.bmp, 6x4", 1, 0, 200, 200, 200)]
        [InlineData("image_splitg(a)", "a_green.bmp, 6x4", 1, 0, 100, 100, 100)]
        [InlineData("image_splitb(a)", "a_blue.bmp, 6x4", 1, 0, 50, 50, 50)]
        [InlineData("image_mergergb(image_splitb(a), image_splitg(a), image_splitr(a))", "merged.bmp, 6x4", 1, 0, 50, 100, 200)]
        [InlineData("image_thresholding(image_makegray(a), 50)", "a_gray_thr50.bmp, 6x4", 1, 0, 255, 255, 255)]
        [InlineData("image_thresholding(image_makegray(a), 50)", "a_gray_thr50.bmp, 6x4", 0, 0, 0, 0, 0)]
        [InlineData("image_24b(image_splitg(a))", "a_green_24b.bmp, 6x4", 1, 0, 100, 100, 100)]
        [InlineData("image_equalizehistogram(image_splitr(a))", "a_red_eqh.bmp, 6x4", 1, 0, 255, 255, 255)]
        [InlineData("image_arithmetic(\"add\", a, a)", "a_calc_add.bmp, 6x4", 1, 0, 255, 200, 100)]
        [InlineData("image_arithmetic(\"sub\", a, 10, 20, 30)", "a_calc_sub.bmp, 6x4", 1, 0, 190, 80, 20)]
        [InlineData("image_arithmetic(\"sub\", a, 10)", "a_calc_sub.bmp, 6x4", 0, 0, 0, 10, 20)]
        [InlineData("image_arithmetic(\"sub\", 255, 200, 100, a)", "a_calc_sub.bmp, 6x4", 1, 0, 55, 100, 50)]
        [InlineData("image_arithmetic(\"sub\", 30, a)", "a_calc_sub.bmp, 6x4", 0, 0, 20, 10, 0)]
        [InlineData("image_arithmetic(\"mul\", a, 1.0, 0.5, 0.2)", "a_calc_mul.bmp, 6x4", 1, 0, 200, 50, 10)]
        [InlineData("image_arithmetic(\"div\", a, 0.5)", "a_calc_div.bmp, 6x4", 1, 0, 255, 200, 100)]
        [InlineData("image_arithmetic(\"div\", 0.02, 0.04, 0.06, a)", "a_calc_div.bmp, 6x4", 0, 0, 130, 130, 130)]
        [InlineData("image_arithmetic(\"mul\", 0.5, a)", "a_calc_mul.bmp, 6x4", 0, 0, 5, 10, 15)]
        public void ImageFunctionsOpenTheirResultInANewWindow(string call, string shown, int x, int y, int r, int g, int b)
        {
            // The child window count is taken before the run so the windows the script opens can
            // be counted.
            int before = Gui(() => frame.MdiChildren.Length);
            Script s = RunScript("image a, r; " + Open + " r = " + call + ";");
            Assert.Equal(shown, Var(s, "r").DisplayValue);
            // At least two, for a and the result. Nested calls, such as the split and merge cases,
            // open windows for their inner results as well.
            Assert.True(Gui(() => frame.MdiChildren.Length) >= before + 2);
            // x and y give where mark lands. rot90 moves (1, 0) of the 6x4 image to (3, 1) of the
            // 4x6 result, and invert turns 200,100,50 into 55,155,205.
            Assert.Equal(Color.FromArgb(r, g, b).ToArgb(), Gui(() => Img(s, "r").Image.GetPixel(x, y).ToArgb()));
        }

        [Theory]
        [InlineData("image_mean(a)", "a_mean2.bmp")]
        [InlineData("image_mean(a, 3)", "a_mean3.bmp")]
        [InlineData("image_sharpen(a)", "a_shrp2.bmp")]
        [InlineData("image_sharpen(a, 1)", "a_shrp1.bmp")]
        [InlineData("image_gaussian(a)", "a_gauss2.bmp")]
        [InlineData("image_gaussian(a, 4)", "a_gauss4.bmp")]
        [InlineData("image_laplace(a)", "a_lpc2.bmp")]
        [InlineData("image_laplace(a, 1)", "a_lpc1.bmp")]
        [InlineData("image_median(a)", "a_med2.bmp")]
        [InlineData("image_median(a, 1)", "a_med1.bmp")]
        [InlineData("image_sobel(a)", "a_sobel.bmp")]
        [InlineData("image_convolution(a, \"3,3,2,2, 0,0,0, 0,1,0, 0,0,0, 1,0\")", "a_conv.bmp")]
        [InlineData("image_morpho(image_makegray(a), \"e s 1\")", "a_gray_morph[e_s_1].bmp")]
        public void FiltersRunWithTheGivenOrDefaultSize(string call, string name)
        {
            Script s = RunScript("image a, r; " + Open + " r = " + call + ";");
            // Only the name and size are checked. With no size given, the name carries 2, as in
            // a_mean2.
            Assert.Equal(name + ", 6x4", Var(s, "r").DisplayValue);
        }

        [Fact]
        public void IdentityConvolutionAndErosionChangeThePixelsAsExpected()
        {
            // The identity kernel keeps the mark pixel. Erosion by a radius-1 square takes the
            // darker neighbours, and every channel of mark is above bg's, so (1, 0) becomes bg.
            Script s = RunScript("image a, c, e; " + Open +
                " c = image_convolution(a, \"3,3,2,2,0,0,0,0,1,0,0,0,0,1,0\"); e = image_morpho(a, \"e s 1\");");
            Assert.Equal(mark.ToArgb(), Gui(() => Img(s, "c").Image.GetPixel(1, 0).ToArgb()));
            Assert.Equal(bg.ToArgb(), Gui(() => Img(s, "e").Image.GetPixel(1, 0).ToArgb()));
        }

        [Theory]
        [InlineData("", 260, 154, 191, 191, 191)]
        [InlineData(", \"r\"", 260, 154, 255, 0, 0)]
        [InlineData(", 300, 120", 300, 120, 191, 191, 191)]
        [InlineData(", 5, 120, \"b\"", 260, 154, 0, 0, 255)]
        public void HistogramIsDrawnInANewWindowOfItsSize(string args, int w, int h, int r, int g, int b)
        {
            // The optional arguments add a channel letter, a size, or both. With none, the drawing
            // is 260x154.
            Script s = RunScript("image a, h; " + Open + " h = image_histogram(a" + args + ");");
            Assert.Equal(string.Format("a_hist.png, {0}x{1}", w, h), Var(s, "h").DisplayValue);
            // The colour is searched among the distinct colours of the whole drawing, so only its
            // presence is checked, not its position.
            Assert.Contains(Color.FromArgb(r, g, b).ToArgb(), Gui(() =>
            {
                using (Bitmap bmp = Img(s, "h").Image.ToBitmap())
                    return Enumerable.Range(0, w * h).Select(i => bmp.GetPixel(i % w, i / w).ToArgb()).Distinct().ToArray();
            }));
        }

        [Theory]
        [InlineData("h.csv")]
        [InlineData("")]
        public void HistogramTextIsWrittenForAnImageJustOpened(string name)
        {
            // With an empty name, the function writes the file beside the image as
            // a.bmp.histogram.csv.
            string path = name == "" ? Path.Combine(dir, "a.bmp.histogram.csv") : Path.Combine(dir, name);
            RunScript("image a; " + Open + " image_histsavetxt(a, \"" + (name == "" ? "" : path) + "\");");
            string[] lines = File.ReadAllLines(path);
            Assert.Equal("Index,Gray,Red,Green,Blue", lines[0]);
            // lines[11] is index 10 after the header row. That is bg's red value, held by 23 of
            // the 24 pixels; mark is the other.
            Assert.StartsWith("10,0,23,", lines[11]);
            File.Delete(path);
        }

        [Theory]
        [InlineData("b.png", "b96b3caf-0728-11d3-9d7b-0000f81ef32e")]
        [InlineData("b.bmp", "b96b3cab-0728-11d3-9d7b-0000f81ef32e")]
        public void SaveWritesTheFormatOfTheExtension(string name, string format)
        {
            string path = Path.Combine(dir, name);
            // The flipped result is saved, so mark moves from column 1 to column 4 in the file
            // read back.
            Script s = RunScript("image a, r; " + Open + " r = image_fliph(a); image_save(r, \"" + path + "\");");
            using (var bmp = new Bitmap(path))
            {
                // The reloaded bitmap's RawFormat.Guid shows which encoding was written for the
                // given extension.
                Assert.Equal(new Guid(format), bmp.RawFormat.Guid);
                Assert.Equal(mark.ToArgb(), bmp.GetPixel(4, 0).ToArgb());
            }
            Assert.Equal(name + ", 6x4", Var(s, "r").DisplayValue);
            // After saving, the result shows the new file name and is no longer modified.
            Assert.False(Gui(() => Img(s, "r").IsModified));
        }

        [Fact]
        public void CloseAsksOnlyForAChangedPictureAndCloseNoaskNever()
        {
            int before = Gui(() => frame.MdiChildren.Length);
            // Parsed only. The five steps cover the begin, the declaration, the open and the two
            // flips, which leaves the three closes.
            Script s = Gui(() => Script.Parse("image a, r, n; " + Open +
                " r = image_fliph(a); n = image_flipv(a); image_close(a); image_close(r); image_close_noask(n);"));
            Gui(() => { for (int i = 0; i < 5; i++) s.Step(); });
            // a's window still carries the opened file's path.
            Assert.Equal(Path.Combine(dir, "a.bmp"), Gui(() => ((ImageForm)Img(s, "a").ViewForm).DocPath));
            Assert.Equal(before + 3, Gui(() => frame.MdiChildren.Length));
            // a is unchanged since it was opened, so closing it opens no box.
            Assert.Null(Gui(() => Answering(DialogResult.Cancel, () => s.Step())));
            // r was flipped and never saved, so closing it asks, and answering No lets it close.
            Assert.NotNull(Gui(() => Answering(DialogResult.No, () => s.Step())));
            // The noask variant closes n without a box even though n was changed.
            Assert.Null(Gui(() => Answering(DialogResult.Cancel, () => s.Step())));
            Assert.Equal(before, Gui(() => frame.MdiChildren.Length));
            // A closed image variable shows as <empty>.
            Assert.Equal("<empty>", Var(s, "a").DisplayValue);
        }

        [Fact]
        public void VersionShowsTheAboutBox()
        {
            // version() opens the about box modally. The timer answers it OK, and its type name is
            // returned.
            Assert.Equal("AboutDlg", Gui(() => Answering(DialogResult.OK, () => Script.Parse("version();").Run())));
        }

        [Theory]
        [InlineData("r = image_mean(a, 0);", "image_mean")]
        [InlineData("r = image_24b(a);", "image_24b")]
        [InlineData("r = image_morpho(a, \"nonsense\");", "image_morpho")]
        [InlineData("r = image_convolution(a, \"1,2\");", "image_convolution")]
        [InlineData("r = image_arithmetic(\"pow\", a, a);\nr = image_sobel(r);", "image_sobel")]
        public void AFailingFunctionStopsTheScriptAtItsLine(string lines, string function)
        {
            Script s = Gui(() => Script.Parse("image a, r;\n" + Open + "\n" + lines + "\nr = a;"));
            int line = lines.Split('\n').Length + 2;
            var e = Assert.ThrowsAny<Mitenix.Error.ScriptException>(() => Gui(() => s.Run()));
            Assert.Equal(line, e.LineNr);
            Assert.Contains("Function '" + function + "' failed", e.Message);
            // Character 5 is where the call begins, after "r = ".
            Assert.Contains("(line " + line + ", char 5)", e.Message);
            // The script stops at the failing line without finishing.
            Assert.False(Gui(() => s.Finished));
        }

        // *** The script window ***

        static int[] Marked(ScriptForm f)
        {
            // Row indexes of the selected cells in the script grid, one per row; selection is how
            // the window marks a line.
            return Field<DataGridView>(f, "gridScript").SelectedCells.Cast<DataGridViewCell>()
                .Select(c => c.RowIndex).Distinct().ToArray();
        }

        static bool Enabled(ScriptForm f, string button) { return Gui(() => Field<Button>(f, button).Enabled); }

        [Fact]
        public void NewScriptOpensAnEmptyScriptWindow()
        {
            ScriptForm f = Gui(() =>
            {
                Form[] before = frame.MdiChildren;
                // The handler is private, so it is invoked by reflection, and the one new child
                // window is found by comparing the child lists before and after.
                typeof(MainFrame).GetMethod("miScriptNew_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(frame, new object[] { null, EventArgs.Empty });
                return (ScriptForm)frame.MdiChildren.Except(before).Single();
            });
            // A new script is named Script followed by a number, with the .mitenix extension.
            Assert.Matches(@"^Script\d+\.mitenix$", Gui(() => f.Text));
            Assert.Equal("", Gui(() => Field<TextBox>(f, "txtScript").Text));
            Assert.False(Gui(() => f.IsModified));
        }

        [Theory]
        [InlineData("s.mitenix")]
        [InlineData("s.txt")]
        public void OpenScriptShowsItsText(string name)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, "image a;\r\n// two lines");
            // as gives null if the window opened is not a script window; both extensions should
            // open one.
            ScriptForm f = Gui(() => frame.OpenDocument(path) as ScriptForm);
            Assert.NotNull(f);
            Assert.Equal(name, Gui(() => f.Text));
            Assert.Equal("image a;\r\n// two lines", Gui(() => Field<TextBox>(f, "txtScript").Text));
        }

        [Fact]
        public void SaveWritesTheScriptAndReloadReadsItBack()
        {
            ScriptForm f = Scripts("image a;");
            TextBox txt = Gui(() => Field<TextBox>(f, "txtScript"));
            // Editing the text is what makes the window report itself modified.
            Gui(() => { txt.Text = "integer i;"; });
            Assert.True(Gui(() => f.IsModified && f.Save()));
            Assert.Equal("integer i;", File.ReadAllText(Gui(() => f.DocPath)));
            Assert.False(Gui(() => f.IsModified));
            Gui(() => { txt.Text = "double d;"; });
            // Reload asks before dropping the unsaved edit. OK accepts, and the saved text
            // returns.
            Assert.NotNull(Gui(() => Answering(DialogResult.OK, () => f.Reload())));
            Assert.Equal("integer i;", Gui(() => txt.Text));
            Assert.False(Gui(() => f.IsModified));
        }

        [Theory]
        [InlineData("a = image_open(\"x.png\") x;", "Syntax error! line 3, char 25...")]
        [InlineData("a = {;", "Unknown character '{'")]
        public void VerifyReportsAMistakeWithItsLineAndCharacter(string line, string report)
        {
            ScriptForm f = Scripts("// a mistake on line 3\r\nimage a;\r\n" + line + "\r\n");
            Gui(() => f.cmdVerify_Click(null, EventArgs.Empty));
            string output = Output(f);
            Assert.Contains(report, output);
            // The output box scrolls to its end.
            Assert.Equal(output.Length, Gui(() => Field<TextBox>(f, "txtOutput").SelectionStart));
        }

        [Fact]
        public void RunRunsTheWholeScriptAndListsTheVariables()
        {
            ScriptForm f = Scripts("image a, r;\r\nstring s;\r\ninteger i;\r\n" + Open +
                "\r\nr = image_rot90(a);\r\ns = \"done\";\r\ndelete a;\r\n");
            int before = Gui(() => frame.MdiChildren.Length);
            // Run executes every line, opening a and its rotated result: two windows.
            Gui(() => f.cmdRun_Click(null, EventArgs.Empty));
            Assert.Contains("Running...\r\nSuccess!", Output(f));
            Assert.Equal(before + 2, Gui(() => frame.MdiChildren.Length));
            // The variables grid lists name, type and value for each variable still declared. a is
            // gone after delete, and i, never assigned, has an empty value.
            Assert.Equal(new[] { "r image a_rot90.bmp, 4x6", "s string \"done\"", "i integer " }, Gui(() =>
                Field<DataGridView>(f, "gridVariables").Rows.Cast<DataGridViewRow>()
                    .Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray()));
            // After a finished run, Run is disabled and Restart is enabled.
            Assert.False(Enabled(f, "cmdRun"));
            Assert.True(Enabled(f, "cmdRestart"));
        }

        [Fact]
        public void AFailedRunMarksItsLineAndCanBeRestarted()
        {
            ScriptForm f = Scripts("image a, r;\r\n" + Open + "\r\nr = image_mean(a, 0);\r\n");
            Gui(() => f.cmdRun_Click(null, EventArgs.Empty));
            Assert.Contains("Function 'image_mean' failed", Output(f));
            // The failing line is marked when the user opens the running tab, hidden during Run.
            Gui(() => Field<TabControl>(f, "tabScript").SelectTab(Field<TabPage>(f, "pageRun")));
            // Row 2 holds the third line, the failing image_mean call.
            Assert.Equal(new[] { 2 }, Gui(() => Marked(f)));
            Assert.True(Enabled(f, "cmdRestart"));
        }

        [Fact]
        public void StepMarksTheLineToRunNext()
        {
            ScriptForm f = Scripts("image a, r;\r\n" + Open + "\r\nr = image_fliph(a);\r\n");
            Gui(() => f.cmdStep_Click(null, EventArgs.Empty));
            // The first step only begins the script and marks row 0 as the line to run next.
            Assert.Equal(new[] { 0 }, Gui(() => Marked(f)));
            // Two more steps run the declaration and the open, which leaves the flip on row 2
            // next.
            Gui(() => { f.cmdStep_Click(null, EventArgs.Empty); f.cmdStep_Click(null, EventArgs.Empty); });
            Assert.Equal(new[] { 2 }, Gui(() => Marked(f)));
            Assert.Contains("Next Step at line 2", Output(f));
            // The line texts are drawn: the first row, no longer marked, has dark letters.
            Assert.True(Gui(() =>
            {
                DataGridView grid = Field<DataGridView>(f, "gridScript");
                // Column 1 of row 0 holds the line's text. The check looks there for any pixel
                // darker than brightness 0.4, which letter strokes give.
                Rectangle cell = grid.GetCellDisplayRectangle(1, 0, false);
                using (var bmp = new Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(bmp, new Rectangle(0, 0, grid.Width, grid.Height));
                    return Enumerable.Range(cell.Left, cell.Width).Any(x => Enumerable.Range(cell.Top, cell.Height)
                        .Any(y => bmp.GetPixel(x, y).GetBrightness() < 0.4f));
                }
            }), "the script lines are not drawn");
        }

        [Fact]
        public void RestartRunsTheScriptAgainFromItsStart()
        {
            ScriptForm f = Scripts("image a, r;\r\n" + Open + "\r\nr = image_fliph(a);\r\n");
            Gui(() => f.cmdRun_Click(null, EventArgs.Empty));
            int once = Gui(() => frame.MdiChildren.Length);
            // Restart turns the button states around: Run becomes enabled and Restart disabled.
            Gui(() => f.cmdRestart_Click(null, EventArgs.Empty));
            Assert.True(Enabled(f, "cmdRun"));
            Assert.False(Enabled(f, "cmdRestart"));
            Gui(() => f.cmdRun_Click(null, EventArgs.Empty));
            // The second run opens two more windows while the first run's windows stay open.
            Assert.Equal(once + 2, Gui(() => frame.MdiChildren.Length));
            // The output keeps the earlier text, so the restart note is followed by the new run's
            // header and its result.
            Assert.EndsWith("Restarted\r\n\r\n--- Running a script ---\r\nRunning...\r\nSuccess!\r\n", Output(f));
        }
    }
}
