/*
 * Main MDI window of an image and script editor. It opens documents from the command line,
 * drag-and-drop, file dialogs and a recent-files menu, and routes each menu and toolbar command to
 * the active ImageForm or ScriptForm child. Most handlers follow one path: cast ActiveMdiChild,
 * run the operation (often under a wait cursor and with the KeepHist/InNewDoc options), then call
 * UpdateWindowAfterOperation, which recomputes every enabled flag and refreshes the status bar and
 * properties panel. One BlueNoteSettings object holds window geometry, view and option flags,
 * filter dialog values and recent-file paths; it is read at Load and saved after changes and on
 * closing. CloseAllStatus is internal state set around the close-all loop and reset afterwards.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Pelrobex.Gui;
using System.Windows.Forms;
using System.Drawing;
using Bitmap = System.Drawing.Bitmap;

namespace BlueNote
{
/// <summary>
/// Summary description for MainFrame.
/// </summary>
public class MainFrame : System.Windows.Forms.Form
{
// users
// types
/// <summary>
/// Defines filter option for the main open document routine.
/// </summary>
	public enum OpenDocumentFilter {
		/// <summary>
		/// OpenDocument(OpenDocumentFilter, bool) turns each value into an OpenFileDialog filter
		/// string, and All joins the image and script filters with "|" so both groups appear in the
		/// dialog's type list.
		/// </summary>
		All, // all registered documents
		ImageOnly, // only images (the ones handled by the ImageForm)
		ScriptOnly // only scripts (the ones handled by the ScriptForm)
	}

	/// <summary>
	/// Used to keep track during the "close all" operation.
	/// </summary>
	internal enum CloseStatus {
		/// <summary>
		/// Only Standard and CloseAll are assigned in this class, by _DoCloseAll and
		/// MainFrame_FormClosing; the other values can be stored by any caller of the internal
		/// CloseAllStatus setter.
		/// </summary>
		Standard,
		CloseAll,
		YesForAll,
		NoForAll,
		Cancel
	}

	/// <summary>
	/// Defines commands mode.
	/// </summary>
	public enum CmdMode {
		/// <summary>
		/// Stored in settings as its int value (Pan is 0, Select is 1) through Menu_CmdMode, and
		/// compared back as an int in _UpdateInterfaceFromSettings.
		/// </summary>
		Pan,
		Select
	}
// constants
	const string		_zoomFormat = "{0}%";
// statics
	static MainFrame	_frame;

	/// <summary>
	/// Retrieves application name.
	/// </summary>
	public static string ApplicationName {
		// SetDocumentName appends this to the window caption, e.g. "a.png - BlueNote", and uses it
		// alone when there is no document name.
		get {
			return "BlueNote";
		}
	}

	/// <summary>
	/// Retrieves version as string.
	/// </summary>
	public static string Version {
		get {
			return "1.1.5";
		}
	}
	/// <summary>
	/// Retrieves compile date and time as DateTime object.
	/// </summary>
	public static DateTime CompilationTime {
		get {
			// Decodes the assembly version's Build and Revision fields: Build is the number of
			// days after the base date below and Revision is half the seconds into that day. For
			// example, Build 3 and Revision 30 give the base date plus 3 days and 60 seconds.
			System.Version v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
			DateTime time = new DateTime(2000, 1, 1);
			time = time.AddDays(v.Build);
			return time.AddSeconds(v.Revision * 2);
		}
	}

	/// <summary>
	/// Gets the app main frame singleton reference.
	/// </summary>
	public static MainFrame AppFrame {
		// Null until MainFrame_Load runs, because the reference is registered there and not in the
		// constructor.
		get { return _frame; }
	}
// attributes & properties
	internal CloseStatus	CloseAllStatus {
		// Set to CloseAll by _DoCloseAll when more than one child is open, and put back to
		// Standard when the loop ends, when a child refuses to close, and in
		// MainFrame_FormClosing.
		get {
			return _CloseAllStatus;
		}
		set {
			_CloseAllStatus = value;
		}
	}

	/// <summary>
	/// Read live from the settings on every call, so toggling the Options menu affects the next
	/// image operation without any other state to update.
	/// </summary>
	internal bool KeepHist { // retrieve "keep history" flag
		get {
			return _settings.Menu_RememberHist;
		}
	}
	/// <summary>
	/// Read live like KeepHist; both flags are passed to almost every image operation handler as
	/// the last two arguments.
	/// </summary>
	internal bool InNewDoc { // retrieve "in new document" flag
		get {
			return _settings.Menu_ResultsNewDoc;
		}
	}
	/// <summary>
	/// Backing field of CloseAllStatus; its default is Standard, the enum's zero value.
	/// </summary>
	CloseStatus			_CloseAllStatus;

	/// <summary>
	/// Starts as Pan, the enum's zero value; only miViewPan_Click and miViewSelect_Click change it.
	/// </summary>
	CmdMode _mode;
	/// <summary>
	/// Commands mode: pan or select
	/// </summary>
	public CmdMode Mode {
		get { return _mode; }
	}

	/// <summary>
	/// Shared settings object for the frame. The morphology handlers create their own short-lived
	/// BlueNoteSettings instances to add history entries, so they do not go through this one.
	/// </summary>
	BlueNoteSettings _settings = new BlueNoteSettings();
// members
	WindowList			_windowList;
	/// <summary>
	/// Created in MainFrame_Load with 10 as its size argument and wired to miFileRecentFiles;
	/// UpdateRecentFiles keeps it and the settings copy in step.
	/// </summary>
	RecentFiles			_recentFiles;
	/// <summary>
	/// Restored from and saved to settings as an enum name string, and exposed through
	/// LastChildState.
	/// </summary>
	FormWindowState		_lastChildState;
	/// <summary>
	/// Its Color is changed by SetMouseOver and SetMouseLeave, and tssColor_Paint fills the status
	/// bar swatch with it.
	/// </summary>
	SolidBrush			_CurrentColorBrush = new SolidBrush(Color.Transparent);
// ctor's, dtor
	internal MainFrame()
	{
		// The designer code must run first, because the loop below fills miViewZoom, which
		// InitializeComponent creates.
		InitializeComponent();
		// add items to the zoom combo box
		miViewZoom.Items.Clear();
		// Items are added in ImageForm.ScaleRange order, so a combo SelectedIndex is also an index
		// into ScaleRange; miViewZoom_TextChanged relies on that. A scale value of 50 shows as
		// "50%" through _zoomFormat.
		for(int i = 0; i < ImageForm.ScaleRange.Length; ++i) {
			miViewZoom.Items.Add(string.Format(_zoomFormat, ImageForm.ScaleRange[i]));
		}
	}
// events handlers
	private void MainFrame_Load(object sender, System.EventArgs e)
	{
		// The static reference is set before anything else in Load, so AppFrame is valid for every
		// later step, including documents opened from the command line.
		_frame = this; // register singleton
		// Enum.Parse reads the saved state strings here, so the settings must hold valid
		// FormWindowState names.
		_RestoreWndPosition(); // position main window
		// create MDI windows menu
		_windowList = new WindowList(miWindowChildWindows, this, 5, false);
		// create the recent files menu
		_recentFiles = new RecentFiles(miFileRecentFiles, 10, true);
		// _recentFiles must exist before _UpdateInterfaceFromSettings runs, since that method
		// assigns _recentFiles.Paths from the saved list.
		_recentFiles.Click += new RecentFilesEventHandler(miFileRecentFiles_Click);
		// create histogram picture
		pictHistogram.Image = new Bitmap(pictHistogram.ClientRectangle.Width,
			pictHistogram.ClientRectangle.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
		// update GUI from default settings
		_UpdateInterfaceFromSettings();
		// update UI
		UpdateWindowAfterOperation();
		// clear some fields
		SetMouseLeave();
		// parse the command line
		string[]	args = System.Environment.GetCommandLineArgs();
		// Index 0 is the executable path, so it is skipped. Arguments starting with "/" are
		// treated as switches and are not opened, unless they name a file (a Unix path).
		for(int i = 1; i < args.Length; ++i) {
			if(!args[i].StartsWith("/") || File.Exists(args[i])) {
				// We want to open this document
				OpenDocument(args[i]);
			}
		}
	}

	/// <summary>
	/// Runs after the MDI children have closed. It persists window geometry and settings, then
	/// clears any close-all state so a later close starts from Standard.
	/// </summary>
	private void MainFrame_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		// note: in MDI, MainFrame closes after all children close (or gets canceled)
		_SaveWndPosition();
		_settings.Save();
		// reset the close status, to make sure we're ready for next time
		CloseAllStatus = CloseStatus.Standard;
	}

	void _RestoreWndPosition()
	{
		// Enum.Parse throws on a string that is not a FormWindowState name; the values round-trip
		// because _SaveWndPosition writes them with ToString.
		WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), _settings.Main_State);
		_lastChildState = (FormWindowState)Enum.Parse(typeof(FormWindowState), _settings.Main_ChildState);
		// Width and Height are restored after WindowState is set, so a saved Maximized state is
		// applied together with the stored size.
		Width = _settings.Main_Width;
		Height = _settings.Main_Height;
	}

	void _SaveWndPosition()
	{
		// WindowState.ToString gives the enum name, e.g. "Maximized", which _RestoreWndPosition
		// parses back.
		_settings.Main_State = WindowState.ToString();
		_settings.Main_ChildState = _lastChildState.ToString();
		_settings.Main_Width = Width;
		_settings.Main_Height = Height;
		// Saves immediately; MainFrame_FormClosing calls Save again right after calling this
		// method.
		_settings.Save();
	}

	/// <summary>
	/// Fires when a child is activated and when the last one closes, so menus and info boxes follow
	/// whichever child is now active, including none.
	/// </summary>
	private void MainFrame_MdiChildActivate(object sender, System.EventArgs e)
	{
		UpdateWindowAfterOperation();
	}

	/// <summary>
	/// Paint current mouse color in the status bar.
	/// </summary>
	private void tssColor_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
	{
		// Fills a 12x12 square offset by 2 pixels inside the 17x17 status label; a Transparent
		// brush leaves the swatch empty.
		e.Graphics.FillRectangle(_CurrentColorBrush, 2, 2, 12, 12);
	}

	/// <summary>
	/// Accepts file drops of acceptable documents as a "copy" action
	/// </summary>
	private void MainFrame_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
	{
		// Offers Copy as soon as one dropped path is accepted by either form type. For example,
		// dropping a text file together with an accepted image still allows the drop, and DragDrop
		// then tries every path.
		string[]	files = e.Data.GetData(DataFormats.FileDrop) as string[];
		if(files != null) {
			for(int i = 0; i < files.Length; ++i) {
				if(ImageForm.IsPathAccepted(files[i])) {
					e.Effect = DragDropEffects.Copy;
					return;
				} else if(ScriptForm.IsPathAccepted(files[i])) {
					e.Effect = DragDropEffects.Copy;
					return;
				}
			}
		}
		// Reached when the data holds no file list or no path is accepted, which refuses the drop.
		e.Effect = DragDropEffects.None;
	}

	/// <summary>
	/// Drops any acceptable document(s)
	/// </summary>
	private void MainFrame_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
	{
		string[]	files = e.Data.GetData(DataFormats.FileDrop) as string[];
		// Each path goes through OpenDocument, which opens nothing for an unaccepted type and
		// removes that path from the recent list.
		for(int i = 0; i < files.Length; ++i) {
			OpenDocument(files[i]);
		}
	}
// metohds
	void _UpdateInterfaceFromSettings()
	{
		// GUI <- settings
		// mode menu items
		miViewPan.Checked = (_settings.Menu_CmdMode == (int)CmdMode.Pan);
		// Each check state is set by comparing the stored int with the enum's int, so exactly one
		// of the two items is checked when the stored value is 0 or 1.
		miViewSelect.Checked = (_settings.Menu_CmdMode == (int)CmdMode.Select);
		miViewStatusBar.Checked = _settings.Menu_StatusBar;
		miViewPropertiesWindow.Checked = _settings.Menu_PropWnd;
		// options menu items
		miOptionsRememberHistory.Checked = KeepHist;
		miOptionsResultsInNewDocument.Checked = InNewDoc;
		// recent file items (min(count, _max_items)) are inserted
		_recentFiles.Paths = _settings.MRU;
		// finish
		mainStatusBar.Visible = miViewStatusBar.Checked;
		// Visibility follows the check states set just above, so the panels match the restored
		// settings.
		panelProperties.Visible = miViewPropertiesWindow.Checked;
	}

	/// <summary>
	/// Recomputes the Visible and Enabled state of every menu and toolbar item from the type and
	/// state of the active child; it changes no document.
	/// </summary>
	void _UpdateGUIItems()
	{
		// hide menu items which are incomplete
		miViewPan.Visible = false;
		miViewSelect.Visible = false;
		miViewSep2.Visible = false;
		miOptionsSep1.Visible = false;
		miOptionsMoreOptions.Visible = false;
		miHelpHelp.Visible = false;
		miHelpSep1.Visible = false;

		// funny casts
		IDocumentForm imgForm = ActiveMdiChild as IDocumentForm;
		ImageForm	sourceImage = ActiveMdiChild as ImageForm;
		ScriptForm	sourceScript = ActiveMdiChild as ScriptForm;
		// funny vars
		bool		isDoc = imgForm != null;
		bool		isImg = sourceImage != null;
		bool		isScr = sourceScript != null;
		// isGray is false and bpp is 0 when the active child is not an image, so the bpp tests
		// below fail for scripts and for no document.
		bool		isGray = isImg && sourceImage.IsGray;
		int			bpp = isImg ? sourceImage.Bpp : 0;
		bool		is8bppgray = isGray && bpp == 8;

		// update menu items & toolbar items
		miFileOpen.Enabled = true;
		// Each && short-circuits, so a document's members are read only when there is an active
		// document of the right kind.
		miFileReload.Enabled = isDoc && imgForm.CanReload;
		miFileSave.Enabled = isDoc && imgForm.IsModified;
		miFileSaveAs.Enabled = isDoc;
		miFileClose.Enabled = isDoc;
		miFileCloseAll.Enabled = isDoc;
		miFileExit.Enabled = true;
		miViewBestFit.Enabled = isImg;
		// Disabled when the image is already shown at 100%, so the command is offered only when it
		// would change the zoom.
		miViewZoomTo100.Enabled = isImg && sourceImage.Zoom != 100;
		miViewZoomIn.Enabled = isDoc && imgForm.CanZoomIn;
		miViewZoomOut.Enabled = isDoc && imgForm.CanZoomOut;
		miViewZoom.Enabled = isImg;
		miViewPan.Enabled = isImg;
		miViewSelect.Enabled = isImg;
		miViewPropertiesWindow.Enabled = true;
		miViewStatusBar.Enabled = true;
		miImageUndo.Enabled = isDoc && imgForm.CanUndo;
		miImageRedo.Enabled = isDoc && imgForm.CanRedo;
		miImageCrop.Enabled = isDoc && imgForm.HasSelection;
		miImageClone.Enabled = isImg;
		miImageFlipRotate.Enabled = isImg;
		miImageFlipRotateFlipHorizontal.Enabled = isImg;
		miImageFlipRotateFlipVertical.Enabled = isImg;
		miImageFlipRotateRotate90.Enabled = isImg;
		miImageFlipRotateRotate180.Enabled = isImg;
		miImageFlipRotateRotate270.Enabled = isImg;
		miImageHistogram.Enabled = isImg;
		// Enabled for 8-bit grayscale or any 24-bit image. For example, 8-bit gray and 24-bit
		// images qualify, while an 8-bit color image or a 32-bit image does not.
		miImageEqualizeHistogram.Enabled = is8bppgray || bpp == 24;
		miImageInvert.Enabled = is8bppgray || bpp == 24;
		// Offered only for images that are not gray yet; Make24b below is offered only when the
		// depth is not already 24.
		miImageMakeGray.Enabled = isImg && !isGray;
		miImageMake24b.Enabled = isImg && bpp != 24;
		miImageThresholding.Enabled = isImg;
		miImageSplitRGB.Enabled = isImg;
		miImageMergeRGB.Enabled = isImg;
		miImageCalculator.Enabled = isImg;
		miFiltersMean.Enabled = isImg;
		miFiltersGaussian.Enabled = isImg;
		miFiltersSharpen.Enabled = isImg;
		miFiltersLaplace.Enabled = isImg;
		miFiltersSobel.Enabled = isImg;
		miFiltersMedian.Enabled = isImg;
		miFiltersConvolve.Enabled = isImg;
		miMorphologyElementary.Enabled = isImg;
		miMorphologyFilters.Enabled = isImg;
		miMorphologyHighPass.Enabled = isImg;
		miMorphologyHitAndMiss.Enabled = isImg;
		miMorphologyGeodeticTransformation.Enabled = isImg;
		miMorphologyGranulometry.Enabled = isImg;
		miMorphologyHistory.Enabled = isImg;
		miScriptNew.Enabled = true;
		miScriptVerify.Enabled = isScr;
		// The script commands ask the active ScriptForm whether running, stepping or restarting is
		// currently possible.
		miScriptRun.Enabled = isScr && sourceScript.CanRun;
		miScriptStep.Enabled = isScr && sourceScript.CanStep;
		miScriptRestart.Enabled = isScr && sourceScript.CanRestart;
		miOptionsRememberHistory.Enabled = true;
		miOptionsResultsInNewDocument.Enabled = true;
		miOptionsMoreOptions.Enabled = true;
		miWindowHorizontal.Enabled = isDoc;
		miWindowVertical.Enabled = isDoc;
		miWindowCascade.Enabled = isDoc;
		miHelpAbout.Enabled = true;
		// Each toolbar button copies its menu item's Enabled flag, so these lines must stay after
		// the menu items are computed.
		tiFileOpen.Enabled = miFileOpen.Enabled;
		tiFileSave.Enabled = miFileSave.Enabled;
		tiViewBestFit.Enabled = miViewBestFit.Enabled;
		tiViewZoomIn.Enabled = miViewZoomIn.Enabled;
		tiViewZoomOut.Enabled = miViewZoomOut.Enabled;
		tiImageInvert.Enabled = miImageInvert.Enabled;
		tiImageMakeGray.Enabled = miImageMakeGray.Enabled;
		tiImageThresholding.Enabled = miImageThresholding.Enabled;
		tiImageCalculator.Enabled = miImageCalculator.Enabled;
		tiMorphologyElementary.Enabled = miMorphologyElementary.Enabled;
		tiMorphologyFilters.Enabled = miMorphologyFilters.Enabled;
		tiMorphologyHighPass.Enabled = miMorphologyHighPass.Enabled;
		tiMorphologyHitAndMiss.Enabled = miMorphologyHitAndMiss.Enabled;
		tiMorphologyGeodeticTransformation.Enabled = miMorphologyGeodeticTransformation.Enabled;
		tiMorphologyGranulometry.Enabled = miMorphologyGranulometry.Enabled;
		tiMorphologyHistory.Enabled = miMorphologyHistory.Enabled;
		tiHelpAbout.Enabled = miHelpAbout.Enabled;

		// The image group box is hidden for scripts and when no child is open; the histogram
		// picture appears only once the image has a computed histogram.
		grpImage.Visible = isImg;
		pictHistogram.Visible = isImg && sourceImage.ImageHistogram != null;

	}
	/// <summary>
	/// Updates the info boxes after an image operation.
	/// </summary>
	public void UpdateImageInfo()
	{
		// Fills the zoom combo, the status bar labels and the properties panel from the active
		// image, or blanks them when the active child is not an image.
		ImageForm form = ActiveMdiChild as ImageForm;
		if(form == null) {
			// nothing to update
			miViewZoom.Text = string.Format(_zoomFormat, 100); // reset zoom
			tssBitmapZoom.Text = "";
			tssBitmapSize.Text = "";
			tssBitmapBpp.Text = "";
			tssBitmapFormat.Text = "";
			txtImageType.Text = "";
			txtImageFormat.Text = "";
			txtImageSize.Text = "";
			return;
		} // else
		// get info
		string		zoom = string.Format(_zoomFormat, form.Zoom);
		// For example, a 640 by 480 image gives "640x480" in both the status bar and the
		// properties panel.
		string		size = string.Format("{0}x{1}", form.Image.Width, form.Image.Height);
		int			bpp = form.Bpp;
		// A depth of 8 gives "8b", and a depth of 0 or less gives "Unknown".
		string		bppText = bpp > 0 ? string.Format("{0}b", bpp) : "Unknown";
		string		format = form.Format.Name;
		// update status bar
		miViewZoom.Text = string.Format(_zoomFormat, form.Zoom);
		tssBitmapZoom.Text = zoom;
		tssBitmapSize.Text = size;
		tssBitmapBpp.Text = bppText;
		tssBitmapFormat.Text = format;
		// update properties window
		if(form.IsGray) {
			// The gray suffix is added after the status bar label was set, so the status bar shows
			// "8b" while the properties panel shows "8b, gray".
			bppText += ", gray";
		}
		txtImageType.Text = bppText;
		txtImageFormat.Text = format;
		txtImageSize.Text = size;
		// show histogram
		if(form.ImageHistogram != null) {
			// Draws into the bitmap created in MainFrame_Load and then repaints the picture box,
			// which otherwise would keep showing the old pixels.
			form.ImageHistogram.Draw((Bitmap)pictHistogram.Image, false, false, false, true, true);
			pictHistogram.Refresh();
		}
	}

	/// <summary>
	/// Updates menu items, toolbar items and info boxes.
	/// </summary>
	public void UpdateWindowAfterOperation()
	{
		// Enabled flags are recomputed before the info boxes are refreshed; almost every command
		// handler ends by calling this pair.
		_UpdateGUIItems();
		UpdateImageInfo();
	}
	/// <summary>
	/// Updates the color box and coordinates.
	/// </summary>
	/// <param name="x">x position of the mouse</param>
	/// <param name="y">y position of the mouse</param>
	/// <param name="c">color under mouse</param>
	internal void SetMouseOver(int x, int y, Color c)
	{
		// The colour box is repainted with the new brush colour.
		_CurrentColorBrush.Color = c;
		// Invalidate makes the swatch repaint through tssColor_Paint with the new brush color. For
		// example, color (255,0,128) at pixel (10,20) shows "RGB=(255,0,128)" and "(10,20)".
		tssColor.Invalidate();
		tssMouseRGB.Text = string.Format("RGB=({0},{1},{2})", c.R, c.G, c.B);
		tssMousePosition.Text = string.Format("({0},{1})", x, y);
	}
	/// <summary>
	/// Clears the color box and coordinates.
	/// </summary>
	internal void SetMouseLeave()
	{
		// A Transparent brush paints nothing, so the swatch appears empty until SetMouseOver is
		// called again.
		_CurrentColorBrush.Color = Color.Transparent;
		tssColor.Invalidate();
		tssMouseRGB.Text = "";
		tssMousePosition.Text = "";
	}

	/// <summary>
	/// Notifies the frame that some menu item changed.
	/// </summary>
	internal void NotifyMenuChanged()
	{
		// Refreshes only the enabled and visible flags, without touching the status bar or
		// properties panel.
		_UpdateGUIItems();
	}

	/// <summary>
	/// Sets document name string
	/// </summary>
	/// <param name="docname">document name</param>
	internal void SetDocumentName(string docname)
	{
		// "a.png" gives the caption "a.png - BlueNote", while null or an empty string gives just
		// "BlueNote".
		if(docname != null && docname.Length > 0) {
			this.Text = docname + " - " + ApplicationName;
		} else {
			this.Text = ApplicationName;
		}
	}

	/// <summary>
	/// Creates a list of all ImageForm documents currently active.
	/// </summary>
	internal List<ImageForm> GetImageDocList()
	{
		// Collects the image children in MdiChildren order and leaves out script forms.
		List<ImageForm> list = new List<ImageForm>();
		for(int i = 0; i < MdiChildren.Length; ++i) {
			if(MdiChildren[i] is ImageForm) {
				list.Add((ImageForm)MdiChildren[i]);
			}
		}
		return list;
	}

	/// <summary>
	/// Retrieves list index of the ImageForm which is currently active.
	/// </summary>
	internal int GetActiveIndex(List<ImageForm> list)
	{
		// Returns -1 when the active child is not in the list, for example when a script or no
		// child is active.
		for(int i = 0; i < list.Count; ++i) {
			if(ActiveMdiChild == list[i]) {
				return i;
			}
		}
		return -1;
	}

	/// <summary>
	/// Retrieves next list index in an "abortable" image list iteration.
	/// </summary>
	/// <param name="count">total number of items in the image doc list</param>
	/// <param name="index">current index in the image doc list</param>
	/// <returns>next index, wrapping around to the last item; the given index if the iteration was aborted</returns>
	internal int GetNextDocIndex(int count, int index)
	{
		// A negative index marks an aborted iteration and is returned unchanged. Otherwise the
		// index steps back by one and wraps to the end: with count 3, index 2 gives 1 and index 0
		// gives 2.
		if(index < 0) {
			// iteration aborted
			return index;
		}

		// move to next
		index -= 1;
		// check boundaries
		if(index < 0) {
			// wrap around
			index = count - 1;
		}
		return index;
	}

	/// <summary>
	/// Flag indicating if we have more than 1 document modified
	/// </summary>
	internal bool ModifiedMoreThanOne
	{
		get {
			// Stops counting at the second modified document, so it returns true as soon as two
			// are found and false for zero or one.
			int		findCount = 0;

			for(int i = 0; i < MdiChildren.Length; ++i) {
				IDocumentForm form = MdiChildren[i] as IDocumentForm;
				if(form != null && form.IsModified) {
					if(++findCount > 1) {
						return true;
					}
				}
			}
			return false;
		}
	}

	/// <summary>
	/// Stores the last state of any mdi child window,
	/// so that the properties can be sillently set when new docs are created.
	/// </summary>
	internal FormWindowState	LastChildState {
		// Holds the last window state of a child, and is restored from and saved to settings with
		// the frame's own geometry.
		get {
			return _lastChildState;
		}
		set {
			_lastChildState = value;
		}
	}
	/// <summary>
	/// Adds a child to the mdi collection of children
	/// </summary>
	/// <param name="form">child to add</param>
	/// <remarks>
	/// Responsibility is partially transfered to the MainFrame object,
	/// which will automatically remove this child from the collection when the child gets closed.
	/// </remarks>
	internal void AddChild(ImageForm form)
	{
		// MdiParent is set before Show so the form opens inside the frame. The refresh afterwards
		// makes the menus reflect the new child.
		form.MdiParent = this;
		form.Show();
		UpdateWindowAfterOperation();
	}
	/// <summary>
	/// Updates the recent file list.
	/// </summary>
	/// <param name="path">the path to add or erase</param>
	/// <param name="success">true iff <c>path</c> is to be added to the list</param>
	/// <remarks>
	/// Alredy existing and new entries all gt into the list at the beginning.
	/// </remarks>
	public void UpdateRecentFiles(string path, bool success)
	{
		// A success adds the path to the recent list and a failure removes it; the list is written
		// back to settings and saved at once.
		if(success) {
			_recentFiles.AddPath(path);
		} else {
			_recentFiles.RemovePath(path);
		}
		// save into registry
		_settings.MruSetPaths(_recentFiles.Paths, _recentFiles.Count);
		_settings.Save();
	}
	/// <summary>
	/// Opens a file as an image/script document.
	/// </summary>
	/// <param name="path">file path</param>
	/// <returns>the child window</returns>
	/// <remarks>
	/// <para>
	/// Tries to ascertain the file as an image or as a script
	/// and open it accordingly.
	/// </para>
	/// <para>
	/// Automatically updates the MRU items
	/// if the operation succeedes.
	/// </para>
	/// </remarks>
	public Form OpenDocument(string path)
	{
		// Look up all open child documents and see if any one is the child repreenting the requested path
		foreach(Form form in MdiChildren) {
			// An open document is matched by exact string equality between its DocPath and the
			// requested path.
			IDocumentForm docForm = form as IDocumentForm;
			if(docForm != null && docForm.DocPath == path) {
				// Found the document, re-open it
				form.Activate();
				// An already open document is activated and reloaded instead of opened twice. The
				// recent list is updated only if Reload succeeds, but the form is returned either
				// way.
				if(docForm.Reload()) {
					UpdateRecentFiles(docForm.DocPath, true);
				}
				return form;
			}
		}

		// Create the appropriate MDI child
		Form	ret;
		
		ret = null;
		// The image test runs first, so a path accepted by both form types opens as an image.
		if(ImageForm.IsPathAccepted(path)) {
			ret = ImageForm.OpenDocument(path, this);
		} else if(ScriptForm.IsPathAccepted(path)) {
			ret = ScriptForm.OpenDocument(path, this);
		}
		// A null result removes the path from the recent list. For example, clicking a recent
		// entry whose file no longer opens drops that entry.
		UpdateRecentFiles(path, ret != null);
		UpdateWindowAfterOperation();
		return ret;
	}
	/// <summary>
	/// Fires the "open document" dialog, for img or script
	/// </summary>
	/// <param name="filter">document type filter</param>
	/// <param name="multi">multi-select flag</param>
	public Form OpenDocument(OpenDocumentFilter filter, bool multi)
	{
		OpenFileDialog	dlg = new OpenFileDialog();

		dlg.Multiselect = multi;
		// Every enum value sets a filter; each form's FilterOpen is expected to be a valid dialog
		// filter string.
		if(filter == OpenDocumentFilter.All) {
			dlg.Filter = ImageForm.FilterOpen + "|" + ScriptForm.FilterOpen;
		} else if(filter == OpenDocumentFilter.ImageOnly) {
			dlg.Filter = ImageForm.FilterOpen;
		} else if(filter == OpenDocumentFilter.ScriptOnly) {
			dlg.Filter = ScriptForm.FilterOpen;
		}
		if(dlg.ShowDialog() == DialogResult.OK) {
			Form	ret = null;

			// Each selected file is opened in turn, and the first non-null form is returned: if
			// the first of three files fails, the second file's form is returned.
			for(int i = 0; i < dlg.FileNames.Length; ++i) {
				Form	tmp = OpenDocument(dlg.FileNames[i]);
				if(ret == null) {
					ret = tmp;
				}
			}
			return ret;
		}
		// A cancelled dialog opens nothing and returns null.
		return null;
	}

// things
	private void miFileOpen_Click(object sender, System.EventArgs e)
	{
		// Multi-select is on, so several image and script files can be opened from one dialog.
		OpenDocument(OpenDocumentFilter.All, true);
	}

	private void miFileReload_Click(object sender, System.EventArgs e)
	{
		IDocumentForm imgForm = ActiveMdiChild as IDocumentForm;
		// Reload runs only when a document is active; the recent list is updated only on success,
		// but the GUI is refreshed in every case.
		if(imgForm != null && imgForm.Reload()) {
			UpdateRecentFiles(imgForm.DocPath, true);
		}
		// GUI
		UpdateWindowAfterOperation();
	}

	private void miFileSave_Click(object sender, System.EventArgs e)
	{
		IDocumentForm imgForm = ActiveMdiChild as IDocumentForm;
		// Save's result decides whether the path is recorded; the refresh then updates the Save
		// button, which depends on IsModified.
		if(imgForm != null && imgForm.Save()) {
			UpdateRecentFiles(imgForm.DocPath, true);
		}
		// GUI
		UpdateWindowAfterOperation();
	}

	private void miFileSaveAs_Click(object sender, System.EventArgs e)
	{
		IDocumentForm imgForm = ActiveMdiChild as IDocumentForm;
		// DocPath is read after SaveAs, so the recent list records the new path chosen in the
		// dialog.
		if(imgForm != null && imgForm.SaveAs()) {
			UpdateRecentFiles(imgForm.DocPath, true);
		}
		// GUI
		UpdateWindowAfterOperation();
	}

	private void miFileClose_Click(object sender, System.EventArgs e)
	{
		if (ActiveMdiChild != null) {
			// The child may refuse to close; the refresh runs in either case.
			ActiveMdiChild.Close();
		}
		// GUI
		UpdateWindowAfterOperation();
	}

	/// <summary>
	/// Returns true when a child stayed open and false when every child closed. CloseAll is set
	/// only for more than one child, so a single document is closed with the Standard status.
	/// </summary>
	private bool _DoCloseAll()
	{
		// actually, lets implement this - to save as we close,
		// but iterating the array, getting each child form,
		// asking it to close - it will ask us to save if CloseAllStatus is Normal
		// and MdiChildren.Length > 1
		if(MdiChildren.Length > 1) {
			CloseAllStatus = CloseStatus.CloseAll;
		} else {
			CloseAllStatus = CloseStatus.Standard;
		}

		// MdiChildren returns an array, so closing forms during the loop does not change the
		// sequence being iterated.
		foreach(Form form in MdiChildren) {
			form.Close();
			UpdateWindowAfterOperation(); // show user how we're doing
			// A form that is still visible after Close did not close, which is the only signal
			// this loop uses that closing was cancelled.
			if(form.Visible) {
				// ok, the form didn't really close, since it's visible
				// this might have been caused by the user pressing "Cancel",
				// or by setting "Cancel" what ever. Anyway, we can't keep going
				CloseAllStatus = CloseStatus.Standard;
				return true;
			}
		}

		// ok, all docs are closed - reset the close status to canceled, and
		// close the frame
		CloseAllStatus = CloseStatus.Standard;

		// False tells miFileExit_Click that every document closed and the frame may close.
		return false;
	}
	private void miFileCloseAll_Click(object sender, System.EventArgs e)
	{
		_DoCloseAll();
	}

	private void miFileRecentFiles_Click(object sender, RecentFilesEventArgs e)
	{
		// OpenDocument has already added or removed the path in the recent list before this status
		// is set.
		OpenDocument(e.Path);
		// Keep is reported back to the recent-file list for the clicked entry after OpenDocument
		// has already updated the list.
		e.Status = RecentFilesEventArgs.ItemStatus.Keep;
	}

	private void miFileExit_Click(object sender, System.EventArgs e)
	{
		// Documents are closed first, so any save prompts come before the frame itself closes;
		// a cancelled prompt keeps the frame open.
		if(!_DoCloseAll()) {
			// The frame closes only when no child stayed open.
			Close();
		}
	}

	private void miViewBestFit_Click(object sender, System.EventArgs e)
	{
		ImageForm		form = ActiveMdiChild as ImageForm;
		if(form != null) {
			// FitToParent is called only for image children; the refresh then shows the new zoom
			// in the combo and status bar.
			form.FitToParent();
		}
		UpdateWindowAfterOperation();
	}

	private void miViewZoomTo100_Click(object sender, System.EventArgs e)
	{
		ImageForm		activeForm = ActiveMdiChild as ImageForm;
		if(activeForm != null) {
			// After this, _UpdateGUIItems disables this command again because the zoom is 100.
			activeForm.Zoom100();
		}
		UpdateWindowAfterOperation();
	}
	public void miViewZoomIn_Click(object sender, System.EventArgs e)
	{
		ImageForm		activeForm = ActiveMdiChild as ImageForm;
		if(activeForm != null) {
			// The image changes its own zoom step; the refresh recomputes CanZoomIn and
			// CanZoomOut, which enable these commands.
			activeForm.ZoomIn(); // act accordingly
		}
		UpdateWindowAfterOperation(); // set tooltips/menu items according to the "new" situation
	}

	public void miViewZoomOut_Click(object sender, System.EventArgs e)
	{
		ImageForm form = ActiveMdiChild as ImageForm;
		if(form != null) {
			form.ZoomOut(); // act accordingly
		}
		UpdateWindowAfterOperation(); // set tooltips/menu items according to the "new" situation
	}

	private void miViewZoom_TextChanged(object sender, System.EventArgs e)
	{
		ImageForm form = ActiveMdiChild as ImageForm;
		if(form != null) {
			// SelectedIndex indexes ImageForm.ScaleRange because the constructor filled the combo
			// in that order.
			form.ZoomSet(miViewZoom.SelectedIndex);
		}
		UpdateWindowAfterOperation(); // set tooltips/menu items according to the "new" situation
	}

	/// <summary>
	/// Sets the commands mode to pan.
	/// </summary>
	private void miViewPan_Click(object sender, System.EventArgs e)
	{
		// The mode goes into the settings object but is not saved here; MainFrame_FormClosing
		// saves it.
		_mode = CmdMode.Pan;
		_settings.Menu_CmdMode = (int)_mode;
		miViewPan.Checked = true;
		miViewSelect.Checked = false;
	}

	/// <summary>
	/// Sets the commands mode to select.
	/// </summary>
	private void miViewSelect_Click(object sender, System.EventArgs e)
	{
		_mode = CmdMode.Select;
		_settings.Menu_CmdMode = (int)_mode;
		miViewSelect.Checked = true;
		miViewPan.Checked = false;
	}

	private void miViewPropertiesWindow_Click(object sender, System.EventArgs e)
	{
		// CheckOnClick flips Checked before Click is raised, so the handler reads the new state
		// and stores it at once.
		panelProperties.Visible = miViewPropertiesWindow.Checked;
		_settings.Menu_PropWnd = miViewPropertiesWindow.Checked;
		_settings.Save();
	}

	private void miViewStatusBar_Click(object sender, System.EventArgs e)
	{
		// Same pattern as the properties window: the new check state drives visibility and is
		// saved immediately.
		mainStatusBar.Visible = miViewStatusBar.Checked;
		_settings.Menu_StatusBar = miViewStatusBar.Checked;
		_settings.Save();
	}

	private void miImageUndo_Click(object sender, System.EventArgs e)
	{
		IDocumentForm imgForm = ActiveMdiChild as IDocumentForm;
		if(imgForm != null) {
			// Undo and Redo go through the document interface, so they work for any document form
			// that implements it.
			imgForm.Undo();
		}
		UpdateWindowAfterOperation();
	}

	private void miImageRedo_Click(object sender, System.EventArgs e)
	{
		IDocumentForm imgForm = ActiveMdiChild as IDocumentForm;
		if(imgForm != null) {
			imgForm.Redo();
		}
		UpdateWindowAfterOperation();
	}

	private void miImageCrop_Click(object sender, System.EventArgs e)
	{
		// The finally block restores the cursor even when the operation throws.
		Cursor.Current = Cursors.WaitCursor;
		try {
			ImageForm	imgForm = ActiveMdiChild as ImageForm;
			if(imgForm != null) {
				// Crop receives the history and new-document options; its menu item is enabled
				// only when the image has a selection.
				imgForm.Crop(KeepHist, InNewDoc);
			}
			UpdateWindowAfterOperation();
		} finally {
			Cursor.Current = Cursors.Default;
		}
	}

	private void miImageClone_Click(object sender, System.EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		try {
			ImageForm	imgForm = ActiveMdiChild as ImageForm;
			if(imgForm != null) {
				// Clone takes no options, unlike the other image operations.
				imgForm.Clone();
			}
			UpdateWindowAfterOperation();
		} finally {
			Cursor.Current = Cursors.Default;
		}
	}

	private void miImageFlipRotateFlipHorizontal_Click(object sender, System.EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		try {
			ImageForm	imgForm = ActiveMdiChild as ImageForm;
			if(imgForm != null) {
				imgForm.FlipHorizontal(KeepHist, InNewDoc);
			}
			UpdateWindowAfterOperation();
		} finally {
			Cursor.Current = Cursors.Default;
		}
	}

	private void miImageFlipRotateFlipVertical_Click(object sender, System.EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		try {
			ImageForm	imgForm = ActiveMdiChild as ImageForm;
			if(imgForm != null) {
				imgForm.FlipVertical(KeepHist, InNewDoc);
			}
			UpdateWindowAfterOperation();
		} finally {
			Cursor.Current = Cursors.Default;
		}
	}

	private void miImageFlipRotateRotate90_Click(object sender, System.EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		try {
			ImageForm	imgForm = ActiveMdiChild as ImageForm;
			if(imgForm != null) {
				imgForm.Rotate90(KeepHist, InNewDoc);
			}
			UpdateWindowAfterOperation();
		} finally {
			Cursor.Current = Cursors.Default;
		}
	}

	private void miImageFlipRotateRotate180_Click(object sender, System.EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		try {
			ImageForm	imgForm = ActiveMdiChild as ImageForm;
			if(imgForm != null) {
				imgForm.Rotate180(KeepHist, InNewDoc);
			}
			UpdateWindowAfterOperation();
		} finally {
			Cursor.Current = Cursors.Default;
		}
	}

	private void miImageFlipRotateRotate270_Click(object sender, System.EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		try {
			ImageForm	imgForm = ActiveMdiChild as ImageForm;
			if(imgForm != null) {
				imgForm.Rotate270(KeepHist, InNewDoc);
			}
			UpdateWindowAfterOperation();
		} finally {
			Cursor.Current = Cursors.Default;
		}
	}

	private void miImageHistogram_Click(object sender, System.EventArgs e)
	{
		ImageForm form = ActiveMdiChild as ImageForm;
		if(form != null) {
			Cursor.Current = Cursors.WaitCursor;
			try {
				// The histogram is computed first, so the dialog receives fresh data through
				// form.ImageHistogram.
				form.CalcHistogram();
			} finally {
				Cursor.Current = Cursors.Default;
			}
			Dialogs.HistogramDlg		dlg = new BlueNote.Dialogs.HistogramDlg(form.ImageHistogram, form.DocPath, form.IsGray);
			dlg.ShowDialog(this);
			// Refreshing after the dialog lets the properties panel draw the histogram that now
			// exists.
			UpdateWindowAfterOperation();
		}
	}

	private void miImageEqualizeHistogram_Click(object sender, System.EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		try {
			ImageForm imgForm = ActiveMdiChild as ImageForm;
			if(imgForm != null) {
				imgForm.EqualizeHistogram(KeepHist, InNewDoc);
			}
			UpdateWindowAfterOperation();
		} finally {
			Cursor.Current = Cursors.Default;
		}
	}

	private void miImageInvert_Click(object sender, System.EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		try {
			ImageForm imgForm = ActiveMdiChild as ImageForm;
			if(imgForm != null) {
				imgForm.Invert(KeepHist, InNewDoc);
			}
			UpdateWindowAfterOperation();
		} finally {
			Cursor.Current = Cursors.Default;
		}
	}

	private void miImageMakeGray_Click(object sender, System.EventArgs e)
	{	
		Cursor.Current = Cursors.WaitCursor;
		try {
			ImageForm imgForm = ActiveMdiChild as ImageForm;
			if(imgForm != null) {
				imgForm.MakeGray(KeepHist, InNewDoc);
			}
			UpdateWindowAfterOperation();
		} finally {
			Cursor.Current = Cursors.Default;
		}
	}

	private void miImageMake24b_Click(object sender, System.EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		try {
			ImageForm imgForm = ActiveMdiChild as ImageForm;
			if(imgForm != null) {
				imgForm.Make24b(KeepHist, InNewDoc);
			}
			UpdateWindowAfterOperation();
		} finally {
			Cursor.Current = Cursors.Default;
		}
	}

	private void miImageThresholding_Click(object sender, System.EventArgs e)
	{
		// The dialog is limited to 0..255 and starts from the last saved threshold; the operation
		// runs on the form the dialog exposes, not on a form taken from ActiveMdiChild.
		if(ActiveMdiChild is ImageForm) {
			Dialogs.FilterDlg dlg = new BlueNote.Dialogs.FilterDlg();
			dlg.Min = 0;
			dlg.Max = 255;
			dlg.Title = "Thresholding...";
			dlg.Desc = "Threshold:";
			dlg.Value = _settings.TrshDlg_Threshold;
			if(dlg.ShowDialog(this) == DialogResult.OK) {
				Cursor.Current = Cursors.WaitCursor;
				try {
					dlg.ImageForm.Thresholding(dlg.Value, KeepHist, InNewDoc);
					UpdateWindowAfterOperation();
				} finally {
					Cursor.Current = Cursors.Default;
				}
				// save last value
				_settings.TrshDlg_Threshold = dlg.Value;
				// Only an OK result stores and saves the threshold, so a cancelled dialog keeps
				// the previous value.
				_settings.Save();
			}
		}
	}

	private void miImageSplitRGB_Click(object sender, System.EventArgs e)
	{
		ImageForm form = ActiveMdiChild as ImageForm;
		if(form != null) {
			Cursor.Current = Cursors.WaitCursor;
			try {
				// SplitRGB takes no options; the refresh shows whatever child is active
				// afterwards.
				form.SplitRGB();
				UpdateWindowAfterOperation();
			} finally {
				Cursor.Current = Cursors.Default;
			}
		}
	}

	private void miImageMergeRGB_Click(object sender, System.EventArgs e)
	{
		Dialogs.MergeRgbDlg dlg = new BlueNote.Dialogs.MergeRgbDlg();
		if(dlg.ShowDialog(this) == DialogResult.OK) {
			Cursor.Current = Cursors.WaitCursor;
			try {
				// The red channel's form receives the merge, with the green and blue forms as
				// arguments; all three come from the dialog.
				dlg.Red.MergeRGB(dlg.Green, dlg.Blue);
				UpdateWindowAfterOperation();
			} finally {
				Cursor.Current = Cursors.Default;
			}
		}
	}

	private void miImageCalculator_Click(object sender, System.EventArgs e)
	{
		Dialogs.ImageCalculatorDlg dlg = new BlueNote.Dialogs.ImageCalculatorDlg();
		if(dlg.ShowDialog(this) == DialogResult.OK) {
			Cursor.Current = Cursors.WaitCursor;
			try {
				// Image-with-image and image-with-constant cases run on ImageForm1 (Arithmetic or
				// ArithmeticPost), while constant-with-image cases run on ImageForm2 through
				// ArithmeticPre, so the operand order of ArType is kept.
				switch(dlg.OpType) {
				case BlueNote.Dialogs.ImageCalculatorDlg.OperationType.ImageOpImage:
					dlg.ImageForm1.Arithmetic(dlg.ImageForm2, dlg.ArType, KeepHist, InNewDoc);
					break;
				case BlueNote.Dialogs.ImageCalculatorDlg.OperationType.ImageOpRgb:
					dlg.ImageForm1.ArithmeticPost(dlg.R2, dlg.G2, dlg.B2, dlg.ArType, KeepHist, InNewDoc);
					break;
				case BlueNote.Dialogs.ImageCalculatorDlg.OperationType.ImageOpValue:
					dlg.ImageForm1.ArithmeticPost(dlg.V2, dlg.ArType, KeepHist, InNewDoc);
					break;
				case BlueNote.Dialogs.ImageCalculatorDlg.OperationType.RgbOpImage:
					dlg.ImageForm2.ArithmeticPre(dlg.R1, dlg.G1, dlg.B1, dlg.ArType, KeepHist, InNewDoc);
					break;
				case BlueNote.Dialogs.ImageCalculatorDlg.OperationType.ValueOpImage:
					dlg.ImageForm2.ArithmeticPre(dlg.V1, dlg.ArType, KeepHist, InNewDoc);
					break;
				}
				UpdateWindowAfterOperation();
			} finally {
				Cursor.Current = Cursors.Default;
			}
		}
	}

	private void miFiltersMean_Click(object sender, System.EventArgs e)
	{
		if(ActiveMdiChild is ImageForm) {
			// Same dialog as thresholding, but no Min or Max is set here, so the dialog's own
			// defaults bound the size.
			Dialogs.FilterDlg dlg = new Dialogs.FilterDlg();
			dlg.Title = "Mean Filter...";
			dlg.Value = _settings.MeanDlg_Size;
			if(dlg.ShowDialog(this) == DialogResult.OK) {
				Cursor.Current = Cursors.WaitCursor;
				try {
					// Mean, Gaussian, Median, Sharpen and Laplace all follow this pattern with
					// their own saved size setting.
					dlg.ImageForm.Mean(dlg.Value, KeepHist, InNewDoc);
					UpdateWindowAfterOperation();
				} finally {
					Cursor.Current = Cursors.Default;
				}
			}
			// save settings
			_settings.MeanDlg_Size = dlg.Value;
			_settings.Save();
		}
	}

	private void miFiltersGaussian_Click(object sender, System.EventArgs e)
	{
		if(ActiveMdiChild is ImageForm) {
			Dialogs.FilterDlg dlg = new Dialogs.FilterDlg();
			dlg.Title = "Gaussian Filter...";
			dlg.Value = _settings.GaussDlg_Size;
			if(dlg.ShowDialog(this) == DialogResult.OK) {
				Cursor.Current = Cursors.WaitCursor;
				try {
					dlg.ImageForm.Gaussian(dlg.Value, KeepHist, InNewDoc);
					UpdateWindowAfterOperation();
				} finally {
					Cursor.Current = Cursors.Default;
				}
			}
			// save settings
			_settings.GaussDlg_Size = dlg.Value;
			_settings.Save();
		}
	}

	private void miFiltersMedian_Click(object sender, System.EventArgs e)
	{
		if(ActiveMdiChild is ImageForm) {
			Dialogs.FilterDlg dlg = new BlueNote.Dialogs.FilterDlg();
			dlg.Title = "Median Filter...";
			dlg.Value = _settings.MedianDlg_Size;
			if(dlg.ShowDialog(this) == DialogResult.OK) {
				Cursor.Current = Cursors.WaitCursor;
				try {
					dlg.ImageForm.Median(dlg.Value, KeepHist, InNewDoc);
					UpdateWindowAfterOperation();
				} finally {
					Cursor.Current = Cursors.Default;
				}
			}
			// save settings
			_settings.MedianDlg_Size = dlg.Value;
			_settings.Save();
		}
	}

	private void miFiltersSharpen_Click(object sender, System.EventArgs e)
	{
		if(ActiveMdiChild is ImageForm) {
			Dialogs.FilterDlg dlg = new BlueNote.Dialogs.FilterDlg();
			dlg.Title = "Sharpen Filter...";
			dlg.Value = _settings.SharpenDlg_Size;
			if(dlg.ShowDialog(this) == DialogResult.OK) {
				Cursor.Current = Cursors.WaitCursor;
				try {
					dlg.ImageForm.Sharpen(dlg.Value, KeepHist, InNewDoc);
					UpdateWindowAfterOperation();
				} finally {
					Cursor.Current = Cursors.Default;
				}
			}
			// save settings
			_settings.SharpenDlg_Size = dlg.Value;
			_settings.Save();
		}
	}

	private void miFiltersSobel_Click(object sender, System.EventArgs e)
	{
		ImageForm form = ActiveMdiChild as ImageForm;
		if(form != null) {
			Cursor.Current = Cursors.WaitCursor;
			try {
				// Sobel has no size parameter, so it runs directly without a dialog.
				form.Sobel(KeepHist, InNewDoc);
				UpdateWindowAfterOperation();
			} finally {
				Cursor.Current = Cursors.Default;
			}
		}
	}

	private void miFiltersLaplace_Click(object sender, System.EventArgs e)
	{
		if(ActiveMdiChild is ImageForm) {
			Dialogs.FilterDlg dlg = new BlueNote.Dialogs.FilterDlg();
			dlg.Title = "Laplace Filter...";
			dlg.Value = _settings.LaplaceDlg_Size;
			if(dlg.ShowDialog(this) == DialogResult.OK) {
				Cursor.Current = Cursors.WaitCursor;
				try {
					dlg.ImageForm.Laplace(dlg.Value, KeepHist, InNewDoc);
					UpdateWindowAfterOperation();
				} finally {
					Cursor.Current = Cursors.Default;
				}
			}
			// save settings
			_settings.LaplaceDlg_Size = dlg.Value;
			_settings.Save();
		}
	}

	private void miFiltersConvolve_Click(object sender, System.EventArgs e)
	{
		if(ActiveMdiChild is ImageForm) {
			Dialogs.ConvolveDlg dlg = new Dialogs.ConvolveDlg();
			// The kernel is stored as text and parsed back here; ToString below writes it in the
			// form Parse reads, so the value round-trips across sessions.
			dlg.Kernel = BnFilter.Filter.Kernel.Parse(_settings.ConvolveDlg_Kernel);
			if(dlg.ShowDialog(this) == DialogResult.OK) {
				Cursor.Current = Cursors.WaitCursor;
				try {
					dlg.ImageForm.Convolve(dlg.Kernel, KeepHist, InNewDoc);
					UpdateWindowAfterOperation();
				} finally {
					Cursor.Current = Cursors.Default;
				}
			}
			// save settings
			_settings.ConvolveDlg_Kernel = dlg.Kernel.ToString();
			_settings.Save();
		}
	}

	private void miMorphologyElementary_Click(object sender, System.EventArgs e)
	{
		if(ActiveMdiChild is ImageForm) {
			Dialogs.MorphoDlg dlg = new Dialogs.MorphoDlg(Dialogs.MorphoDlg.Mode.Elementary);
			if(dlg.ShowDialog(this) == DialogResult.OK) {
				Cursor.Current = Cursors.WaitCursor;
				try {
					// A null result means the morphological expression was not applied and an
					// error is shown; only a result that is not null is added to the saved
					// morphology history.
					if(dlg.InputImage.PerformMorphology(dlg.Mol, KeepHist, InNewDoc) == null) {
						MessageBox.Show("Invalid morphological filter", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					} else {
						BlueNoteSettings	settings = new BlueNoteSettings();
						// A separate settings instance is created, given the new history entry and
						// saved at once, without going through _settings.
						settings.MorphoHistoryDlg_AddItem(dlg.Mol);
						settings.Save();
					}
					UpdateWindowAfterOperation();
				} finally {
					Cursor.Current = Cursors.Default;
				}
			}
		}
	}

	private void miMorphologyFilters_Click(object sender, System.EventArgs e)
	{
		if(ActiveMdiChild is ImageForm) {
			// Same flow as the elementary dialog; only the dialog mode differs.
			Dialogs.MorphoDlg dlg = new Dialogs.MorphoDlg(Dialogs.MorphoDlg.Mode.Filters);
			if(dlg.ShowDialog(this) == DialogResult.OK) {
				Cursor.Current = Cursors.WaitCursor;
				try {
					if(dlg.InputImage.PerformMorphology(dlg.Mol, KeepHist, InNewDoc) == null) {
						MessageBox.Show("Invalid morphological filter", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					} else {
						BlueNoteSettings	settings = new BlueNoteSettings();
						settings.MorphoHistoryDlg_AddItem(dlg.Mol);
						settings.Save();
					}
					UpdateWindowAfterOperation();
				} finally {
					Cursor.Current = Cursors.Default;
				}
			}
		}
	}

	private void miMorphologyHighPass_Click(object sender, System.EventArgs e)
	{
		if(ActiveMdiChild is ImageForm) {
			// Same flow again in HighPass mode.
			Dialogs.MorphoDlg dlg = new Dialogs.MorphoDlg(Dialogs.MorphoDlg.Mode.HighPass);
			if(dlg.ShowDialog(this) == DialogResult.OK) {
				Cursor.Current = Cursors.WaitCursor;
				try {
					if(dlg.InputImage.PerformMorphology(dlg.Mol, KeepHist, InNewDoc) == null) {
						MessageBox.Show("Invalid morphological filter", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					} else {
						BlueNoteSettings	settings = new BlueNoteSettings();
						settings.MorphoHistoryDlg_AddItem(dlg.Mol);
						settings.Save();
					}
					UpdateWindowAfterOperation();
				} finally {
					Cursor.Current = Cursors.Default;
				}
			}
		}
	}

	private void miMorphologyHitAndMiss_Click(object sender, System.EventArgs e)
	{
		ImageForm	form = ActiveMdiChild as ImageForm;
		if(form != null) {
			// The dialog receives the image and document name and handles its own results; nothing
			// is refreshed here afterwards.
			Dialogs.MorphoHitAndMissDlg dlg = new Dialogs.MorphoHitAndMissDlg(form.Image, form.DocName);
			dlg.ShowDialog(this);
		}
	}

	private void miGeodeticTransformation_Click(object sender, System.EventArgs e)
	{
		if(ActiveMdiChild is ImageForm) {
			// This dialog is given no document, only shown when an image is active.
			Dialogs.MorphoGeoTransformDlg dlg = new Dialogs.MorphoGeoTransformDlg();
			dlg.ShowDialog(this);
		}
	}
 
	private void miMorphologyGranulometry_Click(object sender, System.EventArgs e)
	{
		ImageForm form = ActiveMdiChild as ImageForm;
		if(form != null) {
			// Like hit-and-miss, the dialog receives the image and name and handles its own
			// results.
			Dialogs.MorphoGranulometryDlg dlg = new Dialogs.MorphoGranulometryDlg(form.Image, form.DocName);
			dlg.ShowDialog(this);
		}
	}

	private void miMorphologyHistory_Click(object sender, System.EventArgs e)
	{
		if(ActiveMdiChild is ImageForm) {
			Dialogs.MorphoHistoryDlg dlg = new Dialogs.MorphoHistoryDlg();
			if(dlg.ShowDialog(this) == DialogResult.OK) {
				Cursor.Current = Cursors.WaitCursor;
				try {
					// A history entry chosen again is added again to the history on success,
					// through the same steps as the other morphology commands.
					if(dlg.InputImage.PerformMorphology(dlg.Mol, KeepHist, InNewDoc) == null) {
						MessageBox.Show("Invalid morphological filter", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					} else {
						BlueNoteSettings	settings = new BlueNoteSettings();
						settings.MorphoHistoryDlg_AddItem(dlg.Mol);
						settings.Save();
					}
					UpdateWindowAfterOperation();
				} finally {
					Cursor.Current = Cursors.Default;
				}
			}
		}
	}

	private void miScriptOpen_Click(object sender, System.EventArgs e)
	{
		// AppFrame refers to this frame once Load has run; only script files are offered.
		AppFrame.OpenDocument(OpenDocumentFilter.ScriptOnly, true);
	}

	private void miScriptNew_Click(object sender, System.EventArgs e)
	{
		// NewDocument may return null, in which case nothing is shown but the GUI is still
		// refreshed.
		ScriptForm form = ScriptForm.NewDocument();
		if(form != null) {
			form.MdiParent = this;
			form.Show();
		}
		UpdateWindowAfterOperation();
	}
	private void miScriptVerify_Click(object sender, System.EventArgs e)
	{
		ScriptForm form = ActiveMdiChild as ScriptForm;
		if(form != null) {
			// The script menu commands call the active ScriptForm's own button handlers, passing
			// on the frame's sender and arguments.
			form.cmdVerify_Click(sender, e);
		}
	}

	private void miScriptRun_Click(object sender, System.EventArgs e)
	{
		ScriptForm form = ActiveMdiChild as ScriptForm;
		if(form != null) {
			form.cmdRun_Click(sender, e);
		}
	}

	private void miScriptStep_Click(object sender, System.EventArgs e)
	{
		ScriptForm form = ActiveMdiChild as ScriptForm;
		if(form != null) {
			form.cmdStep_Click(sender, e);
		}
	}

	private void miScriptRestart_Click(object sender, System.EventArgs e)
	{
		ScriptForm form = ActiveMdiChild as ScriptForm;
		if(form != null) {
			form.cmdRestart_Click(sender, e);
		}
	}

	private void miOptionsRememberHistory_Click(object sender, System.EventArgs e)
	{
		// update settings
		_settings.Menu_RememberHist = miOptionsRememberHistory.Checked;
		// The two options exclude each other: turning Remember History on turns Results in New
		// Document off. Turning an option off leaves the other unchanged.
		if(_settings.Menu_RememberHist) {
			miOptionsResultsInNewDocument.Checked = false;
			_settings.Menu_ResultsNewDoc = miOptionsResultsInNewDocument.Checked;
		}
		_settings.Save();
	}

	private void miOptionsResultsInNewDocument_Click(object sender, System.EventArgs e)
	{
		// update settings
		_settings.Menu_ResultsNewDoc = miOptionsResultsInNewDocument.Checked;
		// The reverse of the rule above: turning Results in New Document on turns Remember History
		// off.
		if(_settings.Menu_ResultsNewDoc) {
			miOptionsRememberHistory.Checked = false;
			_settings.Menu_RememberHist = miOptionsRememberHistory.Checked;
		}
		_settings.Save();
	}

	private void miOptionsMoreOptions_Click(object sender, System.EventArgs e)
	{
		MessageBox.Show("Not Implemented yet", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
	}

	private void miWindowHorizontal_Click(object sender, System.EventArgs e)
	{
		// The three layout commands arrange the open children; they are enabled only when a
		// document is active.
		LayoutMdi(System.Windows.Forms.MdiLayout.TileHorizontal);
	}

	private void miWindowVertical_Click(object sender, System.EventArgs e)
	{
		LayoutMdi(System.Windows.Forms.MdiLayout.TileVertical);
	}

	private void miWindowCascade_Click(object sender, System.EventArgs e)
	{
		LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);
	}

	/// <summary>
	/// Public so code outside the menu handler can show the About dialog with this frame as owner.
	/// </summary>
	public void About()
	{
		Dialogs.AboutDlg dlg = new Dialogs.AboutDlg();
		dlg.ShowDialog(this);
	}

	private void miHelpAbout_Click(object sender, System.EventArgs e)
	{
		About();
	}

	private void cmdCalcHist_Click(object sender, System.EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		try {
			ImageForm form = ActiveMdiChild as ImageForm;
			if(form != null) {
				// Computing the histogram and then refreshing makes pictHistogram visible and
				// drawn, since both depend on ImageHistogram being non-null.
				form.CalcHistogram();
			}
			UpdateWindowAfterOperation();
		} finally {
			Cursor.Current = Cursors.Default;
		}
	}

	private void pictHistogram_Click(object sender, System.EventArgs e)
	{
		// Clicking the small histogram opens the full histogram dialog, which computes the
		// histogram again first.
		miImageHistogram_Click(sender, e);
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		// Disposes the designer component container only when called with disposing set to true,
		// then lets the base form release its own resources.
		if( disposing )
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrame));
		this.mainMenu = new System.Windows.Forms.MenuStrip();
		this.miFile = new System.Windows.Forms.ToolStripMenuItem();
		this.miFileOpen = new System.Windows.Forms.ToolStripMenuItem();
		this.miFileReload = new System.Windows.Forms.ToolStripMenuItem();
		this.miFileSave = new System.Windows.Forms.ToolStripMenuItem();
		this.miFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
		this.miFileSep1 = new System.Windows.Forms.ToolStripSeparator();
		this.miFileClose = new System.Windows.Forms.ToolStripMenuItem();
		this.miFileCloseAll = new System.Windows.Forms.ToolStripMenuItem();
		this.miFileSep2 = new System.Windows.Forms.ToolStripSeparator();
		this.miFileRecentFiles = new System.Windows.Forms.ToolStripMenuItem();
		this.miFileSep3 = new System.Windows.Forms.ToolStripSeparator();
		this.miFileExit = new System.Windows.Forms.ToolStripMenuItem();
		this.miView = new System.Windows.Forms.ToolStripMenuItem();
		this.miViewBestFit = new System.Windows.Forms.ToolStripMenuItem();
		this.miViewZoomTo100 = new System.Windows.Forms.ToolStripMenuItem();
		this.miViewZoomIn = new System.Windows.Forms.ToolStripMenuItem();
		this.miViewZoomOut = new System.Windows.Forms.ToolStripMenuItem();
		this.miViewZoom = new System.Windows.Forms.ToolStripComboBox();
		this.miViewSep1 = new System.Windows.Forms.ToolStripSeparator();
		this.miViewPan = new System.Windows.Forms.ToolStripMenuItem();
		this.miViewSelect = new System.Windows.Forms.ToolStripMenuItem();
		this.miViewSep2 = new System.Windows.Forms.ToolStripSeparator();
		this.miViewPropertiesWindow = new System.Windows.Forms.ToolStripMenuItem();
		this.miViewStatusBar = new System.Windows.Forms.ToolStripMenuItem();
		this.miImage = new System.Windows.Forms.ToolStripMenuItem();
		this.miImageUndo = new System.Windows.Forms.ToolStripMenuItem();
		this.miImageRedo = new System.Windows.Forms.ToolStripMenuItem();
		this.miImageSep1 = new System.Windows.Forms.ToolStripSeparator();
		this.miImageCrop = new System.Windows.Forms.ToolStripMenuItem();
		this.miImageClone = new System.Windows.Forms.ToolStripMenuItem();
		this.miImageFlipRotate = new System.Windows.Forms.ToolStripMenuItem();
		this.miImageFlipRotateFlipHorizontal = new System.Windows.Forms.ToolStripMenuItem();
		this.miImageFlipRotateFlipVertical = new System.Windows.Forms.ToolStripMenuItem();
		this.miImageFlipRotateSep1 = new System.Windows.Forms.ToolStripSeparator();
		this.miImageFlipRotateRotate90 = new System.Windows.Forms.ToolStripMenuItem();
		this.miImageFlipRotateRotate180 = new System.Windows.Forms.ToolStripMenuItem();
		this.miImageFlipRotateRotate270 = new System.Windows.Forms.ToolStripMenuItem();
		this.miImageSep2 = new System.Windows.Forms.ToolStripSeparator();
		this.miImageHistogram = new System.Windows.Forms.ToolStripMenuItem();
		this.miImageEqualizeHistogram = new System.Windows.Forms.ToolStripMenuItem();
		this.miImageSep3 = new System.Windows.Forms.ToolStripSeparator();
		this.miImageInvert = new System.Windows.Forms.ToolStripMenuItem();
		this.miImageMakeGray = new System.Windows.Forms.ToolStripMenuItem();
		this.miImageMake24b = new System.Windows.Forms.ToolStripMenuItem();
		this.miImageThresholding = new System.Windows.Forms.ToolStripMenuItem();
		this.miImageSplitRGB = new System.Windows.Forms.ToolStripMenuItem();
		this.miImageMergeRGB = new System.Windows.Forms.ToolStripMenuItem();
		this.miImageSep4 = new System.Windows.Forms.ToolStripSeparator();
		this.miImageCalculator = new System.Windows.Forms.ToolStripMenuItem();
		this.miFilters = new System.Windows.Forms.ToolStripMenuItem();
		this.miFiltersMean = new System.Windows.Forms.ToolStripMenuItem();
		this.miFiltersGaussian = new System.Windows.Forms.ToolStripMenuItem();
		this.miFiltersMedian = new System.Windows.Forms.ToolStripMenuItem();
		this.miFiltersSep1 = new System.Windows.Forms.ToolStripSeparator();
		this.miFiltersSharpen = new System.Windows.Forms.ToolStripMenuItem();
		this.miFiltersSobel = new System.Windows.Forms.ToolStripMenuItem();
		this.miFiltersLaplace = new System.Windows.Forms.ToolStripMenuItem();
		this.miFiltersSep2 = new System.Windows.Forms.ToolStripSeparator();
		this.miFiltersConvolve = new System.Windows.Forms.ToolStripMenuItem();
		this.miMorphology = new System.Windows.Forms.ToolStripMenuItem();
		this.miMorphologyElementary = new System.Windows.Forms.ToolStripMenuItem();
		this.miMorphologyFilters = new System.Windows.Forms.ToolStripMenuItem();
		this.miMorphologyHighPass = new System.Windows.Forms.ToolStripMenuItem();
		this.miMorphologySep1 = new System.Windows.Forms.ToolStripSeparator();
		this.miMorphologyHitAndMiss = new System.Windows.Forms.ToolStripMenuItem();
		this.miMorphologyGeodeticTransformation = new System.Windows.Forms.ToolStripMenuItem();
		this.miMorphologyGranulometry = new System.Windows.Forms.ToolStripMenuItem();
		this.miMorphologySep2 = new System.Windows.Forms.ToolStripSeparator();
		this.miMorphologyHistory = new System.Windows.Forms.ToolStripMenuItem();
		this.miScript = new System.Windows.Forms.ToolStripMenuItem();
		this.miScriptOpen = new System.Windows.Forms.ToolStripMenuItem();
		this.miScriptNew = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.miScriptVerify = new System.Windows.Forms.ToolStripMenuItem();
		this.miScriptRun = new System.Windows.Forms.ToolStripMenuItem();
		this.miScriptStep = new System.Windows.Forms.ToolStripMenuItem();
		this.miScriptRestart = new System.Windows.Forms.ToolStripMenuItem();
		this.miOptions = new System.Windows.Forms.ToolStripMenuItem();
		this.miOptionsRememberHistory = new System.Windows.Forms.ToolStripMenuItem();
		this.miOptionsResultsInNewDocument = new System.Windows.Forms.ToolStripMenuItem();
		this.miOptionsSep1 = new System.Windows.Forms.ToolStripSeparator();
		this.miOptionsMoreOptions = new System.Windows.Forms.ToolStripMenuItem();
		this.miWindow = new System.Windows.Forms.ToolStripMenuItem();
		this.miWindowHorizontal = new System.Windows.Forms.ToolStripMenuItem();
		this.miWindowVertical = new System.Windows.Forms.ToolStripMenuItem();
		this.miWindowCascade = new System.Windows.Forms.ToolStripMenuItem();
		this.miWindowSep1 = new System.Windows.Forms.ToolStripSeparator();
		this.miWindowChildWindows = new System.Windows.Forms.ToolStripMenuItem();
		this.miHelp = new System.Windows.Forms.ToolStripMenuItem();
		this.miHelpHelp = new System.Windows.Forms.ToolStripMenuItem();
		this.miHelpSep1 = new System.Windows.Forms.ToolStripSeparator();
		this.miHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
		this.mainToolbar = new System.Windows.Forms.ToolStrip();
		this.tiFileOpen = new System.Windows.Forms.ToolStripButton();
		this.tiFileSave = new System.Windows.Forms.ToolStripButton();
		this.tiSep1 = new System.Windows.Forms.ToolStripSeparator();
		this.tiViewBestFit = new System.Windows.Forms.ToolStripButton();
		this.tiViewZoomIn = new System.Windows.Forms.ToolStripButton();
		this.tiViewZoomOut = new System.Windows.Forms.ToolStripButton();
		this.tiSep2 = new System.Windows.Forms.ToolStripSeparator();
		this.tiImageInvert = new System.Windows.Forms.ToolStripButton();
		this.tiImageMakeGray = new System.Windows.Forms.ToolStripButton();
		this.tiImageThresholding = new System.Windows.Forms.ToolStripButton();
		this.tiImageCalculator = new System.Windows.Forms.ToolStripButton();
		this.tiSep3 = new System.Windows.Forms.ToolStripSeparator();
		this.tiMorphologyElementary = new System.Windows.Forms.ToolStripButton();
		this.tiMorphologyFilters = new System.Windows.Forms.ToolStripButton();
		this.tiMorphologyHighPass = new System.Windows.Forms.ToolStripButton();
		this.tiSep4 = new System.Windows.Forms.ToolStripSeparator();
		this.tiMorphologyHitAndMiss = new System.Windows.Forms.ToolStripButton();
		this.tiMorphologyGeodeticTransformation = new System.Windows.Forms.ToolStripButton();
		this.tiMorphologyGranulometry = new System.Windows.Forms.ToolStripButton();
		this.tiSep5 = new System.Windows.Forms.ToolStripSeparator();
		this.tiMorphologyHistory = new System.Windows.Forms.ToolStripButton();
		this.tiSep6 = new System.Windows.Forms.ToolStripSeparator();
		this.tiHelpAbout = new System.Windows.Forms.ToolStripButton();
		this.mainStatusBar = new System.Windows.Forms.StatusStrip();
		this.tssBitmapZoom = new System.Windows.Forms.ToolStripStatusLabel();
		this.tssBitmapSize = new System.Windows.Forms.ToolStripStatusLabel();
		this.tssBitmapBpp = new System.Windows.Forms.ToolStripStatusLabel();
		this.tssBitmapFormat = new System.Windows.Forms.ToolStripStatusLabel();
		this.tssMousePosition = new System.Windows.Forms.ToolStripStatusLabel();
		this.tssColor = new System.Windows.Forms.ToolStripStatusLabel();
		this.tssMouseRGB = new System.Windows.Forms.ToolStripStatusLabel();
		this.tssInfo = new System.Windows.Forms.ToolStripStatusLabel();
		this.panelProperties = new System.Windows.Forms.Panel();
		this.grpImage = new System.Windows.Forms.GroupBox();
		this.pictHistogram = new System.Windows.Forms.PictureBox();
		this.txtImageSize = new System.Windows.Forms.TextBox();
		this.txtImageFormat = new System.Windows.Forms.TextBox();
		this.txtImageType = new System.Windows.Forms.TextBox();
		this.lblSize = new System.Windows.Forms.Label();
		this.cmdCalcHist = new System.Windows.Forms.Button();
		this.lblImageType = new System.Windows.Forms.Label();
		this.lblImageFormat = new System.Windows.Forms.Label();
		this.mainMenu.SuspendLayout();
		this.mainToolbar.SuspendLayout();
		this.mainStatusBar.SuspendLayout();
		this.panelProperties.SuspendLayout();
		this.grpImage.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictHistogram)).BeginInit();
		this.SuspendLayout();
		// 
		// mainMenu
		// 
		this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFile,
            this.miView,
            this.miImage,
            this.miFilters,
            this.miMorphology,
            this.miScript,
            this.miOptions,
            this.miWindow,
            this.miHelp});
		this.mainMenu.Location = new System.Drawing.Point(0, 0);
		this.mainMenu.Name = "mainMenu";
		this.mainMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
		this.mainMenu.Size = new System.Drawing.Size(792, 24);
		this.mainMenu.TabIndex = 2;
		this.mainMenu.Text = "mainMenu";
		// 
		// miFile
		// 
		this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFileOpen,
            this.miFileReload,
            this.miFileSave,
            this.miFileSaveAs,
            this.miFileSep1,
            this.miFileClose,
            this.miFileCloseAll,
            this.miFileSep2,
            this.miFileRecentFiles,
            this.miFileSep3,
            this.miFileExit});
		this.miFile.Name = "miFile";
		this.miFile.Size = new System.Drawing.Size(35, 20);
		this.miFile.Text = "&File";
		// 
		// miFileOpen
		// 
		this.miFileOpen.Image = global::BlueNote.Properties.Resources.folder_open_slide;
		this.miFileOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.miFileOpen.Name = "miFileOpen";
		this.miFileOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
		this.miFileOpen.Size = new System.Drawing.Size(144, 22);
		this.miFileOpen.Text = "&Open";
		this.miFileOpen.Click += new System.EventHandler(this.miFileOpen_Click);
		// 
		// miFileReload
		// 
		this.miFileReload.Image = global::BlueNote.Properties.Resources.folder__arrow;
		this.miFileReload.Name = "miFileReload";
		this.miFileReload.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
		this.miFileReload.Size = new System.Drawing.Size(144, 22);
		this.miFileReload.Text = "&Reload";
		this.miFileReload.Click += new System.EventHandler(this.miFileReload_Click);
		// 
		// miFileSave
		// 
		this.miFileSave.Image = global::BlueNote.Properties.Resources.disk;
		this.miFileSave.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.miFileSave.Name = "miFileSave";
		this.miFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
		this.miFileSave.Size = new System.Drawing.Size(144, 22);
		this.miFileSave.Text = "&Save";
		this.miFileSave.Click += new System.EventHandler(this.miFileSave_Click);
		// 
		// miFileSaveAs
		// 
		this.miFileSaveAs.Image = global::BlueNote.Properties.Resources.disk__pencil;
		this.miFileSaveAs.Name = "miFileSaveAs";
		this.miFileSaveAs.Size = new System.Drawing.Size(144, 22);
		this.miFileSaveAs.Text = "Save &As";
		this.miFileSaveAs.Click += new System.EventHandler(this.miFileSaveAs_Click);
		// 
		// miFileSep1
		// 
		this.miFileSep1.Name = "miFileSep1";
		this.miFileSep1.Size = new System.Drawing.Size(141, 6);
		// 
		// miFileClose
		// 
		this.miFileClose.Name = "miFileClose";
		this.miFileClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F4)));
		this.miFileClose.Size = new System.Drawing.Size(144, 22);
		this.miFileClose.Text = "&Close";
		this.miFileClose.Click += new System.EventHandler(this.miFileClose_Click);
		// 
		// miFileCloseAll
		// 
		this.miFileCloseAll.Name = "miFileCloseAll";
		this.miFileCloseAll.Size = new System.Drawing.Size(144, 22);
		this.miFileCloseAll.Text = "Close A&ll";
		this.miFileCloseAll.Click += new System.EventHandler(this.miFileCloseAll_Click);
		// 
		// miFileSep2
		// 
		this.miFileSep2.Name = "miFileSep2";
		this.miFileSep2.Size = new System.Drawing.Size(141, 6);
		// 
		// miFileRecentFiles
		// 
		this.miFileRecentFiles.Name = "miFileRecentFiles";
		this.miFileRecentFiles.Size = new System.Drawing.Size(144, 22);
		this.miFileRecentFiles.Text = "Recent Files";
		// 
		// miFileSep3
		// 
		this.miFileSep3.Name = "miFileSep3";
		this.miFileSep3.Size = new System.Drawing.Size(141, 6);
		// 
		// miFileExit
		// 
		this.miFileExit.Name = "miFileExit";
		this.miFileExit.Size = new System.Drawing.Size(144, 22);
		this.miFileExit.Text = "E&xit";
		this.miFileExit.Click += new System.EventHandler(this.miFileExit_Click);
		// 
		// miView
		// 
		this.miView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miViewBestFit,
            this.miViewZoomTo100,
            this.miViewZoomIn,
            this.miViewZoomOut,
            this.miViewZoom,
            this.miViewSep1,
            this.miViewPan,
            this.miViewSelect,
            this.miViewSep2,
            this.miViewPropertiesWindow,
            this.miViewStatusBar});
		this.miView.Name = "miView";
		this.miView.Size = new System.Drawing.Size(41, 20);
		this.miView.Text = "&View";
		// 
		// miViewBestFit
		// 
		this.miViewBestFit.Image = global::BlueNote.Properties.Resources.magnifier_zoom_fit;
		this.miViewBestFit.Name = "miViewBestFit";
		this.miViewBestFit.ShortcutKeys = ((System.Windows.Forms.Keys)((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton)
						| System.Windows.Forms.Keys.MButton)
						| System.Windows.Forms.Keys.Space)
						| System.Windows.Forms.Keys.Control))));
		this.miViewBestFit.Size = new System.Drawing.Size(196, 22);
		this.miViewBestFit.Text = "Best &Fit";
		this.miViewBestFit.Click += new System.EventHandler(this.miViewBestFit_Click);
		// 
		// miViewZoomTo100
		// 
		this.miViewZoomTo100.Image = global::BlueNote.Properties.Resources.magnifier_zoom_actual_equal;
		this.miViewZoomTo100.Name = "miViewZoomTo100";
		this.miViewZoomTo100.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton)
						| System.Windows.Forms.Keys.Space)
						| System.Windows.Forms.Keys.Control))));
		this.miViewZoomTo100.Size = new System.Drawing.Size(196, 22);
		this.miViewZoomTo100.Text = "Zoom to &100%";
		this.miViewZoomTo100.Click += new System.EventHandler(this.miViewZoomTo100_Click);
		// 
		// miViewZoomIn
		// 
		this.miViewZoomIn.Image = global::BlueNote.Properties.Resources.magnifier_zoom;
		this.miViewZoomIn.Name = "miViewZoomIn";
		this.miViewZoomIn.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton)
						| System.Windows.Forms.Keys.Space)
						| System.Windows.Forms.Keys.Control)));
		this.miViewZoomIn.Size = new System.Drawing.Size(196, 22);
		this.miViewZoomIn.Text = "Zoom &In";
		this.miViewZoomIn.Click += new System.EventHandler(this.miViewZoomIn_Click);
		// 
		// miViewZoomOut
		// 
		this.miViewZoomOut.Image = global::BlueNote.Properties.Resources.magnifier_zoom_out;
		this.miViewZoomOut.Name = "miViewZoomOut";
		this.miViewZoomOut.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space)
						| System.Windows.Forms.Keys.Control))));
		this.miViewZoomOut.Size = new System.Drawing.Size(196, 22);
		this.miViewZoomOut.Text = "Zoom &Out";
		this.miViewZoomOut.Click += new System.EventHandler(this.miViewZoomOut_Click);
		// 
		// miViewZoom
		// 
		this.miViewZoom.Name = "miViewZoom";
		this.miViewZoom.Size = new System.Drawing.Size(120, 21);
		this.miViewZoom.Text = "100%";
		this.miViewZoom.TextChanged += new System.EventHandler(this.miViewZoom_TextChanged);
		// 
		// miViewSep1
		// 
		this.miViewSep1.Name = "miViewSep1";
		this.miViewSep1.Size = new System.Drawing.Size(193, 6);
		// 
		// miViewPan
		// 
		this.miViewPan.Checked = true;
		this.miViewPan.CheckState = System.Windows.Forms.CheckState.Checked;
		this.miViewPan.Name = "miViewPan";
		this.miViewPan.Size = new System.Drawing.Size(196, 22);
		this.miViewPan.Text = "&Pan";
		this.miViewPan.Click += new System.EventHandler(this.miViewPan_Click);
		// 
		// miViewSelect
		// 
		this.miViewSelect.Name = "miViewSelect";
		this.miViewSelect.Size = new System.Drawing.Size(196, 22);
		this.miViewSelect.Text = "&Select";
		this.miViewSelect.Click += new System.EventHandler(this.miViewSelect_Click);
		// 
		// miViewSep2
		// 
		this.miViewSep2.Name = "miViewSep2";
		this.miViewSep2.Size = new System.Drawing.Size(193, 6);
		// 
		// miViewPropertiesWindow
		// 
		this.miViewPropertiesWindow.Checked = true;
		this.miViewPropertiesWindow.CheckOnClick = true;
		this.miViewPropertiesWindow.CheckState = System.Windows.Forms.CheckState.Checked;
		this.miViewPropertiesWindow.Name = "miViewPropertiesWindow";
		this.miViewPropertiesWindow.Size = new System.Drawing.Size(196, 22);
		this.miViewPropertiesWindow.Text = "Properties &Window";
		this.miViewPropertiesWindow.Click += new System.EventHandler(this.miViewPropertiesWindow_Click);
		// 
		// miViewStatusBar
		// 
		this.miViewStatusBar.Checked = true;
		this.miViewStatusBar.CheckOnClick = true;
		this.miViewStatusBar.CheckState = System.Windows.Forms.CheckState.Checked;
		this.miViewStatusBar.Name = "miViewStatusBar";
		this.miViewStatusBar.Size = new System.Drawing.Size(196, 22);
		this.miViewStatusBar.Text = "Status &Bar";
		this.miViewStatusBar.Click += new System.EventHandler(this.miViewStatusBar_Click);
		// 
		// miImage
		// 
		this.miImage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miImageUndo,
            this.miImageRedo,
            this.miImageSep1,
            this.miImageCrop,
            this.miImageClone,
            this.miImageFlipRotate,
            this.miImageSep2,
            this.miImageHistogram,
            this.miImageEqualizeHistogram,
            this.miImageSep3,
            this.miImageInvert,
            this.miImageMakeGray,
            this.miImageMake24b,
            this.miImageThresholding,
            this.miImageSplitRGB,
            this.miImageMergeRGB,
            this.miImageSep4,
            this.miImageCalculator});
		this.miImage.Name = "miImage";
		this.miImage.Size = new System.Drawing.Size(49, 20);
		this.miImage.Text = "&Image";
		// 
		// miImageUndo
		// 
		this.miImageUndo.Image = global::BlueNote.Properties.Resources.arrow_180;
		this.miImageUndo.Name = "miImageUndo";
		this.miImageUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
		this.miImageUndo.Size = new System.Drawing.Size(167, 22);
		this.miImageUndo.Text = "&Undo";
		this.miImageUndo.Click += new System.EventHandler(this.miImageUndo_Click);
		// 
		// miImageRedo
		// 
		this.miImageRedo.Image = global::BlueNote.Properties.Resources.arrow;
		this.miImageRedo.Name = "miImageRedo";
		this.miImageRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
		this.miImageRedo.Size = new System.Drawing.Size(167, 22);
		this.miImageRedo.Text = "&Redo";
		this.miImageRedo.Click += new System.EventHandler(this.miImageRedo_Click);
		// 
		// miImageSep1
		// 
		this.miImageSep1.Name = "miImageSep1";
		this.miImageSep1.Size = new System.Drawing.Size(164, 6);
		// 
		// miImageCrop
		// 
		this.miImageCrop.Name = "miImageCrop";
		this.miImageCrop.Size = new System.Drawing.Size(167, 22);
		this.miImageCrop.Text = "&Crop";
		this.miImageCrop.Visible = false;
		this.miImageCrop.Click += new System.EventHandler(this.miImageCrop_Click);
		// 
		// miImageClone
		// 
		this.miImageClone.Image = global::BlueNote.Properties.Resources.slides;
		this.miImageClone.Name = "miImageClone";
		this.miImageClone.Size = new System.Drawing.Size(167, 22);
		this.miImageClone.Text = "C&lone";
		this.miImageClone.Click += new System.EventHandler(this.miImageClone_Click);
		// 
		// miImageFlipRotate
		// 
		this.miImageFlipRotate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miImageFlipRotateFlipHorizontal,
            this.miImageFlipRotateFlipVertical,
            this.miImageFlipRotateSep1,
            this.miImageFlipRotateRotate90,
            this.miImageFlipRotateRotate180,
            this.miImageFlipRotateRotate270});
		this.miImageFlipRotate.Name = "miImageFlipRotate";
		this.miImageFlipRotate.Size = new System.Drawing.Size(167, 22);
		this.miImageFlipRotate.Text = "&Flip/Rotate";
		// 
		// miImageFlipRotateFlipHorizontal
		// 
		this.miImageFlipRotateFlipHorizontal.Image = global::BlueNote.Properties.Resources.shape_flip_horizontal;
		this.miImageFlipRotateFlipHorizontal.Name = "miImageFlipRotateFlipHorizontal";
		this.miImageFlipRotateFlipHorizontal.Size = new System.Drawing.Size(141, 22);
		this.miImageFlipRotateFlipHorizontal.Text = "Flip &Horizontal";
		this.miImageFlipRotateFlipHorizontal.Click += new System.EventHandler(this.miImageFlipRotateFlipHorizontal_Click);
		// 
		// miImageFlipRotateFlipVertical
		// 
		this.miImageFlipRotateFlipVertical.Image = global::BlueNote.Properties.Resources.shape_flip_vertical;
		this.miImageFlipRotateFlipVertical.Name = "miImageFlipRotateFlipVertical";
		this.miImageFlipRotateFlipVertical.Size = new System.Drawing.Size(141, 22);
		this.miImageFlipRotateFlipVertical.Text = "Flip &Vertical";
		this.miImageFlipRotateFlipVertical.Click += new System.EventHandler(this.miImageFlipRotateFlipVertical_Click);
		// 
		// miImageFlipRotateSep1
		// 
		this.miImageFlipRotateSep1.Name = "miImageFlipRotateSep1";
		this.miImageFlipRotateSep1.Size = new System.Drawing.Size(138, 6);
		// 
		// miImageFlipRotateRotate90
		// 
		this.miImageFlipRotateRotate90.Image = global::BlueNote.Properties.Resources.arrow_turn_270;
		this.miImageFlipRotateRotate90.Name = "miImageFlipRotateRotate90";
		this.miImageFlipRotateRotate90.Size = new System.Drawing.Size(141, 22);
		this.miImageFlipRotateRotate90.Text = "Rotate 90°";
		this.miImageFlipRotateRotate90.Click += new System.EventHandler(this.miImageFlipRotateRotate90_Click);
		// 
		// miImageFlipRotateRotate180
		// 
		this.miImageFlipRotateRotate180.Image = global::BlueNote.Properties.Resources.arrow_return_180;
		this.miImageFlipRotateRotate180.Name = "miImageFlipRotateRotate180";
		this.miImageFlipRotateRotate180.Size = new System.Drawing.Size(141, 22);
		this.miImageFlipRotateRotate180.Text = "Rotate 180°";
		this.miImageFlipRotateRotate180.Click += new System.EventHandler(this.miImageFlipRotateRotate180_Click);
		// 
		// miImageFlipRotateRotate270
		// 
		this.miImageFlipRotateRotate270.Image = global::BlueNote.Properties.Resources.arrow_circle_135;
		this.miImageFlipRotateRotate270.Name = "miImageFlipRotateRotate270";
		this.miImageFlipRotateRotate270.Size = new System.Drawing.Size(141, 22);
		this.miImageFlipRotateRotate270.Text = "Rotate 270°";
		this.miImageFlipRotateRotate270.Click += new System.EventHandler(this.miImageFlipRotateRotate270_Click);
		// 
		// miImageSep2
		// 
		this.miImageSep2.Name = "miImageSep2";
		this.miImageSep2.Size = new System.Drawing.Size(164, 6);
		// 
		// miImageHistogram
		// 
		this.miImageHistogram.Image = global::BlueNote.Properties.Resources.chart_curve;
		this.miImageHistogram.Name = "miImageHistogram";
		this.miImageHistogram.Size = new System.Drawing.Size(167, 22);
		this.miImageHistogram.Text = "&Histogram";
		this.miImageHistogram.Click += new System.EventHandler(this.miImageHistogram_Click);
		// 
		// miImageEqualizeHistogram
		// 
		this.miImageEqualizeHistogram.Name = "miImageEqualizeHistogram";
		this.miImageEqualizeHistogram.ShowShortcutKeys = false;
		this.miImageEqualizeHistogram.Size = new System.Drawing.Size(167, 22);
		this.miImageEqualizeHistogram.Text = "&Equalize Histogram";
		this.miImageEqualizeHistogram.Click += new System.EventHandler(this.miImageEqualizeHistogram_Click);
		// 
		// miImageSep3
		// 
		this.miImageSep3.Name = "miImageSep3";
		this.miImageSep3.Size = new System.Drawing.Size(164, 6);
		// 
		// miImageInvert
		// 
		this.miImageInvert.Image = global::BlueNote.Properties.Resources.user_silhouette;
		this.miImageInvert.Name = "miImageInvert";
		this.miImageInvert.Size = new System.Drawing.Size(167, 22);
		this.miImageInvert.Text = "&Invert Colors";
		this.miImageInvert.Click += new System.EventHandler(this.miImageInvert_Click);
		// 
		// miImageMakeGray
		// 
		this.miImageMakeGray.Image = global::BlueNote.Properties.Resources.color_wheel_bw;
		this.miImageMakeGray.Name = "miImageMakeGray";
		this.miImageMakeGray.Size = new System.Drawing.Size(167, 22);
		this.miImageMakeGray.Text = "Make &Gray";
		this.miImageMakeGray.Click += new System.EventHandler(this.miImageMakeGray_Click);
		// 
		// miImageMake24b
		// 
		this.miImageMake24b.Image = global::BlueNote.Properties.Resources.color_wheel;
		this.miImageMake24b.Name = "miImageMake24b";
		this.miImageMake24b.Size = new System.Drawing.Size(167, 22);
		this.miImageMake24b.Text = "Make &24b";
		this.miImageMake24b.Click += new System.EventHandler(this.miImageMake24b_Click);
		// 
		// miImageThresholding
		// 
		this.miImageThresholding.Image = global::BlueNote.Properties.Resources.contrast;
		this.miImageThresholding.Name = "miImageThresholding";
		this.miImageThresholding.Size = new System.Drawing.Size(167, 22);
		this.miImageThresholding.Text = "&Thresholding...";
		this.miImageThresholding.Click += new System.EventHandler(this.miImageThresholding_Click);
		// 
		// miImageSplitRGB
		// 
		this.miImageSplitRGB.Image = global::BlueNote.Properties.Resources.chart_organisation;
		this.miImageSplitRGB.Name = "miImageSplitRGB";
		this.miImageSplitRGB.Size = new System.Drawing.Size(167, 22);
		this.miImageSplitRGB.Text = "&Split RGB";
		this.miImageSplitRGB.Click += new System.EventHandler(this.miImageSplitRGB_Click);
		// 
		// miImageMergeRGB
		// 
		this.miImageMergeRGB.Image = global::BlueNote.Properties.Resources.chart_organisation_add;
		this.miImageMergeRGB.Name = "miImageMergeRGB";
		this.miImageMergeRGB.Size = new System.Drawing.Size(167, 22);
		this.miImageMergeRGB.Text = "&Merge RGB...";
		this.miImageMergeRGB.Click += new System.EventHandler(this.miImageMergeRGB_Click);
		// 
		// miImageSep4
		// 
		this.miImageSep4.Name = "miImageSep4";
		this.miImageSep4.Size = new System.Drawing.Size(164, 6);
		// 
		// miImageCalculator
		// 
		this.miImageCalculator.Image = global::BlueNote.Properties.Resources.slides__plus;
		this.miImageCalculator.Name = "miImageCalculator";
		this.miImageCalculator.Size = new System.Drawing.Size(167, 22);
		this.miImageCalculator.Text = "Image C&alculator...";
		this.miImageCalculator.Click += new System.EventHandler(this.miImageCalculator_Click);
		// 
		// miFilters
		// 
		this.miFilters.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFiltersMean,
            this.miFiltersGaussian,
            this.miFiltersMedian,
            this.miFiltersSep1,
            this.miFiltersSharpen,
            this.miFiltersSobel,
            this.miFiltersLaplace,
            this.miFiltersSep2,
            this.miFiltersConvolve});
		this.miFilters.Name = "miFilters";
		this.miFilters.Size = new System.Drawing.Size(48, 20);
		this.miFilters.Text = "&Filters";
		// 
		// miFiltersMean
		// 
		this.miFiltersMean.Name = "miFiltersMean";
		this.miFiltersMean.Size = new System.Drawing.Size(152, 22);
		this.miFiltersMean.Text = "M&ean...";
		this.miFiltersMean.Click += new System.EventHandler(this.miFiltersMean_Click);
		// 
		// miFiltersGaussian
		// 
		this.miFiltersGaussian.Name = "miFiltersGaussian";
		this.miFiltersGaussian.Size = new System.Drawing.Size(152, 22);
		this.miFiltersGaussian.Text = "&Gaussian...";
		this.miFiltersGaussian.Click += new System.EventHandler(this.miFiltersGaussian_Click);
		// 
		// miFiltersMedian
		// 
		this.miFiltersMedian.Name = "miFiltersMedian";
		this.miFiltersMedian.Size = new System.Drawing.Size(152, 22);
		this.miFiltersMedian.Text = "&Median...";
		this.miFiltersMedian.Click += new System.EventHandler(this.miFiltersMedian_Click);
		// 
		// miFiltersSep1
		// 
		this.miFiltersSep1.Name = "miFiltersSep1";
		this.miFiltersSep1.Size = new System.Drawing.Size(149, 6);
		// 
		// miFiltersSharpen
		// 
		this.miFiltersSharpen.Name = "miFiltersSharpen";
		this.miFiltersSharpen.Size = new System.Drawing.Size(152, 22);
		this.miFiltersSharpen.Text = "S&harpen...";
		this.miFiltersSharpen.Click += new System.EventHandler(this.miFiltersSharpen_Click);
		// 
		// miFiltersSobel
		// 
		this.miFiltersSobel.Name = "miFiltersSobel";
		this.miFiltersSobel.Size = new System.Drawing.Size(152, 22);
		this.miFiltersSobel.Text = "&Sobel";
		this.miFiltersSobel.Click += new System.EventHandler(this.miFiltersSobel_Click);
		// 
		// miFiltersLaplace
		// 
		this.miFiltersLaplace.Name = "miFiltersLaplace";
		this.miFiltersLaplace.Size = new System.Drawing.Size(152, 22);
		this.miFiltersLaplace.Text = "&Laplace...";
		this.miFiltersLaplace.Click += new System.EventHandler(this.miFiltersLaplace_Click);
		// 
		// miFiltersSep2
		// 
		this.miFiltersSep2.Name = "miFiltersSep2";
		this.miFiltersSep2.Size = new System.Drawing.Size(149, 6);
		// 
		// miFiltersConvolve
		// 
		this.miFiltersConvolve.Name = "miFiltersConvolve";
		this.miFiltersConvolve.Size = new System.Drawing.Size(152, 22);
		this.miFiltersConvolve.Text = "&Convolve...";
		this.miFiltersConvolve.Click += new System.EventHandler(this.miFiltersConvolve_Click);
		// 
		// miMorphology
		// 
		this.miMorphology.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miMorphologyElementary,
            this.miMorphologyFilters,
            this.miMorphologyHighPass,
            this.miMorphologySep1,
            this.miMorphologyHitAndMiss,
            this.miMorphologyGeodeticTransformation,
            this.miMorphologyGranulometry,
            this.miMorphologySep2,
            this.miMorphologyHistory});
		this.miMorphology.Name = "miMorphology";
		this.miMorphology.Size = new System.Drawing.Size(75, 20);
		this.miMorphology.Text = "&Morphology";
		// 
		// miMorphologyElementary
		// 
		this.miMorphologyElementary.Image = global::BlueNote.Properties.Resources.slide_e;
		this.miMorphologyElementary.Name = "miMorphologyElementary";
		this.miMorphologyElementary.Size = new System.Drawing.Size(204, 22);
		this.miMorphologyElementary.Text = "&Elementary...";
		this.miMorphologyElementary.Click += new System.EventHandler(this.miMorphologyElementary_Click);
		// 
		// miMorphologyFilters
		// 
		this.miMorphologyFilters.Image = global::BlueNote.Properties.Resources.slide_f;
		this.miMorphologyFilters.Name = "miMorphologyFilters";
		this.miMorphologyFilters.Size = new System.Drawing.Size(204, 22);
		this.miMorphologyFilters.Text = "&Filters...";
		this.miMorphologyFilters.Click += new System.EventHandler(this.miMorphologyFilters_Click);
		// 
		// miMorphologyHighPass
		// 
		this.miMorphologyHighPass.Image = global::BlueNote.Properties.Resources.slide_h;
		this.miMorphologyHighPass.Name = "miMorphologyHighPass";
		this.miMorphologyHighPass.Size = new System.Drawing.Size(204, 22);
		this.miMorphologyHighPass.Text = "High-&Pass...";
		this.miMorphologyHighPass.Click += new System.EventHandler(this.miMorphologyHighPass_Click);
		// 
		// miMorphologySep1
		// 
		this.miMorphologySep1.Name = "miMorphologySep1";
		this.miMorphologySep1.Size = new System.Drawing.Size(201, 6);
		// 
		// miMorphologyHitAndMiss
		// 
		this.miMorphologyHitAndMiss.Image = global::BlueNote.Properties.Resources.target;
		this.miMorphologyHitAndMiss.Name = "miMorphologyHitAndMiss";
		this.miMorphologyHitAndMiss.Size = new System.Drawing.Size(204, 22);
		this.miMorphologyHitAndMiss.Text = "&Hit-and-Miss...";
		this.miMorphologyHitAndMiss.Click += new System.EventHandler(this.miMorphologyHitAndMiss_Click);
		// 
		// miMorphologyGeodeticTransformation
		// 
		this.miMorphologyGeodeticTransformation.Image = global::BlueNote.Properties.Resources.slides__pencil;
		this.miMorphologyGeodeticTransformation.Name = "miMorphologyGeodeticTransformation";
		this.miMorphologyGeodeticTransformation.Size = new System.Drawing.Size(204, 22);
		this.miMorphologyGeodeticTransformation.Text = "Geodetic &Transformation...";
		this.miMorphologyGeodeticTransformation.Click += new System.EventHandler(this.miGeodeticTransformation_Click);
		// 
		// miMorphologyGranulometry
		// 
		this.miMorphologyGranulometry.Image = global::BlueNote.Properties.Resources.slides_stack;
		this.miMorphologyGranulometry.Name = "miMorphologyGranulometry";
		this.miMorphologyGranulometry.Size = new System.Drawing.Size(204, 22);
		this.miMorphologyGranulometry.Text = "&Granulometry...";
		this.miMorphologyGranulometry.Click += new System.EventHandler(this.miMorphologyGranulometry_Click);
		// 
		// miMorphologySep2
		// 
		this.miMorphologySep2.Name = "miMorphologySep2";
		this.miMorphologySep2.Size = new System.Drawing.Size(201, 6);
		// 
		// miMorphologyHistory
		// 
		this.miMorphologyHistory.Image = global::BlueNote.Properties.Resources.slide__arrow;
		this.miMorphologyHistory.Name = "miMorphologyHistory";
		this.miMorphologyHistory.Size = new System.Drawing.Size(204, 22);
		this.miMorphologyHistory.Text = "&History...";
		this.miMorphologyHistory.Click += new System.EventHandler(this.miMorphologyHistory_Click);
		// 
		// miScript
		// 
		this.miScript.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miScriptOpen,
            this.miScriptNew,
            this.toolStripSeparator1,
            this.miScriptVerify,
            this.miScriptRun,
            this.miScriptStep,
            this.miScriptRestart});
		this.miScript.Name = "miScript";
		this.miScript.Size = new System.Drawing.Size(46, 20);
		this.miScript.Text = "&Script";
		// 
		// miScriptOpen
		// 
		this.miScriptOpen.Image = global::BlueNote.Properties.Resources.folder_open_document_text;
		this.miScriptOpen.Name = "miScriptOpen";
		this.miScriptOpen.Size = new System.Drawing.Size(178, 22);
		this.miScriptOpen.Text = "&Open Script";
		this.miScriptOpen.Click += new System.EventHandler(this.miScriptOpen_Click);
		// 
		// miScriptNew
		// 
		this.miScriptNew.Image = global::BlueNote.Properties.Resources.script__plus;
		this.miScriptNew.Name = "miScriptNew";
		this.miScriptNew.Size = new System.Drawing.Size(178, 22);
		this.miScriptNew.Text = "&New Script";
		this.miScriptNew.Click += new System.EventHandler(this.miScriptNew_Click);
		// 
		// toolStripSeparator1
		// 
		this.toolStripSeparator1.Name = "toolStripSeparator1";
		this.toolStripSeparator1.Size = new System.Drawing.Size(175, 6);
		// 
		// miScriptVerify
		// 
		this.miScriptVerify.Image = global::BlueNote.Properties.Resources.tick;
		this.miScriptVerify.Name = "miScriptVerify";
		this.miScriptVerify.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.V)));
		this.miScriptVerify.Size = new System.Drawing.Size(178, 22);
		this.miScriptVerify.Text = "&Verify";
		this.miScriptVerify.Click += new System.EventHandler(this.miScriptVerify_Click);
		// 
		// miScriptRun
		// 
		this.miScriptRun.Image = global::BlueNote.Properties.Resources.control;
		this.miScriptRun.Name = "miScriptRun";
		this.miScriptRun.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
						| System.Windows.Forms.Keys.R)));
		this.miScriptRun.Size = new System.Drawing.Size(178, 22);
		this.miScriptRun.Text = "&Run";
		this.miScriptRun.Click += new System.EventHandler(this.miScriptRun_Click);
		// 
		// miScriptStep
		// 
		this.miScriptStep.Image = global::BlueNote.Properties.Resources.control_stop;
		this.miScriptStep.Name = "miScriptStep";
		this.miScriptStep.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
						| System.Windows.Forms.Keys.S)));
		this.miScriptStep.Size = new System.Drawing.Size(178, 22);
		this.miScriptStep.Text = "&Step";
		this.miScriptStep.Click += new System.EventHandler(this.miScriptStep_Click);
		// 
		// miScriptRestart
		// 
		this.miScriptRestart.Image = global::BlueNote.Properties.Resources.control_stop_square;
		this.miScriptRestart.Name = "miScriptRestart";
		this.miScriptRestart.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.T)));
		this.miScriptRestart.Size = new System.Drawing.Size(178, 22);
		this.miScriptRestart.Text = "Restar&t";
		this.miScriptRestart.Click += new System.EventHandler(this.miScriptRestart_Click);
		// 
		// miOptions
		// 
		this.miOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miOptionsRememberHistory,
            this.miOptionsResultsInNewDocument,
            this.miOptionsSep1,
            this.miOptionsMoreOptions});
		this.miOptions.Name = "miOptions";
		this.miOptions.Size = new System.Drawing.Size(56, 20);
		this.miOptions.Text = "&Options";
		// 
		// miOptionsRememberHistory
		// 
		this.miOptionsRememberHistory.Checked = true;
		this.miOptionsRememberHistory.CheckOnClick = true;
		this.miOptionsRememberHistory.CheckState = System.Windows.Forms.CheckState.Checked;
		this.miOptionsRememberHistory.Name = "miOptionsRememberHistory";
		this.miOptionsRememberHistory.Size = new System.Drawing.Size(194, 22);
		this.miOptionsRememberHistory.Text = "Remember &History";
		this.miOptionsRememberHistory.Click += new System.EventHandler(this.miOptionsRememberHistory_Click);
		// 
		// miOptionsResultsInNewDocument
		// 
		this.miOptionsResultsInNewDocument.CheckOnClick = true;
		this.miOptionsResultsInNewDocument.Name = "miOptionsResultsInNewDocument";
		this.miOptionsResultsInNewDocument.Size = new System.Drawing.Size(194, 22);
		this.miOptionsResultsInNewDocument.Text = "Results in &New document";
		this.miOptionsResultsInNewDocument.Click += new System.EventHandler(this.miOptionsResultsInNewDocument_Click);
		// 
		// miOptionsSep1
		// 
		this.miOptionsSep1.Name = "miOptionsSep1";
		this.miOptionsSep1.Size = new System.Drawing.Size(191, 6);
		// 
		// miOptionsMoreOptions
		// 
		this.miOptionsMoreOptions.Name = "miOptionsMoreOptions";
		this.miOptionsMoreOptions.Size = new System.Drawing.Size(194, 22);
		this.miOptionsMoreOptions.Text = "&More Options...";
		this.miOptionsMoreOptions.Click += new System.EventHandler(this.miOptionsMoreOptions_Click);
		// 
		// miWindow
		// 
		this.miWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miWindowHorizontal,
            this.miWindowVertical,
            this.miWindowCascade,
            this.miWindowSep1,
            this.miWindowChildWindows});
		this.miWindow.Name = "miWindow";
		this.miWindow.Size = new System.Drawing.Size(57, 20);
		this.miWindow.Text = "&Window";
		// 
		// miWindowHorizontal
		// 
		this.miWindowHorizontal.Image = global::BlueNote.Properties.Resources.application_split_vertical;
		this.miWindowHorizontal.Name = "miWindowHorizontal";
		this.miWindowHorizontal.Size = new System.Drawing.Size(129, 22);
		this.miWindowHorizontal.Text = "&Horizontal";
		this.miWindowHorizontal.Click += new System.EventHandler(this.miWindowHorizontal_Click);
		// 
		// miWindowVertical
		// 
		this.miWindowVertical.Image = global::BlueNote.Properties.Resources.application_split;
		this.miWindowVertical.Name = "miWindowVertical";
		this.miWindowVertical.Size = new System.Drawing.Size(129, 22);
		this.miWindowVertical.Text = "&Vertical";
		this.miWindowVertical.Click += new System.EventHandler(this.miWindowVertical_Click);
		// 
		// miWindowCascade
		// 
		this.miWindowCascade.Image = global::BlueNote.Properties.Resources.applications_stack;
		this.miWindowCascade.Name = "miWindowCascade";
		this.miWindowCascade.Size = new System.Drawing.Size(129, 22);
		this.miWindowCascade.Text = "&Cascade";
		this.miWindowCascade.Click += new System.EventHandler(this.miWindowCascade_Click);
		// 
		// miWindowSep1
		// 
		this.miWindowSep1.Name = "miWindowSep1";
		this.miWindowSep1.Size = new System.Drawing.Size(126, 6);
		// 
		// miWindowChildWindows
		// 
		this.miWindowChildWindows.Name = "miWindowChildWindows";
		this.miWindowChildWindows.Size = new System.Drawing.Size(129, 22);
		this.miWindowChildWindows.Text = "&Windows...";
		// 
		// miHelp
		// 
		this.miHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miHelpHelp,
            this.miHelpSep1,
            this.miHelpAbout});
		this.miHelp.Name = "miHelp";
		this.miHelp.Size = new System.Drawing.Size(40, 20);
		this.miHelp.Text = "&Help";
		// 
		// miHelpHelp
		// 
		this.miHelpHelp.Image = global::BlueNote.Properties.Resources.question_frame;
		this.miHelpHelp.Name = "miHelpHelp";
		this.miHelpHelp.Size = new System.Drawing.Size(115, 22);
		this.miHelpHelp.Text = "&Help";
		// 
		// miHelpSep1
		// 
		this.miHelpSep1.Name = "miHelpSep1";
		this.miHelpSep1.Size = new System.Drawing.Size(112, 6);
		// 
		// miHelpAbout
		// 
		this.miHelpAbout.Image = global::BlueNote.Properties.Resources.music_note_SH_16x16;
		this.miHelpAbout.Name = "miHelpAbout";
		this.miHelpAbout.Size = new System.Drawing.Size(115, 22);
		this.miHelpAbout.Text = "&About...";
		this.miHelpAbout.Click += new System.EventHandler(this.miHelpAbout_Click);
		// 
		// mainToolbar
		// 
		this.mainToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tiFileOpen,
            this.tiFileSave,
            this.tiSep1,
            this.tiViewBestFit,
            this.tiViewZoomIn,
            this.tiViewZoomOut,
            this.tiSep2,
            this.tiImageInvert,
            this.tiImageMakeGray,
            this.tiImageThresholding,
            this.tiImageCalculator,
            this.tiSep3,
            this.tiMorphologyElementary,
            this.tiMorphologyFilters,
            this.tiMorphologyHighPass,
            this.tiSep4,
            this.tiMorphologyHitAndMiss,
            this.tiMorphologyGeodeticTransformation,
            this.tiMorphologyGranulometry,
            this.tiSep5,
            this.tiMorphologyHistory,
            this.tiSep6,
            this.tiHelpAbout});
		this.mainToolbar.Location = new System.Drawing.Point(0, 24);
		this.mainToolbar.Name = "mainToolbar";
		this.mainToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
		this.mainToolbar.Size = new System.Drawing.Size(792, 25);
		this.mainToolbar.TabIndex = 3;
		this.mainToolbar.Text = "mainToolbar";
		// 
		// tiFileOpen
		// 
		this.tiFileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tiFileOpen.Image = global::BlueNote.Properties.Resources.folder_open_slide;
		this.tiFileOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tiFileOpen.Name = "tiFileOpen";
		this.tiFileOpen.Size = new System.Drawing.Size(23, 22);
		this.tiFileOpen.Text = "Open";
		this.tiFileOpen.Click += new System.EventHandler(this.miFileOpen_Click);
		// 
		// tiFileSave
		// 
		this.tiFileSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tiFileSave.Image = global::BlueNote.Properties.Resources.disk;
		this.tiFileSave.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tiFileSave.Name = "tiFileSave";
		this.tiFileSave.Size = new System.Drawing.Size(23, 22);
		this.tiFileSave.Text = "Save";
		this.tiFileSave.Click += new System.EventHandler(this.miFileSave_Click);
		// 
		// tiSep1
		// 
		this.tiSep1.Name = "tiSep1";
		this.tiSep1.Size = new System.Drawing.Size(6, 25);
		// 
		// tiViewBestFit
		// 
		this.tiViewBestFit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tiViewBestFit.Image = global::BlueNote.Properties.Resources.magnifier_zoom_fit;
		this.tiViewBestFit.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tiViewBestFit.Name = "tiViewBestFit";
		this.tiViewBestFit.Size = new System.Drawing.Size(23, 22);
		this.tiViewBestFit.Text = "Best Fit";
		this.tiViewBestFit.Click += new System.EventHandler(this.miViewBestFit_Click);
		// 
		// tiViewZoomIn
		// 
		this.tiViewZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tiViewZoomIn.Image = global::BlueNote.Properties.Resources.magnifier_zoom;
		this.tiViewZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tiViewZoomIn.Name = "tiViewZoomIn";
		this.tiViewZoomIn.Size = new System.Drawing.Size(23, 22);
		this.tiViewZoomIn.Text = "Zoom In";
		this.tiViewZoomIn.Click += new System.EventHandler(this.miViewZoomIn_Click);
		// 
		// tiViewZoomOut
		// 
		this.tiViewZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tiViewZoomOut.Image = global::BlueNote.Properties.Resources.magnifier_zoom_out;
		this.tiViewZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tiViewZoomOut.Name = "tiViewZoomOut";
		this.tiViewZoomOut.Size = new System.Drawing.Size(23, 22);
		this.tiViewZoomOut.Text = "Zoom Out";
		this.tiViewZoomOut.Click += new System.EventHandler(this.miViewZoomOut_Click);
		// 
		// tiSep2
		// 
		this.tiSep2.Name = "tiSep2";
		this.tiSep2.Size = new System.Drawing.Size(6, 25);
		// 
		// tiImageInvert
		// 
		this.tiImageInvert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tiImageInvert.Image = global::BlueNote.Properties.Resources.user_silhouette;
		this.tiImageInvert.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tiImageInvert.Name = "tiImageInvert";
		this.tiImageInvert.Size = new System.Drawing.Size(23, 22);
		this.tiImageInvert.Text = "Invert Colors";
		this.tiImageInvert.Click += new System.EventHandler(this.miImageInvert_Click);
		// 
		// tiImageMakeGray
		// 
		this.tiImageMakeGray.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tiImageMakeGray.Image = global::BlueNote.Properties.Resources.color_wheel_bw;
		this.tiImageMakeGray.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tiImageMakeGray.Name = "tiImageMakeGray";
		this.tiImageMakeGray.Size = new System.Drawing.Size(23, 22);
		this.tiImageMakeGray.Text = "Make Gray";
		this.tiImageMakeGray.Click += new System.EventHandler(this.miImageMakeGray_Click);
		// 
		// tiImageThresholding
		// 
		this.tiImageThresholding.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tiImageThresholding.Image = global::BlueNote.Properties.Resources.contrast;
		this.tiImageThresholding.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tiImageThresholding.Name = "tiImageThresholding";
		this.tiImageThresholding.Size = new System.Drawing.Size(23, 22);
		this.tiImageThresholding.Text = "Thresholding";
		this.tiImageThresholding.Click += new System.EventHandler(this.miImageThresholding_Click);
		// 
		// tiImageCalculator
		// 
		this.tiImageCalculator.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tiImageCalculator.Image = global::BlueNote.Properties.Resources.slides__plus;
		this.tiImageCalculator.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tiImageCalculator.Name = "tiImageCalculator";
		this.tiImageCalculator.Size = new System.Drawing.Size(23, 22);
		this.tiImageCalculator.Text = "Image Calculator";
		this.tiImageCalculator.Click += new System.EventHandler(this.miImageCalculator_Click);
		// 
		// tiSep3
		// 
		this.tiSep3.Name = "tiSep3";
		this.tiSep3.Size = new System.Drawing.Size(6, 25);
		// 
		// tiMorphologyElementary
		// 
		this.tiMorphologyElementary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tiMorphologyElementary.Image = global::BlueNote.Properties.Resources.slide_e;
		this.tiMorphologyElementary.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tiMorphologyElementary.Name = "tiMorphologyElementary";
		this.tiMorphologyElementary.Size = new System.Drawing.Size(23, 22);
		this.tiMorphologyElementary.Text = "Elementary Morphological Operations";
		this.tiMorphologyElementary.Click += new System.EventHandler(this.miMorphologyElementary_Click);
		// 
		// tiMorphologyFilters
		// 
		this.tiMorphologyFilters.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tiMorphologyFilters.Image = global::BlueNote.Properties.Resources.slide_f;
		this.tiMorphologyFilters.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tiMorphologyFilters.Name = "tiMorphologyFilters";
		this.tiMorphologyFilters.Size = new System.Drawing.Size(23, 22);
		this.tiMorphologyFilters.Text = "Morphological Filters";
		this.tiMorphologyFilters.Click += new System.EventHandler(this.miMorphologyFilters_Click);
		// 
		// tiMorphologyHighPass
		// 
		this.tiMorphologyHighPass.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tiMorphologyHighPass.Image = global::BlueNote.Properties.Resources.slide_h;
		this.tiMorphologyHighPass.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tiMorphologyHighPass.Name = "tiMorphologyHighPass";
		this.tiMorphologyHighPass.Size = new System.Drawing.Size(23, 22);
		this.tiMorphologyHighPass.Text = "High-Pass Morphological Operations";
		this.tiMorphologyHighPass.Click += new System.EventHandler(this.miMorphologyHighPass_Click);
		// 
		// tiSep4
		// 
		this.tiSep4.Name = "tiSep4";
		this.tiSep4.Size = new System.Drawing.Size(6, 25);
		// 
		// tiMorphologyHitAndMiss
		// 
		this.tiMorphologyHitAndMiss.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tiMorphologyHitAndMiss.Image = global::BlueNote.Properties.Resources.target;
		this.tiMorphologyHitAndMiss.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tiMorphologyHitAndMiss.Name = "tiMorphologyHitAndMiss";
		this.tiMorphologyHitAndMiss.Size = new System.Drawing.Size(23, 22);
		this.tiMorphologyHitAndMiss.Text = "Hit-and-Miss";
		this.tiMorphologyHitAndMiss.Click += new System.EventHandler(this.miMorphologyHitAndMiss_Click);
		// 
		// tiMorphologyGeodeticTransformation
		// 
		this.tiMorphologyGeodeticTransformation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tiMorphologyGeodeticTransformation.Image = global::BlueNote.Properties.Resources.slides__pencil;
		this.tiMorphologyGeodeticTransformation.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tiMorphologyGeodeticTransformation.Name = "tiMorphologyGeodeticTransformation";
		this.tiMorphologyGeodeticTransformation.Size = new System.Drawing.Size(23, 22);
		this.tiMorphologyGeodeticTransformation.Text = "Geodetic Transformation";
		this.tiMorphologyGeodeticTransformation.Click += new System.EventHandler(this.miGeodeticTransformation_Click);
		// 
		// tiMorphologyGranulometry
		// 
		this.tiMorphologyGranulometry.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tiMorphologyGranulometry.Image = global::BlueNote.Properties.Resources.slides_stack;
		this.tiMorphologyGranulometry.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tiMorphologyGranulometry.Name = "tiMorphologyGranulometry";
		this.tiMorphologyGranulometry.Size = new System.Drawing.Size(23, 22);
		this.tiMorphologyGranulometry.Text = "Granulometry";
		this.tiMorphologyGranulometry.Click += new System.EventHandler(this.miMorphologyGranulometry_Click);
		// 
		// tiSep5
		// 
		this.tiSep5.Name = "tiSep5";
		this.tiSep5.Size = new System.Drawing.Size(6, 25);
		// 
		// tiMorphologyHistory
		// 
		this.tiMorphologyHistory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tiMorphologyHistory.Image = global::BlueNote.Properties.Resources.slide__arrow;
		this.tiMorphologyHistory.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tiMorphologyHistory.Name = "tiMorphologyHistory";
		this.tiMorphologyHistory.Size = new System.Drawing.Size(23, 22);
		this.tiMorphologyHistory.Text = "History";
		this.tiMorphologyHistory.Click += new System.EventHandler(this.miMorphologyHistory_Click);
		// 
		// tiSep6
		// 
		this.tiSep6.Name = "tiSep6";
		this.tiSep6.Size = new System.Drawing.Size(6, 25);
		// 
		// tiHelpAbout
		// 
		this.tiHelpAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tiHelpAbout.Image = global::BlueNote.Properties.Resources.music_note_SH_16x16;
		this.tiHelpAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tiHelpAbout.Name = "tiHelpAbout";
		this.tiHelpAbout.Size = new System.Drawing.Size(23, 22);
		this.tiHelpAbout.Text = "About";
		this.tiHelpAbout.Click += new System.EventHandler(this.miHelpAbout_Click);
		// 
		// mainStatusBar
		// 
		this.mainStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssBitmapZoom,
            this.tssBitmapSize,
            this.tssBitmapBpp,
            this.tssBitmapFormat,
            this.tssMousePosition,
            this.tssColor,
            this.tssMouseRGB,
            this.tssInfo});
		this.mainStatusBar.Location = new System.Drawing.Point(0, 544);
		this.mainStatusBar.Name = "mainStatusBar";
		this.mainStatusBar.Size = new System.Drawing.Size(792, 22);
		this.mainStatusBar.TabIndex = 6;
		// 
		// tssBitmapZoom
		// 
		this.tssBitmapZoom.AutoSize = false;
		this.tssBitmapZoom.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
						| System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
						| System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
		this.tssBitmapZoom.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
		this.tssBitmapZoom.Name = "tssBitmapZoom";
		this.tssBitmapZoom.Size = new System.Drawing.Size(44, 17);
		this.tssBitmapZoom.Text = "000%";
		// 
		// tssBitmapSize
		// 
		this.tssBitmapSize.AutoSize = false;
		this.tssBitmapSize.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
						| System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
						| System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
		this.tssBitmapSize.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
		this.tssBitmapSize.Name = "tssBitmapSize";
		this.tssBitmapSize.Size = new System.Drawing.Size(72, 17);
		this.tssBitmapSize.Text = "(w,h)";
		// 
		// tssBitmapBpp
		// 
		this.tssBitmapBpp.AutoSize = false;
		this.tssBitmapBpp.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
						| System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
						| System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
		this.tssBitmapBpp.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
		this.tssBitmapBpp.Name = "tssBitmapBpp";
		this.tssBitmapBpp.Size = new System.Drawing.Size(36, 17);
		this.tssBitmapBpp.Text = "0b";
		// 
		// tssBitmapFormat
		// 
		this.tssBitmapFormat.AutoSize = false;
		this.tssBitmapFormat.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
						| System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
						| System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
		this.tssBitmapFormat.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
		this.tssBitmapFormat.Name = "tssBitmapFormat";
		this.tssBitmapFormat.Size = new System.Drawing.Size(36, 17);
		this.tssBitmapFormat.Text = "jpg";
		// 
		// tssMousePosition
		// 
		this.tssMousePosition.AutoSize = false;
		this.tssMousePosition.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
						| System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
						| System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
		this.tssMousePosition.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
		this.tssMousePosition.Name = "tssMousePosition";
		this.tssMousePosition.Size = new System.Drawing.Size(72, 17);
		this.tssMousePosition.Text = "(x,y)";
		// 
		// tssColor
		// 
		this.tssColor.AutoSize = false;
		this.tssColor.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
						| System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
						| System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
		this.tssColor.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
		this.tssColor.Name = "tssColor";
		this.tssColor.Size = new System.Drawing.Size(17, 17);
		this.tssColor.Paint += new System.Windows.Forms.PaintEventHandler(this.tssColor_Paint);
		// 
		// tssMouseRGB
		// 
		// Sized to its text: a fixed width cut off the blue value in Mono's font.
		this.tssMouseRGB.AutoSize = true;
		this.tssMouseRGB.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
						| System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
						| System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
		this.tssMouseRGB.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
		this.tssMouseRGB.Name = "tssMouseRGB";
		this.tssMouseRGB.Size = new System.Drawing.Size(120, 17);
		this.tssMouseRGB.Text = "RGB=(r,g,b)";
		// 
		// tssInfo
		// 
		this.tssInfo.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
						| System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
						| System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
		this.tssInfo.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
		this.tssInfo.Name = "tssInfo";
		this.tssInfo.Size = new System.Drawing.Size(380, 17);
		this.tssInfo.Spring = true;
		// 
		// panelProperties
		// 
		this.panelProperties.Controls.Add(this.grpImage);
		this.panelProperties.Dock = System.Windows.Forms.DockStyle.Right;
		this.panelProperties.Location = new System.Drawing.Point(628, 49);
		this.panelProperties.Name = "panelProperties";
		this.panelProperties.Size = new System.Drawing.Size(164, 495);
		this.panelProperties.TabIndex = 5;
		// 
		// grpImage
		// 
		this.grpImage.Controls.Add(this.pictHistogram);
		this.grpImage.Controls.Add(this.txtImageSize);
		this.grpImage.Controls.Add(this.txtImageFormat);
		this.grpImage.Controls.Add(this.txtImageType);
		this.grpImage.Controls.Add(this.lblSize);
		this.grpImage.Controls.Add(this.cmdCalcHist);
		this.grpImage.Controls.Add(this.lblImageType);
		this.grpImage.Controls.Add(this.lblImageFormat);
		this.grpImage.Location = new System.Drawing.Point(3, 3);
		this.grpImage.Name = "grpImage";
		this.grpImage.Size = new System.Drawing.Size(158, 193);
		this.grpImage.TabIndex = 1;
		this.grpImage.TabStop = false;
		this.grpImage.Text = "Image:";
		// 
		// pictHistogram
		// 
		this.pictHistogram.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pictHistogram.Location = new System.Drawing.Point(9, 106);
		this.pictHistogram.Name = "pictHistogram";
		this.pictHistogram.Size = new System.Drawing.Size(132, 80);
		this.pictHistogram.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
		this.pictHistogram.TabIndex = 4;
		this.pictHistogram.TabStop = false;
		this.pictHistogram.Click += new System.EventHandler(this.pictHistogram_Click);
		// 
		// txtImageSize
		// 
		this.txtImageSize.Location = new System.Drawing.Point(52, 71);
		this.txtImageSize.Name = "txtImageSize";
		this.txtImageSize.ReadOnly = true;
		this.txtImageSize.Size = new System.Drawing.Size(100, 20);
		this.txtImageSize.TabIndex = 8;
		this.txtImageSize.TabStop = false;
		// 
		// txtImageFormat
		// 
		this.txtImageFormat.Location = new System.Drawing.Point(52, 45);
		this.txtImageFormat.Name = "txtImageFormat";
		this.txtImageFormat.ReadOnly = true;
		this.txtImageFormat.Size = new System.Drawing.Size(100, 20);
		this.txtImageFormat.TabIndex = 7;
		this.txtImageFormat.TabStop = false;
		// 
		// txtImageType
		// 
		this.txtImageType.Location = new System.Drawing.Point(52, 19);
		this.txtImageType.Name = "txtImageType";
		this.txtImageType.ReadOnly = true;
		this.txtImageType.Size = new System.Drawing.Size(100, 20);
		this.txtImageType.TabIndex = 6;
		this.txtImageType.TabStop = false;
		// 
		// lblSize
		// 
		this.lblSize.AutoSize = true;
		this.lblSize.Location = new System.Drawing.Point(6, 74);
		this.lblSize.Name = "lblSize";
		this.lblSize.Size = new System.Drawing.Size(30, 13);
		this.lblSize.TabIndex = 5;
		this.lblSize.Text = "Size:";
		// 
		// cmdCalcHist
		// 
		this.cmdCalcHist.Location = new System.Drawing.Point(38, 139);
		this.cmdCalcHist.Name = "cmdCalcHist";
		this.cmdCalcHist.Size = new System.Drawing.Size(75, 23);
		this.cmdCalcHist.TabIndex = 1;
		this.cmdCalcHist.Text = "&Histogram";
		this.cmdCalcHist.UseVisualStyleBackColor = true;
		this.cmdCalcHist.Click += new System.EventHandler(this.cmdCalcHist_Click);
		// 
		// lblImageType
		// 
		this.lblImageType.AutoSize = true;
		this.lblImageType.Location = new System.Drawing.Point(6, 22);
		this.lblImageType.Name = "lblImageType";
		this.lblImageType.Size = new System.Drawing.Size(34, 13);
		this.lblImageType.TabIndex = 1;
		this.lblImageType.Text = "Type:";
		// 
		// lblImageFormat
		// 
		this.lblImageFormat.AutoSize = true;
		this.lblImageFormat.Location = new System.Drawing.Point(6, 48);
		this.lblImageFormat.Name = "lblImageFormat";
		this.lblImageFormat.Size = new System.Drawing.Size(42, 13);
		this.lblImageFormat.TabIndex = 0;
		this.lblImageFormat.Text = "Format:";
		// 
		// MainFrame
		// 
		this.AllowDrop = true;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(792, 566);
		this.Controls.Add(this.panelProperties);
		this.Controls.Add(this.mainStatusBar);
		this.Controls.Add(this.mainToolbar);
		this.Controls.Add(this.mainMenu);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.IsMdiContainer = true;
		this.MainMenuStrip = this.mainMenu;
		this.Name = "MainFrame";
		this.Text = "BlueNote";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFrame_FormClosing);
		this.Load += new System.EventHandler(this.MainFrame_Load);
		this.MdiChildActivate += new System.EventHandler(this.MainFrame_MdiChildActivate);
		this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainFrame_DragDrop);
		this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainFrame_DragEnter);
		this.mainMenu.ResumeLayout(false);
		this.mainMenu.PerformLayout();
		this.mainToolbar.ResumeLayout(false);
		this.mainToolbar.PerformLayout();
		this.mainStatusBar.ResumeLayout(false);
		this.mainStatusBar.PerformLayout();
		this.panelProperties.ResumeLayout(false);
		this.grpImage.ResumeLayout(false);
		this.grpImage.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictHistogram)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion

	/// <summary>
	/// Designer component container, disposed in Dispose when it is not null.
	/// </summary>
	private System.ComponentModel.IContainer components = null;
	private System.Windows.Forms.MenuStrip mainMenu;
	private System.Windows.Forms.ToolStrip mainToolbar;
	private System.Windows.Forms.StatusStrip mainStatusBar;
	private System.Windows.Forms.ToolStripMenuItem miFile;
	private System.Windows.Forms.ToolStripMenuItem miFileOpen;
	private System.Windows.Forms.ToolStripMenuItem miFileReload;
	private System.Windows.Forms.ToolStripMenuItem miFileSave;
	private System.Windows.Forms.ToolStripMenuItem miFileSaveAs;
	private System.Windows.Forms.ToolStripSeparator miFileSep1;
	private System.Windows.Forms.ToolStripMenuItem miFileClose;
	private System.Windows.Forms.ToolStripMenuItem miFileCloseAll;
	private System.Windows.Forms.ToolStripSeparator miFileSep2;
	/// <summary>
	/// RecentFiles manages the entries under this item, set up in MainFrame_Load.
	/// </summary>
	private System.Windows.Forms.ToolStripMenuItem miFileRecentFiles;
	private System.Windows.Forms.ToolStripSeparator miFileSep3;
	private System.Windows.Forms.ToolStripMenuItem miFileExit;
	private System.Windows.Forms.ToolStripMenuItem miView;
	private System.Windows.Forms.ToolStripMenuItem miViewZoomIn;
	private System.Windows.Forms.ToolStripMenuItem miViewZoomOut;
	private System.Windows.Forms.ToolStripSeparator miViewSep1;
	private System.Windows.Forms.ToolStripMenuItem miViewPropertiesWindow;
	private System.Windows.Forms.ToolStripMenuItem miViewStatusBar;
	private System.Windows.Forms.ToolStripMenuItem miImage;
	private System.Windows.Forms.ToolStripMenuItem miImageUndo;
	private System.Windows.Forms.ToolStripMenuItem miImageRedo;
	private System.Windows.Forms.ToolStripSeparator miImageSep1;
	private System.Windows.Forms.ToolStripMenuItem miImageCrop;
	private System.Windows.Forms.ToolStripMenuItem miImageClone;
	private System.Windows.Forms.ToolStripSeparator miImageSep2;
	private System.Windows.Forms.ToolStripMenuItem miImageInvert;
	private System.Windows.Forms.ToolStripMenuItem miImageFlipRotate;
	private System.Windows.Forms.ToolStripMenuItem miImageFlipRotateFlipHorizontal;
	private System.Windows.Forms.ToolStripMenuItem miImageFlipRotateFlipVertical;
	private System.Windows.Forms.ToolStripSeparator miImageFlipRotateSep1;
	private System.Windows.Forms.ToolStripMenuItem miImageFlipRotateRotate90;
	private System.Windows.Forms.ToolStripMenuItem miImageFlipRotateRotate180;
	private System.Windows.Forms.ToolStripMenuItem miImageFlipRotateRotate270;
	private System.Windows.Forms.ToolStripSeparator miImageSep3;
	private System.Windows.Forms.ToolStripMenuItem miImageCalculator;
	private System.Windows.Forms.ToolStripMenuItem miFilters;
	private System.Windows.Forms.ToolStripMenuItem miMorphology;
	private System.Windows.Forms.ToolStripMenuItem miOptions;
	private System.Windows.Forms.ToolStripMenuItem miOptionsRememberHistory;
	private System.Windows.Forms.ToolStripMenuItem miOptionsResultsInNewDocument;
	private System.Windows.Forms.ToolStripSeparator miOptionsSep1;
	private System.Windows.Forms.ToolStripMenuItem miOptionsMoreOptions;
	private System.Windows.Forms.ToolStripMenuItem miWindow;
	private System.Windows.Forms.ToolStripSeparator miWindowSep1;
	private System.Windows.Forms.ToolStripMenuItem miWindowHorizontal;
	private System.Windows.Forms.ToolStripMenuItem miWindowVertical;
	private System.Windows.Forms.ToolStripMenuItem miWindowCascade;
	/// <summary>
	/// WindowList fills this item with the open child windows, set up in MainFrame_Load.
	/// </summary>
	private System.Windows.Forms.ToolStripMenuItem miWindowChildWindows;
	private System.Windows.Forms.ToolStripMenuItem miHelp;
	private System.Windows.Forms.ToolStripMenuItem miHelpAbout;
	private System.Windows.Forms.Panel panelProperties;
	private System.Windows.Forms.ToolStripButton tiFileOpen;
	private System.Windows.Forms.ToolStripButton tiFileSave;
	private System.Windows.Forms.ToolStripSeparator tiSep1;
	private System.Windows.Forms.ToolStripButton tiHelpAbout;
	private System.Windows.Forms.ToolStripStatusLabel tssBitmapZoom;
	private System.Windows.Forms.ToolStripStatusLabel tssBitmapSize;
	/// <summary>
	/// Has no text; tssColor_Paint draws the color swatch for the pixel under the mouse.
	/// </summary>
	private System.Windows.Forms.ToolStripStatusLabel tssColor;
	/// <summary>
	/// Items are filled from ImageForm.ScaleRange in the constructor, and its text is rewritten by
	/// UpdateImageInfo.
	/// </summary>
	private System.Windows.Forms.ToolStripComboBox miViewZoom;
	private System.Windows.Forms.ToolStripStatusLabel tssMousePosition;
	private System.Windows.Forms.ToolStripStatusLabel tssMouseRGB;
	private System.Windows.Forms.ToolStripStatusLabel tssInfo;
	private System.Windows.Forms.ToolStripStatusLabel tssBitmapFormat;
	private System.Windows.Forms.ToolStripStatusLabel tssBitmapBpp;
	private System.Windows.Forms.ToolStripMenuItem miScript;
	private System.Windows.Forms.ToolStripMenuItem miScriptNew;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	private System.Windows.Forms.ToolStripMenuItem miScriptRun;
	private System.Windows.Forms.ToolStripMenuItem miScriptStep;
	private System.Windows.Forms.ToolStripMenuItem miScriptRestart;
	private System.Windows.Forms.ToolStripMenuItem miScriptVerify;
	/// <summary>
	/// Its Image is a 24-bit bitmap sized to the client area in MainFrame_Load, into which
	/// UpdateImageInfo draws the histogram.
	/// </summary>
	private System.Windows.Forms.PictureBox pictHistogram;
	private System.Windows.Forms.Button cmdCalcHist;
	private System.Windows.Forms.ToolStripMenuItem miImageMakeGray;
	private System.Windows.Forms.ToolStripMenuItem miImageMake24b;
	private System.Windows.Forms.ToolStripMenuItem miImageThresholding;
	private System.Windows.Forms.GroupBox grpImage;
	private System.Windows.Forms.Label lblImageType;
	private System.Windows.Forms.Label lblImageFormat;
	private System.Windows.Forms.ToolStripMenuItem miImageHistogram;
	private System.Windows.Forms.Label lblSize;
	private System.Windows.Forms.TextBox txtImageSize;
	private System.Windows.Forms.TextBox txtImageFormat;
	private System.Windows.Forms.TextBox txtImageType;
	private System.Windows.Forms.ToolStripSeparator miImageSep4;
	private System.Windows.Forms.ToolStripSeparator miMorphologySep1;
	private System.Windows.Forms.ToolStripMenuItem miMorphologyHistory;
	private System.Windows.Forms.ToolStripMenuItem miMorphologyGeodeticTransformation;
	private System.Windows.Forms.ToolStripMenuItem miMorphologyGranulometry;
	private System.Windows.Forms.ToolStripMenuItem miFiltersMean;
	private System.Windows.Forms.ToolStripMenuItem miFiltersGaussian;
	private System.Windows.Forms.ToolStripSeparator miFiltersSep1;
	private System.Windows.Forms.ToolStripMenuItem miFiltersSharpen;
	private System.Windows.Forms.ToolStripMenuItem miFiltersLaplace;
	private System.Windows.Forms.ToolStripMenuItem miFiltersSobel;
	private System.Windows.Forms.ToolStripMenuItem miFiltersMedian;
	private System.Windows.Forms.ToolStripSeparator miFiltersSep2;
	private System.Windows.Forms.ToolStripMenuItem miFiltersConvolve;
	private System.Windows.Forms.ToolStripMenuItem miScriptOpen;
	private System.Windows.Forms.ToolStripMenuItem miImageSplitRGB;
	private System.Windows.Forms.ToolStripMenuItem miImageMergeRGB;
	private System.Windows.Forms.ToolStripSeparator miMorphologySep2;
	private System.Windows.Forms.ToolStripMenuItem miMorphologyHitAndMiss;
	private System.Windows.Forms.ToolStripMenuItem miViewBestFit;
	private System.Windows.Forms.ToolStripMenuItem miViewZoomTo100;
	/// <summary>
	/// Hidden by every _UpdateGUIItems call, like miViewSelect, but still checked from settings at
	/// Load.
	/// </summary>
	private System.Windows.Forms.ToolStripMenuItem miViewPan;
	private System.Windows.Forms.ToolStripMenuItem miViewSelect;
	private System.Windows.Forms.ToolStripSeparator miViewSep2;
	private System.Windows.Forms.ToolStripButton tiViewBestFit;
	private System.Windows.Forms.ToolStripButton tiViewZoomIn;
	private System.Windows.Forms.ToolStripButton tiViewZoomOut;
	private System.Windows.Forms.ToolStripSeparator tiSep2;
	private System.Windows.Forms.ToolStripButton tiImageInvert;
	private System.Windows.Forms.ToolStripButton tiImageMakeGray;
	private System.Windows.Forms.ToolStripButton tiImageThresholding;
	private System.Windows.Forms.ToolStripSeparator tiSep3;
	private System.Windows.Forms.ToolStripButton tiMorphologyHitAndMiss;
	private System.Windows.Forms.ToolStripButton tiMorphologyGeodeticTransformation;
	private System.Windows.Forms.ToolStripButton tiMorphologyGranulometry;
	private System.Windows.Forms.ToolStripSeparator tiSep4;
	private System.Windows.Forms.ToolStripButton tiImageCalculator;
	private System.Windows.Forms.ToolStripMenuItem miHelpHelp;
	private System.Windows.Forms.ToolStripSeparator miHelpSep1;
	private System.Windows.Forms.ToolStripSeparator tiSep5;
	private System.Windows.Forms.ToolStripMenuItem miMorphologyElementary;
	private System.Windows.Forms.ToolStripMenuItem miMorphologyFilters;
	private System.Windows.Forms.ToolStripMenuItem miMorphologyHighPass;
	private System.Windows.Forms.ToolStripButton tiMorphologyElementary;
	private System.Windows.Forms.ToolStripButton tiMorphologyFilters;
	private System.Windows.Forms.ToolStripButton tiMorphologyHighPass;
	private System.Windows.Forms.ToolStripButton tiMorphologyHistory;
	private System.Windows.Forms.ToolStripSeparator tiSep6;
	private System.Windows.Forms.ToolStripMenuItem miImageEqualizeHistogram;
}
}
