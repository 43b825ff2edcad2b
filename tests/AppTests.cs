/*
 * Drives the real main window of the image program from xunit. One background thread runs every
 * queued test body in turn, so all windows are created and pumped there. Run blocks the test until
 * its body ends and rethrows any failure. Each App snapshots the settings, writes two test images,
 * starts a timer that answers or cancels modal boxes, and opens the main window; Dispose reverses
 * all of this. Tests reach private menu items, handlers and dialog controls by reflection. A test
 * that opens a box must call Answer before the trigger, because the timer consumes that answer
 * inside the box's modal loop.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using BlueNote.Dialogs;
using BnFilter;
using Xunit;

namespace BlueNote.Tests
{
    /// <summary>
    /// A new main window on the one UI thread, a colour image (quadrants red, green, blue, white;
    /// pixel (0,0) 10,20,30) and an 8 bit gray one (left half 50, right 200). Settings are put back.
    /// </summary>
    sealed class App : IDisposable
    {
        /// <summary>
        /// Work queue for the single UI thread. Only this thread runs test bodies, one after
        /// another, so the bodies never overlap.
        /// </summary>
        static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();

        static App()
        {
            // The thread runs queued actions and has no message loop of its own. Messages are
            // pumped only by ShowDialog and the Application.DoEvents calls. As a background
            // thread, it does not keep the test process alive.
            new Thread(() => { foreach (Action a in Queue.GetConsumingEnumerable()) a(); }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Queues the body and blocks the calling test thread until it has finished. An exception
        /// from the body or from Dispose is captured and rethrown here with its original stack
        /// trace.
        /// </summary>
        public static void Run(Action<App> body)
        {
            ExceptionDispatchInfo error = null;
            var done = new ManualResetEventSlim();
            Queue.Add(() =>
            {
                // The using runs Dispose even when the body throws. If both throw, the exception
                // from Dispose replaces the body's.
                try { using (var app = new App()) body(app); }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                // Reached on success and on failure alike, so the waiting test thread always
                // wakes.
                done.Set();
            });
            // A body stuck in a modal loop would block the queue. After 60000 ms the waiting test
            // fails with a timeout instead of hanging, although the UI thread itself stays stuck.
            if (!done.Wait(60000)) throw new TimeoutException("the window thread did not answer");
            if (error != null) error.Throw();
        }

        /// <summary>
        /// Not readonly: the restart test closes the first window and puts a new MainFrame here,
        /// which Dispose then cleans up.
        /// </summary>
        public MainFrame Frame;
        /// <summary>
        /// A fresh directory per instance, so files of an earlier test never collide. Dispose
        /// deletes it with everything in it.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "bluenote-app-" + Guid.NewGuid());
        public string ColorPath { get { return Path.Combine(Dir, "color.png"); } }
        public string GrayPath { get { return Path.Combine(Dir, "gray.png"); } }
        /// <summary>
        /// Every setting's starting value is copied into _values. Dispose writes them back, so
        /// whatever a test changes or saves is undone before the next test.
        /// </summary>
        readonly BlueNoteSettings _kept = new BlueNoteSettings();
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread inside whatever message loop runs,
        /// including a modal dialog's. That lets it see and answer boxes while the body is blocked
        /// in ShowDialog.
        /// </summary>
        readonly System.Windows.Forms.Timer _watch = new System.Windows.Forms.Timer { Interval = 50 };
        readonly List<string> _unexpected = new List<string>();
        /// <summary>
        /// Answer for the next modal box. The timer consumes it once.
        /// </summary>
        Action<Form> _answer;

        App()
        {
            // Snapshot of the settings before the window can change any of them.
            foreach (SettingsProperty p in _kept.Properties) _values[p.Name] = _kept[p.Name];
            Directory.CreateDirectory(Dir);
            Color[] quadrants = { Color.Red, Color.Lime, Color.Blue, Color.White };
            // A 64x48 24 bit image cut at x 32 and y 24. The quadrant index is
            // (x<32?0:1)+(y<24?0:2): (40,30) gives 1+2=3, white, and (63,0) gives 1, Lime
            // 0x00FF00.
            using (var color = new Bitmap(64, 48, PixelFormat.Format24bppRgb))
            {
                for (int y = 0; y < 48; y++)
                    for (int x = 0; x < 64; x++)
                        color.SetPixel(x, y, quadrants[(x < 32 ? 0 : 1) + (y < 24 ? 0 : 2)]);
                // Overwritten after the loop so one pixel is unlike its quadrant. Flips and
                // rotations then show where the corner went.
                color.SetPixel(0, 0, Color.FromArgb(10, 20, 30));
                color.Save(ColorPath, ImageFormat.Png);
            }
            // A gray png (colour type 0), which libgdiplus decodes as 32 bit.
            File.WriteAllBytes(GrayPath, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAEAAAAAwCAAAAACEICPDAAAAKUlE"
                + "QVR42u3MQREAAAgDoGWyfwBjGWF/DwKQKbaIQCAQCAQCgUAg+BocgJLcTJvqK/4AAAAASUVORK5CYII="));
            // A box nobody answers is closed and fails the test, so no test waits on it.
            _watch.Tick += (s, e) =>
            {
                // Any open modal form other than the main window counts as the box. If there are
                // several, the first in OpenForms is taken.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f != Frame);
                if (box == null) return;
                Action<Form> answer = _answer;
                // Cleared before use, so one answer serves a single box. A value that is still set
                // afterwards tells Answer that no box appeared.
                _answer = null;
                if (answer != null) { answer(box); return; }
                // The values of the box's private string fields identify it in the failure that
                // Dispose reports. Cancelling it then ends its modal loop so the body can go on.
                _unexpected.Add(string.Join(" | ", box.GetType().GetFields(Hidden)
                    .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))));
                box.DialogResult = DialogResult.Cancel;
            };
            // Started before the main window is built, so a box shown during startup is handled
            // too.
            _watch.Start();
            Frame = new MainFrame();
            Frame.Show();
            // Pumps the pending messages so the window has finished showing before the tests touch
            // it.
            Application.DoEvents();
            // Results stay in their window, with undo.
            if (Frame.InNewDoc) Click("miOptionsResultsInNewDocument");
            // Both items are toggles, so each is clicked only when its state differs. The settings
            // snapshot restores the user's choice afterwards.
            if (!Frame.KeepHist) Click("miOptionsRememberHistory");
        }

        public void Dispose()
        {
            // Set before the frame closes, because closing an MDI parent also closes its children.
            foreach (ImageForm form in Frame.MdiChildren.OfType<ImageForm>()) form.Discard = true;
            // A test may already have closed the frame, for example through File Exit or the
            // restart test. Close is skipped then, while Dispose may safely run a second time.
            if (!Frame.IsDisposed) Frame.Close();
            Frame.Dispose();
            // Lets the closed windows handle their pending messages before the settings are
            // written back.
            Application.DoEvents();
            foreach (var v in _values) _kept[v.Key] = v.Value;
            _kept.Save();
            _watch.Dispose();
            Directory.Delete(Dir, true);
            // Thrown last, after the settings, timer and files are cleaned up, so an unexpected
            // box fails the test without leaving anything behind.
            if (_unexpected.Count > 0) throw new InvalidOperationException("Unexpected box: " + string.Join("; ", _unexpected));
        }

        /// <summary>
        /// Private instance members: designer fields and event handlers. A wrong name makes
        /// GetField or GetMethod return null, and the following call then throws
        /// NullReferenceException.
        /// </summary>
        const BindingFlags Hidden = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// The cast throws InvalidCastException if the field holds another type.
        /// </summary>
        public static T Get<T>(object o, string name) { return (T)o.GetType().GetField(name, Hidden).GetValue(o); }

        public static object Call(object o, string name, params object[] args) { return o.GetType().GetMethod(name, Hidden).Invoke(o, args); }

        /// <summary>
        /// Clicks a private menu item of the frame by its field name, as a user would. DoEvents
        /// then handles whatever the click handler posted.
        /// </summary>
        public void Click(string item)
        {
            Get<ToolStripMenuItem>(Frame, item).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Cast because OpenDocument can return document windows other than images.
        /// </summary>
        public ImageForm Open(string path) { return (ImageForm)Frame.OpenDocument(path); }

        public ImageForm Active { get { return (ImageForm)Frame.ActiveMdiChild; } }

        public T F<T>(string field) { return Get<T>(Frame, field); }

        public string Status(string field) { return F<ToolStripItem>(field).Text; }

        /// <summary>
        /// Runs trigger, which opens a modal box, and answers the box from the timer: with its button
        /// cmdX if it has one, else as DialogResult X. fill sets the box up first.
        /// </summary>
        public void Answer(string answer, Action trigger, Action<Form> fill = null)
        {
            Exception error = null;
            // Runs from the timer tick inside the box's modal loop. fill runs first, then a
            // private Button field named "cmd"+answer is clicked so the box's own handler runs;
            // without such a field, the name is parsed as a DialogResult. "YesForAll" is not a
            // DialogResult name, so only a cmdYesForAll field can answer it.
            _answer = box =>
            {
                try
                {
                    if (fill != null) fill(box);
                    FieldInfo cmd = box.GetType().GetField("cmd" + answer, Hidden);
                    if (cmd != null) ((Button)cmd.GetValue(box)).PerformClick();
                    else box.DialogResult = (DialogResult)Enum.Parse(typeof(DialogResult), answer);
                }
                catch (Exception x) { error = x; box.DialogResult = DialogResult.Cancel; }
            };
            // Blocks inside ShowDialog until the timer has answered the box.
            trigger();
            Application.DoEvents();
            // Still set means the timer found no modal box during trigger and DoEvents. It is
            // cleared so that a later box is not answered by mistake.
            if (_answer != null) { _answer = null; throw new InvalidOperationException("No box was shown"); }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// The alpha byte is masked off: 10,20,30 gives ToArgb 0xFF0A141E, and the mask leaves
        /// 0x0A141E.
        /// </summary>
        public static int Rgb(BnImage img, int x, int y) { return img.GetPixel(x, y).ToArgb() & 0xFFFFFF; }
    }

    public class AppTests
    {
        [Fact]
        public void StartShowsTheWindowAndOpensAnImage()
        {
            App.Run(app =>
            {
                foreach (string part in new[] { "mainMenu", "mainToolbar", "panelProperties", "mainStatusBar" })
                    Assert.True(app.F<Control>(part).Visible, part);
                ImageForm form = app.Open(app.ColorPath);
                Assert.Same(form, app.Active);
                Assert.Equal(new[] { "color.png", "64x48" }, new[] { form.Text, app.Status("tssBitmapSize") });
            });
        }

        [Fact]
        public void OpeningAnOpenFileAgainActivatesIt()
        {
            App.Run(app =>
            {
                ImageForm color = app.Open(app.ColorPath);
                ImageForm gray = app.Open(app.GrayPath);
                // The gray file stays 8 bit in the window, although libgdiplus decodes it as 32
                // bit.
                Assert.Equal(new[] { 8, 24 }, new[] { gray.Bpp, color.Bpp });
                // Opening a path that is already open returns its window rather than a third one.
                Assert.Same(color, app.Open(app.ColorPath));
                Assert.Same(color, app.Active);
                Assert.Equal(2, app.Frame.MdiChildren.Length);
            });
        }

        [Fact]
        public void RecentFilesReopenAFileAndLastInTheSettings()
        {
            App.Run(app =>
            {
                app.Open(app.GrayPath);
                app.Open(app.ColorPath).Close();
                // Read from a fresh settings object, so the list has been saved. The most recent
                // comes first: color, opened and closed last, precedes gray.
                Assert.Equal(new[] { app.ColorPath, app.GrayPath }, new BlueNoteSettings().MRU.Take(2));
                ToolStripMenuItem file = app.F<ToolStripMenuItem>("miFile");
                file.ShowDropDown();
                app.F<ToolStripMenuItem>("miFileRecentFiles").DropDownItems.Cast<ToolStripItem>()
                    .Single(i => i.Text == app.ColorPath).PerformClick();
                file.HideDropDown();
                Assert.Equal(app.ColorPath, app.Active.DocPath);
            });
        }

        [Fact]
        public void DroppedImagesOpenAndOtherFilesAreRefused()
        {
            App.Run(app =>
            {
                Func<string, DragEventArgs> enter = files =>
                {
                    // No real drag happens. The event arguments carry a hand-built FileDrop list
                    // split on ';', and the handlers are called by reflection.
                    var e = new DragEventArgs(new DataObject(DataFormats.FileDrop, files.Split(';')), 0, 0, 0, DragDropEffects.All, 0);
                    App.Call(app.Frame, "MainFrame_DragEnter", app.Frame, e);
                    return e;
                };
                // A path without an image extension gets no effect. The file does not have to
                // exist.
                Assert.Equal(DragDropEffects.None, enter(Path.Combine(app.Dir, "notes.doc")).Effect);
                DragEventArgs images = enter(app.ColorPath + ";" + app.GrayPath);
                Assert.Equal(DragDropEffects.Copy, images.Effect);
                App.Call(app.Frame, "MainFrame_DragDrop", app.Frame, images);
                // Sorted because the order of the MDI children is not what is being tested.
                Assert.Equal(new[] { "color.png", "gray.png" }, app.Frame.MdiChildren.Select(f => f.Text).OrderBy(t => t));
            });
        }

        [Fact]
        public void ReloadReadsTheFileAgain()
        {
            App.Run(app =>
            {
                ImageForm form = app.Open(app.ColorPath);
                app.Click("miImageInvert");
                // Invert has modified the image, so reload asks first and is answered OK.
                // Afterwards the first pixel is back to 0x0A141E and the window is no longer
                // modified.
                app.Answer("OK", () => app.Click("miFileReload"));
                Assert.False(form.IsModified);
                Assert.Equal(0x0A141E, App.Rgb(form.Image, 0, 0));
            });
        }

        /// <summary>
        /// Each row pairs an extension with the first two bytes that the saved file must start
        /// with.
        /// </summary>
        [Theory]
        [InlineData("jpg", new byte[] { 0xFF, 0xD8 })]
        [InlineData("bmp", new byte[] { 0x42, 0x4D })]
        [InlineData("gif", new byte[] { 0x47, 0x49 })]
        [InlineData("png", new byte[] { 0x89, 0x50 })]
        [InlineData("tif", new byte[] { 0x49, 0x49 })]
        public void SaveAsWritesTheFormatAndSaveKeepsIt(string ext, byte[] magic)
        {
            App.Run(app =>
            {
                ImageForm form = app.Open(app.ColorPath);
                string path = Path.Combine(app.Dir, "copy." + ext);
                // SaveAs, then a rotation and a plain Save. A reread width of 48 shows that Save
                // wrote the rotated image to the new path in the same format.
                form.SaveAs(path);
                app.Click("miImageFlipRotateRotate90");
                app.Click("miFileSave");
                Assert.Equal("copy." + ext, form.Text);
                Assert.Equal(magic, File.ReadAllBytes(path).Take(2));
                Assert.Equal(48, new BnImage(path).Width);
            });
        }

        /// <summary>
        /// all starts a close-all session. after is the CloseAllStatus that follows the answer:
        /// plain Yes and No keep Standard, while the answers in a session set the status. A saved
        /// file holds the inverted pixel, 255-10,255-20,255-30 = 0xF5EBE1.
        /// </summary>
        [Theory]
        [InlineData(false, "Cancel", true, false, "Standard")]
        [InlineData(false, "No", false, false, "Standard")]
        [InlineData(false, "Yes", false, true, "Standard")]
        [InlineData(true, "Cancel", true, false, "Cancel")]
        [InlineData(true, "YesForAll", false, true, "YesForAll")]
        [InlineData(true, "NoForAll", false, false, "NoForAll")]
        public void ClosingAModifiedImageAsksToSave(bool all, string answer, bool stays, bool saved, string after)
        {
            App.Run(app =>
            {
                ImageForm form = app.Open(app.ColorPath);
                app.Click("miImageInvert");
                // Set directly, as though a close-all were already in progress.
                app.Frame.CloseAllStatus = all ? MainFrame.CloseStatus.CloseAll : MainFrame.CloseStatus.Standard;
                app.Answer(answer, () => form.Close());
                Assert.Equal(stays, form.Visible);
                Assert.Equal(after, app.Frame.CloseAllStatus.ToString());
                // Read from disk, so this checks what was written, not the window's copy.
                Assert.Equal(saved ? 0xF5EBE1 : 0x0A141E, App.Rgb(new BnImage(app.ColorPath), 0, 0));
            });
        }

        [Theory]
        [InlineData("miFileCloseAll", "NoForAll", false)]
        [InlineData("miFileExit", "NoForAll", false)]
        [InlineData("miFileExit", "Cancel", true)]
        [InlineData("miFileExit", "YesForAll", false)]
        public void CloseAllAndExitAskOnceForAll(string item, string answer, bool staysOpen)
        {
            App.Run(app =>
            {
                // Opens three windows: two modified images and an unchanged script. NoForAll and
                // YesForAll close all three; Cancel keeps all three.
                app.Open(app.ColorPath);
                app.Click("miImageInvert");
                app.Open(app.GrayPath);
                app.Click("miImageInvert");
                // An unchanged new script is not saved, also after Yes to all.
                app.Click("miScriptNew");
                app.Answer(answer, () => app.Click(item));
                Assert.Equal(staysOpen ? 3 : 0, app.Frame.MdiChildren.Length);
                // Exit hides the frame unless cancelled. Close All keeps it shown.
                Assert.Equal(staysOpen || item == "miFileCloseAll", app.Frame.Visible);
                // Every answer ends with the status back at Standard.
                Assert.Equal(MainFrame.CloseStatus.Standard, app.Frame.CloseAllStatus);
            });
        }

        [Fact]
        public void TheImageIsPainted()
        {
            App.Run(app =>
            {
                ImageForm form = app.Open(app.ColorPath);
                // The rows expect this zoom to make client point (5,5) fall on the image's first
                // pixel.
                app.F<ToolStripComboBox>("miViewZoom").SelectedIndex = 20;
                form.Refresh();
                Application.DoEvents();
                var shot = new Bitmap(1, 1);
                // CopyFromScreen reads what is really on screen, so the window must be shown,
                // refreshed and uncovered.
                Graphics.FromImage(shot).CopyFromScreen(form.PointToScreen(new Point(5, 5)), Point.Empty, new Size(1, 1));
                Assert.Equal(0x0A141E, shot.GetPixel(0, 0).ToArgb() & 0xFFFFFF);
            });
        }

        [Fact]
        public void ZoomMenuComboAndBestFit()
        {
            App.Run(app =>
            {
                ImageForm form = app.Open(app.ColorPath);
                app.F<ToolStripComboBox>("miViewZoom").SelectedIndex = 16;
                Assert.Equal("400%", app.Status("tssBitmapZoom"));
                // 400% of 64x48 is 256x192.
                Assert.Equal(new Size(256, 192), form.AutoScrollMinSize);
                app.Click("miViewBestFit");
                // Here the image fits, so best fit gives 100%.
                Assert.Equal(100, form.Zoom);
                app.Click("miViewZoomIn");
                app.Click("miViewZoomIn");
                app.Click("miViewZoomOut");
                Assert.Equal(125, form.Zoom);
                app.Click("miViewZoomTo100");
                Assert.Equal(100, form.Zoom);
            });
        }

        [Fact]
        public void ArrowKeysScrollTheImage()
        {
            App.Run(app =>
            {
                ImageForm form = app.Open(app.ColorPath);
                app.F<ToolStripComboBox>("miViewZoom").SelectedIndex = 20;
                // Each arrow key is expected to scroll by the scroll bar's SmallChange.
                int dx = form.HorizontalScroll.SmallChange, dy = form.VerticalScroll.SmallChange;
                foreach (Keys key in new[] { Keys.Right, Keys.Right, Keys.Down })
                    Assert.True((bool)App.Call(form, "ProcessDialogKey", key));
                // AutoScrollPosition is the negated offset: two Rights and one Down give (-2dx,
                // -dy).
                Assert.Equal(new Point(-2 * dx, -dy), form.AutoScrollPosition);
                App.Call(form, "ProcessDialogKey", Keys.Left);
                App.Call(form, "ProcessDialogKey", Keys.Up);
                // Left and Up each step back once, leaving (-dx, 0).
                Assert.Equal(new Point(-dx, 0), form.AutoScrollPosition);
            });
        }

        [Theory]
        [InlineData(15, 2, 2, "(0,0)", "RGB=(10,20,30)")]
        [InlineData(10, 63, 47, "(63,47)", "RGB=(255,255,255)")]
        [InlineData(10, 64, 20, "", "")]
        [InlineData(10, 20, 48, "", "")]
        public void MouseOverShowsThePixelAndItsColour(int zoomIndex, int x, int y, string position, string rgb)
        {
            App.Run(app =>
            {
                ImageForm form = app.Open(app.ColorPath);
                app.F<ToolStripComboBox>("miViewZoom").SelectedIndex = zoomIndex;
                form.Refresh();
                // _area is where the image is drawn. Mouse positions are given relative to it.
                Rectangle area = App.Get<Rectangle>(App.Get<object>(form, "_display"), "_area");
                // The first move fills the status texts, so the rows outside the image, at offsets
                // 64 and 48, prove that the second move clears them.
                foreach (Point p in new[] { Point.Empty, new Point(x, y) })
                    App.Call(form, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, area.X + p.X, area.Y + p.Y, 0));
                Assert.Equal(position, app.Status("tssMousePosition"));
                Assert.Equal(rgb, app.Status("tssMouseRGB"));
            });
        }

        [Theory]
        [InlineData("miViewStatusBar", "mainStatusBar", "Menu_StatusBar")]
        [InlineData("miViewPropertiesWindow", "panelProperties", "Menu_PropWnd")]
        public void ViewTogglesShowHideAndAreKept(string item, string part, string setting)
        {
            App.Run(app =>
            {
                // Two clicks return to the starting state. Each click saves the setting
                // immediately, as a fresh settings object shows.
                bool start = app.F<Control>(part).Visible;
                foreach (bool shown in new[] { !start, start })
                {
                    app.Click(item);
                    Assert.Equal(shown, app.F<Control>(part).Visible);
                    Assert.Equal(shown, new BlueNoteSettings()[setting]);
                }
            });
        }

        /// <summary>
        /// Flips and rotations move pixel (0,0), 0x0A141E, to the listed corner; Rotate90 sends it
        /// to (47,0) of a 48 wide image. MakeGray keeps white at (63,47) but gives 8 bpp. Make24b
        /// turns the gray 200 into 0xC8C8C8.
        /// </summary>
        [Theory]
        [InlineData("miImageFlipRotateFlipHorizontal", false, 64, 48, 24, 63, 0, 0x0A141E)]
        [InlineData("miImageFlipRotateFlipVertical", false, 64, 48, 24, 0, 47, 0x0A141E)]
        [InlineData("miImageFlipRotateRotate90", false, 48, 64, 24, 47, 0, 0x0A141E)]
        [InlineData("miImageFlipRotateRotate180", false, 64, 48, 24, 63, 47, 0x0A141E)]
        [InlineData("miImageFlipRotateRotate270", false, 48, 64, 24, 0, 63, 0x0A141E)]
        [InlineData("miImageInvert", false, 64, 48, 24, 0, 0, 0xF5EBE1)]
        [InlineData("miImageMakeGray", false, 64, 48, 8, 63, 47, 0xFFFFFF)]
        [InlineData("miImageMake24b", true, 64, 48, 24, 63, 0, 0xC8C8C8)]
        public void ImageOperationsUndoAndRedo(string item, bool gray, int width, int height, int bpp, int x, int y, int rgb)
        {
            App.Run(app =>
            {
                ImageForm form = app.Open(gray ? app.GrayPath : app.ColorPath);
                // The state covers size, depth and one tracked pixel. Undo must restore the state,
                // and Redo must repeat the result.
                Func<int[]> state = () => new[] { form.Image.Width, form.Image.Height, form.Bpp, App.Rgb(form.Image, x, y) };
                int[] before = state();
                app.Click(item);
                Assert.Equal(new[] { width, height, bpp, rgb }, state());
                app.Click("miImageUndo");
                Assert.Equal(before, state());
                app.Click("miImageRedo");
                Assert.Equal(new[] { width, height, bpp, rgb }, state());
            });
        }

        [Fact]
        public void OptionsPickWhereResultsGo()
        {
            App.Run(app =>
            {
                ImageForm form = app.Open(app.ColorPath);
                // Switching results to new documents also turns history off.
                app.Click("miOptionsResultsInNewDocument");
                Assert.False(app.F<ToolStripMenuItem>("miOptionsRememberHistory").Checked);
                app.Click("miImageInvert");
                // The result opens in a new window and the source stays unmodified.
                Assert.NotSame(form, app.Active);
                Assert.False(form.IsModified);
                app.Click("miOptionsRememberHistory");
                // Turning history on switches results back to their window and saves that choice.
                Assert.False(new BlueNoteSettings().Menu_ResultsNewDoc);
                form.Activate();
                app.Click("miImageInvert");
                Assert.Same(form, app.Active);
                Assert.True(form.CanUndo);
                // Three windows now: the source, the earlier result and the clone, which shows the
                // inverted pixel.
                app.Click("miImageClone");
                Assert.Equal(3, app.Frame.MdiChildren.Length);
                Assert.Equal(0xF5EBE1, App.Rgb(app.Active.Image, 0, 0));
            });
        }

        [Fact]
        public void ThresholdingWorksOnThePickedImage()
        {
            App.Run(app =>
            {
                ImageForm gray = app.Open(app.GrayPath);
                app.Open(app.ColorPath);
                app.Answer("OK", () => app.Click("miImageThresholding"), dlg =>
                {
                    // The gray image is picked by its index in GetImageDocList although the color
                    // one is active. With threshold 100, the left half at 50 becomes black and the
                    // right half at 200 white.
                    App.Get<Controls.ImageName>(dlg, "ctrlImageName").SelectedIndex = app.Frame.GetImageDocList().IndexOf(gray);
                    ((FilterDlg)dlg).Value = 100;
                });
                Assert.Equal(new[] { 0, 0xFFFFFF }, new[] { App.Rgb(gray.Image, 0, 0), App.Rgb(gray.Image, 63, 0) });
                Assert.Equal(100, new BlueNoteSettings().TrshDlg_Threshold);
            });
        }

        [Fact]
        public void SplitRgbAndMergeRgbGiveTheImageBack()
        {
            App.Run(app =>
            {
                app.Open(app.ColorPath);
                app.Click("miImageSplitRGB");
                // Split names its outputs after the source with a channel suffix. Each channel is
                // a gray image of that channel's value, so 10 shows as 0x0A0A0A.
                var channels = new[] { "color_red.png", "color_green.png", "color_blue.png" }
                    .Select(name => app.Frame.MdiChildren.OfType<ImageForm>().Single(c => c.DocName == name));
                Assert.Equal(new[] { 0x0A0A0A, 0x141414, 0x1E1E1E }, channels.Select(c => App.Rgb(c.Image, 0, 0)));
                app.Answer("OK", () => app.Click("miImageMergeRGB"));
                // Merge rebuilds the first pixel, and (63,0) is again Lime 0x00FF00.
                Assert.Equal(new[] { 0x0A141E, 0x00FF00 }, new[] { App.Rgb(app.Active.Image, 0, 0), App.Rgb(app.Active.Image, 63, 0) });
            });
        }

        [Theory]
        [InlineData(0, 0x000000)]
        [InlineData(1, 0x000A1E)]
        [InlineData(2, 0x000A14)]
        [InlineData(3, 0x0A141E)]
        [InlineData(4, 0x0A0000)]
        public void ImageCalculatorTakesEachKindOfOperand(int type, int rgb)
        {
            App.Run(app =>
            {
                app.Open(app.ColorPath);
                // Fills every operand box, then answers OK. The type index is saved in the
                // settings.
                app.Answer("OK", () => app.Click("miImageCalculator"), dlg =>
                {
                    App.Get<ComboBox>(dlg, "cbType").SelectedIndex = type;
                    App.Get<ComboBox>(dlg, "cbOperation").SelectedIndex = 5;
                    string[] boxes = { "txtR1", "txtG1", "txtB1", "txtValue1", "txtR2", "txtG2", "txtB2", "txtValue2" };
                    string[] values = { "20", "40", "60", "20", "10", "10", "0", "10" };
                    for (int i = 0; i < boxes.Length; i++) App.Get<TextBox>(dlg, boxes[i]).Text = values[i];
                });
                Assert.Equal(rgb, App.Rgb(app.Active.Image, 0, 0));
                Assert.Equal(type, new BlueNoteSettings().ImageCalculatorDlg_Type);
            });
        }

        [Theory]
        [InlineData(typeof(ImageCalculatorDlg), "ImageCalculatorDlg_")]
        [InlineData(typeof(ArithmeticDlg), "ArithmeticDlg_")]
        public void ACalculatorCancelledWhileABoxHoldsNoNumberKeepsTheStoredValue(Type type, string prefix)
        {
            App.Run(app =>
            {
                app.Open(app.ColorPath);
                // Read before the dialog runs, so it can be compared after a cancel.
                float stored = (float)new BlueNoteSettings()[prefix + "V1"];
                // Shown directly as the trigger rather than through a menu.
                using (Form dlg = (Form)Activator.CreateInstance(type))
                    app.Answer("Cancel", () => dlg.ShowDialog(app.Frame), box =>
                    {
                        App.Get<TextBox>(box, "txtR1").Text = "7";
                        App.Get<TextBox>(box, "txtValue1").Text = "x";
                    });
                // A valid box is stored even on Cancel, while the box holding "x" leaves its
                // stored value unchanged.
                Assert.Equal(7f, new BlueNoteSettings()[prefix + "R1"]);
                Assert.Equal(stored, new BlueNoteSettings()[prefix + "V1"]);
            });
        }

        [Fact]
        public void AFailingKeyShowsTheErrorDialogAndContinueKeepsTheProgram()
        {
            App.Run(app =>
            {
                app.Open(app.ColorPath);
                // Attached only for this test and removed in the finally block, so later failures
                // do not open the error dialog.
                Application.ThreadException += Program.OnThreadException;
                try
                {
                    // Escape in a dialog whose closing fails, in the key step that Mono's loop does
                    // outside its guard.
                    bool fail = true;
                    using (Form form = new Form())
                    {
                        Button cancel = new Button { DialogResult = DialogResult.Cancel };
                        form.Controls.Add(cancel);
                        form.CancelButton = cancel;
                        // Closing throws while fail is true. The finally below clears it, so the
                        // final Cancel answer can close the dialog.
                        form.FormClosing += (s, e) => { if (fail) throw new FormatException(); };
                        app.Answer("Cancel", () => form.ShowDialog(app.Frame), dlg =>
                        {
                            Message escape = Message.Create(cancel.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
                            // The answering timer is busy here, so the error dialog gets one of its own.
                            bool shown = false;
                            var timer = new System.Windows.Forms.Timer { Interval = 50 };
                            timer.Tick += (s, e) =>
                            {
                                // Copied first because answering a box closes it, which changes
                                // OpenForms during the loop.
                                foreach (ThreadExceptionDialog box in Application.OpenForms.OfType<ThreadExceptionDialog>().ToList())
                                {
                                    shown = true;
                                    // Ignore is the result the test uses to continue past the
                                    // error.
                                    box.DialogResult = DialogResult.Ignore;
                                }
                            };
                            timer.Start();
                            // A menu of an earlier test's window, closed since, can still hold Mono's keys.
                            typeof(Application).GetField("keyboard_capture", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
                            try
                            {
                                // The filter reports the key as handled. The error dialog must
                                // have appeared, and the dialog whose closing failed must still be
                                // open with no result.
                                Assert.True(new Program.KeyExceptionFilter().PreFilterMessage(ref escape));
                                Assert.True(shown);
                                Assert.True(dlg.Visible);
                                Assert.Equal(DialogResult.None, dlg.DialogResult);
                            }
                            finally { timer.Dispose(); fail = false; }
                        });
                    }
                }
                finally { Application.ThreadException -= Program.OnThreadException; }
                // Only the color image window remains, so the program kept running after the
                // error.
                Assert.Single(app.Frame.MdiChildren);
            });
        }

        [Fact]
        public void HistogramButtonThumbnailAndDialogShowTheCurves()
        {
            App.Run(app =>
            {
                app.Open(app.ColorPath);
                PictureBox thumbnail = app.F<PictureBox>("pictHistogram");
                Assert.False(thumbnail.Visible);
                app.F<Button>("cmdCalcHist").PerformClick();
                Assert.True(thumbnail.Visible);
                // Counts the pixels that match the predicate, walking index i over (i % width, i /
                // width).
                Func<Image, Func<Color, bool>, int> count = (img, which) => Enumerable.Range(0, img.Width * img.Height)
                    .Count(i => which(((Bitmap)img).GetPixel(i % img.Width, i / img.Width)));
                // The thumbnail is not blank: at least one pixel is not white.
                Assert.InRange(count(thumbnail.Image, c => c.R + c.G + c.B < 765), 1, 9999);
                int red = 0;
                // The dialog opens through the thumbnail's click handler, called by reflection.
                app.Answer("Close", () => App.Call(app.Frame, "pictHistogram_Click", thumbnail, EventArgs.Empty), dlg =>
                {
                    // With green and blue unchecked, strongly red pixels can only come from the
                    // red curve.
                    App.Get<CheckBox>(dlg, "chkGreen").Checked = App.Get<CheckBox>(dlg, "chkBlue").Checked = false;
                    red = count(App.Get<PictureBox>(dlg, "pictHistogram").Image, c => c.R == 255 && c.G < 192 && c.B < 192);
                });
                Assert.NotEqual(0, red);
            });
        }

        [Fact]
        public void WindowMenuArrangesAndListsTheWindows()
        {
            App.Run(app =>
            {
                app.Open(app.ColorPath);
                // Six windows in all. Tiling gives each a distinct Left, and cascading staggers
                // the Tops.
                for (int i = 0; i < 5; i++) app.Click("miImageClone");
                app.Click("miWindowVertical");
                Form[] children = app.Frame.MdiChildren;
                Assert.Equal(children.Length, children.Select(c => c.Left).Distinct().Count());
                app.Click("miWindowCascade");
                Assert.True(children.Select(c => c.Top).Distinct().Count() > 1);
                var window = app.F<ToolStripMenuItem>("miWindow");
                // The drop-down is shown and hidden before its items are searched. With six
                // windows, the test expects the More Windows entry.
                window.ShowDropDown();
                window.HideDropDown();
                Form picked = null;
                app.Answer("OK", () => window.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "More &Windows...").PerformClick(), dlg =>
                {
                    // Picks a window other than the active one, so the activation is visible.
                    int index = Array.IndexOf(app.Frame.MdiChildren, app.Active) == 0 ? 1 : 0;
                    picked = app.Frame.MdiChildren[index];
                    ((Pelrobex.Gui.ListDialog)dlg).SetSelected(index, true);
                });
                Assert.Same(picked, app.Active);
            });
        }

        [Fact]
        public void AboutShowsVersionAndCompilationDate()
        {
            App.Run(app =>
            {
                string text = null;
                app.Answer("OK", () => app.Click("miHelpAbout"), dlg => text = App.Get<Label>(dlg, "lblReleaseDate").Text);
                // Accepts a compilation time from 30 days ago up to one day ahead. The label must
                // end with it in this format.
                Assert.InRange(MainFrame.CompilationTime, DateTime.Now.AddDays(-30), DateTime.Now.AddDays(1));
                Assert.EndsWith(MainFrame.CompilationTime.ToString("yyyy-MM-dd, HH:mm"), text);
            });
        }

        [Fact]
        public void SettingsFromTheWindowAndFromDialogsSurviveARestart()
        {
            App.Run(app =>
            {
                app.Open(app.ColorPath);
                app.Click("miViewStatusBar");
                // A separate settings object saved on its own, the way a dialog saves its values.
                var dialog = new BlueNoteSettings { TrshDlg_Threshold = 77 };
                dialog.Save();
                Assert.Equal("Normal", new BlueNoteSettings().Main_State);
                // Closing the window saves its own settings. The checks read a fresh instance from
                // storage.
                app.Frame.Close();
                var after = new BlueNoteSettings();
                Assert.Equal(new object[] { 77, false, "Normal", app.ColorPath }, new object[] { after.TrshDlg_Threshold, after.Menu_StatusBar, after.Main_State, after.MRU[0] });
                // The new window starts with the status bar hidden, as saved. Dispose disposes it,
                // and the snapshot puts the setting back.
                app.Frame = new MainFrame();
                app.Frame.Show();
                Assert.False(app.F<Control>("mainStatusBar").Visible);
            });
        }
    }
}
