/*
 * Hosts one Mitenix script as an MDI child: the script is edited as text, read from and written to
 * disk, and compiled on demand into a Mitenix.Script that can be run, stepped or restarted.
 * Compile, run and error messages go to the Output tab, the current line is marked in the Run
 * grid, and declared variables are listed in the Variables grid. Any edit sets _script to null, so
 * the next Run, Step or Restart compiles the current text again. _FillScript must fill the Run
 * grid for a compiled script before _UpdateControlsState selects a row by that script's line
 * number.
 */
namespace BlueNote
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using Pelrobex.WinAPI;


	public class ScriptForm: Form, IDocumentForm
	{
		#region IDocumentForm implementation

		public static string FilterOpen		{get{return _filter;}}

		/// <summary>
		/// True while nothing is compiled, because Run then compiles first; false only once the
		/// compiled script reports Finished.
		/// </summary>
		public bool CanRun					{get{return _script == null || !_script.Finished;}}
		public bool CanStep					{get{return _script == null || !_script.Finished;}}
		/// <summary>
		/// Needs a script that has already started; cmdRestart_Click itself still compiles when
		/// _script is null.
		/// </summary>
		public bool CanRestart				{get{return _script != null && _script.Started;	}}

		public string DocName				{get{return _scriptName;}}
		/// <summary>
		/// Marks unsaved changes, e.g. "Script1.mitenix" becomes "Script1.mitenix*".
		/// </summary>
		public string DocTitle				{get{return _isModified ? _scriptName + "*" : _scriptName;}}
		/// <summary>
		/// An unsaved document has no path, so its generated name is returned instead.
		/// </summary>
		public string DocPath				{get{return _pathSaved != null ? _pathSaved : _scriptName;}}
		public bool IsModified				{get{return _isModified;}}
		public bool CanUndo					{get{return txtScript.CanUndo;}}
		public bool CanRedo					{get{return false;}}
		/// <summary>
		/// A reload is offered only when there are unsaved changes and a file to read them back
		/// from.
		/// </summary>
		public bool CanReload				{get{return IsModified && _pathSaved != null;}}
		public bool HasSelection			{get{return false;}}
		public bool CanZoomIn				{get{return false;}}
		public bool CanZoomOut				{get{return false;}}

		private void ScriptForm_Load(object sender, EventArgs e)
		{
			// A new child opens maximized if the last child closed while maximized.
			if (MainFrame.AppFrame.LastChildState == FormWindowState.Maximized)
				this.WindowState = FormWindowState.Maximized;

			// If this assignment raises TextChanged, the handler marks the document modified; the
			// next line clears that flag so a freshly loaded document shows no "*".
			txtScript.Text = _originalScript;
			_isModified = false;
			this.Text = this.DocTitle;
			// Mono moves the grid's current cell to the first row when the grid's handle is made,
			// as the Run tab is first shown; made now, the line that a Run marks stays marked.
			gridScript.Handle.ToInt64();
			_UpdateControlsState();
		}

		private void ScriptForm_Activated(object sender, EventArgs e)
		{
			((MainFrame)this.MdiParent).SetDocumentName(this.DocName);
			// Mono raises no MdiChildActivate when a child is activated by its title bar.
			((MainFrame)this.MdiParent).UpdateWindowAfterOperation();
		}

		private void ScriptForm_Deactivate(object sender, EventArgs e)
		{
			((MainFrame)this.MdiParent).SetDocumentName(null);
		}


		private void ScriptForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The window state is recorded here so the next child can match it in its Load
			// handler.
			MainFrame.AppFrame.LastChildState = this.WindowState;
			DocumentHelper.Close((MainFrame)this.MdiParent, this, e);
		}


		private void txtScript_TextChanged(object sender, EventArgs e)
		{
			// Dropping the compiled script means Run, Step and Restart recompile from the edited
			// text, and the grids holding the old script's lines are cleared.
			_isModified = true;
			_script			= null;
			this.Text		= this.DocTitle;

			((MainFrame)this.MdiParent).NotifyMenuChanged();

			// _InitialTextChanged is static, so only the first TextChanged across all script forms
			// in the process skips the control update.
			if (!_InitialTextChanged)
				_UpdateControlsState();

			_InitialTextChanged	= false;
		}

		private void ScriptForm_Resize(object sender, EventArgs e)
		{
		}




		private void _RefreshAfterOperation()
		{
			this.Text = this.DocTitle;
		}

		private string _originalScript = "";

		/// <summary>
		/// The text is held in _originalScript and reaches the text box only in the Load handler.
		/// </summary>
		private ScriptForm(string script, string path)
		{
			this.InitializeComponent();

			_SetScript(script, path);

			this._RefreshAfterOperation();
		}

		void _SetScript(string script, string path)
		{
			_originalScript	= script;
			_pathSaved		= path;
			// Unsaved documents get a generated name in the form "Script{0}.mitenix", which is also
			// the default file name in SaveAs.
			_scriptName		= path != null ? Path.GetFileName(path) : _gen.GetName();

			_script			= null;
		}



		internal static ScriptForm NewDocument()
		{
			return new ScriptForm("", null);
		}

		internal static bool IsPathAccepted(string path)
		{
			// The extension comparison ignores case, so "X.MITENIX" is accepted. A path with no
			// extension yields "" and matches nothing.
			string	ext	= Path.GetExtension(path).ToLower();

			// Chop off the '.' if any...
			if (ext.StartsWith("."))
				ext	= ext.Substring(1);

			// A ".txt" file is accepted here, although the save dialog filter offers only
			// *.mitenix.
			for (int j=0; j<_acceptedExt.Length; j++)
				if (ext == _acceptedExt[j])
					return true;

			return false;
		}

		internal static ScriptForm OpenDocument(string path, Form parent)
		{
			try
			{
				// The true argument lets a byte order mark select the encoding.
				using (StreamReader reader = new StreamReader(path, true))
				{
					ScriptForm	form	= new ScriptForm(reader.ReadToEnd(), path);

					form.MdiParent	= parent;
					form.Show();

					return form;
				}
			}
			catch (Exception e)
			{
				// The message is "Error while opening: <path>", with the exception message on a
				// second line when it is not empty; null is then returned, so callers must handle
				// it.
				string	msg = string.Format("Error while opening: {0}", path);

				if (e.Message.Length > 0)
					msg	+= "\r\n" + e.Message;

				MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
		}

		public bool Reload()
		{
			try
			{
				// Cancelling the prompt, or having nothing to reload, still returns true; false
				// means only that reading the file threw.
				if (CanReload &&
					MessageBox.Show(string.Format("Reload {0}?", DocName), "Reload...",
					MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
				{
					using (StreamReader reader = new StreamReader(_pathSaved, true))
					{
						string	documentText	= reader.ReadToEnd();

						// This raises TextChanged, which sets _script to null and marks the
						// document modified; _SetScript and the next assignment then restore a
						// clean state.
						txtScript.Text		= documentText;

						_SetScript(documentText, _pathSaved);
						_isModified			= false;

						this.Text			= this.DocTitle;
					}
				}

				return true;
			}
			catch (Exception e)
			{
				string	msg = string.Format("Error while reloading the document");

				if (e.Message.Length > 0)
					msg	+= "\r\n" + e.Message;

				MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

				return false;
			}
		}

		public bool Save()
		{
			try
			{
				// SaveAs shows its own error messages, so its result is passed straight back.
				if (_pathSaved == null)
					return SaveAs();

				_SaveScript(_pathSaved);

				return true;
			}
			catch (Exception e)
			{
				string	msg = string.Format("Error while saving the document");

				if (e.Message.Length > 0)
					msg	+= "\r\n" + e.Message;

				MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

				return false;
			}
		}

		public bool SaveAs()
		{
			try
			{
				using (SaveFileDialog dlg = new SaveFileDialog())
				{
					dlg.FileName		= _scriptName;
					dlg.Filter			= _filter;
					dlg.OverwritePrompt	= true;

					// Cancelling the dialog writes nothing and returns false.
					if (dlg.ShowDialog() == DialogResult.OK)
					{
						string	path	= dlg.FileName;

						_SaveScript(path);

						return true;
					}
					else
					{
						return false;
					}
				}
			}
			catch (Exception e)
			{
				string	msg = string.Format("Error while saving the document");

				if (e.Message.Length > 0)
					msg	+= "\r\n" + e.Message;

				MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

				return false;
			}
		}

		private void _SaveScript(string path)
		{
			// The file is overwritten in full, not appended to. Path, name and modified flag
			// change only after Write and Flush succeed, so a failed write leaves the previous save
			// target in place.
			using (StreamWriter writer = new StreamWriter(path, false))
			{
				writer.Write(txtScript.Text);
				writer.Flush();

				_pathSaved			= path;
				_scriptName		= System.IO.Path.GetFileName(path);
				_isModified			= false;

				this.Text			= this.DocTitle;
			}
		}

		public void Undo()
		{
			txtScript.Undo();
		}

		public void Redo()
		{
		}







		/// <summary>
		/// s is a format string, so literal braces in it would need escaping.
		/// </summary>
		void _Report(string s, params object[] p)
		{
			txtOutput.Text	+= string.Format(s, p) + "\r\n";
			Common.ScrollToBottom(txtOutput);
		}

		void _ReportStart()
		{
			// The banner prints once, before the first Run or Step of a compiled script; later
			// steps add no banner.
			if (_script != null && !_script.Started)
			{
				_Report("");
				_Report("--- Running a script ---");
			}
		}

		void _ReportCompile()
		{
			_Report("");
			_Report("--- Compilition ---");
		}

		void _ReportError(Exception e)
		{
			Mitenix.Error.SyntaxErrorException	se	= e as Mitenix.Error.SyntaxErrorException;

			if (se != null)
				_Report("Syntax error! line {0}, char {1}...", se.LineNr, se.CharNr);
			else
				_Report("Error! ...");

			// The message is passed as an argument, not as the format, so braces inside it cannot
			// break string.Format.
			_Report("{0}", e.Message);
		}

		void _FillScript()
		{
			// One row is added per line, with the 1-based line number first. Splitting on '\n' and
			// trimming a trailing '\r' handles both CRLF and LF text, so "a\r\nb" gives rows
			// (1,"a") and (2,"b"). Text ending in a newline gives a last empty row.
			gridScript.Rows.Clear();

			string[]	lines	= txtScript.Text.Split('\n');

			for (int j=0; j<lines.Length; j++)
			{
				if (lines[j].EndsWith("\r"))
					lines[j]	= lines[j].Substring(0, lines[j].Length - 1);

				gridScript.Rows.Add(j+1, lines[j]);
			}
		}

		void _UpdateControlsState()
		{
			cmdRun.Enabled		= CanRun;
			cmdStep.Enabled		= CanStep;
			cmdRestart.Enabled	= CanRestart;

			// With no compiled script, both grids are emptied.
			if (_script == null)
			{
				gridScript.Rows.Clear();
				gridVariables.Rows.Clear();
				return;
			}

			if (_script.Started)
				gridScript.CurrentCell = gridScript.Rows[_script.CurrentLineNr-1].Cells[0];
			else
				gridScript.ClearSelection();

			gridVariables.Rows.Clear();

			// Only declared variables are listed.
			foreach (Mitenix.Variables.VariableItem vi in _script.Variables)
				if (vi.IsDeclared)
					gridVariables.Rows.Add(vi.DisplayName, vi.DisplayType, vi.DisplayValue);
		}

		void _CompileScript()
		{
			try
			{
				_ReportCompile();
				// A successful Verify replaces any running script with a new, unstarted one, so
				// its progress is lost. This method does not refresh buttons; callers do that.
				_script	= Mitenix.Script.Parse(txtScript.Text);
				_Report("Success!");

				_FillScript();
			}
			catch (Exception e)
			{
				_ReportError(e);
			}
		}

		// *** Event handlers... ***

		public void cmdVerify_Click(object sender, EventArgs e)
		{
			tabScript.SelectTab(pageOutput);
			_CompileScript();
		}


		public void cmdRun_Click(object sender, EventArgs e)
		{
			tabScript.SelectTab(pageOutput);

			// The script is compiled on demand; if compiling fails, _script stays null and the
			// compile error is left in view on the Output tab.
			if (_script == null)
			{
				_CompileScript();
				if (_script == null)
				{
					tabScript.SelectTab(pageOutput);
					return;
				}
			}

			_ReportStart();

			try
			{
				_Report("Running...");
				// Controls and menus are refreshed whether the run succeeds or throws.
				_script.Run();
				_Report("Success!");

				_UpdateControlsState();
				((MainFrame)this.MdiParent).NotifyMenuChanged();
			}
			catch (Exception exc)
			{
				tabScript.SelectTab(pageOutput);
				_ReportError(exc);

				_UpdateControlsState();
				((MainFrame)this.MdiParent).NotifyMenuChanged();
			}
		}

		public void cmdStep_Click(object sender, EventArgs e)
		{
			// The Run tab is shown so the marked line stays visible; the Output tab replaces it on
			// failure.
			tabScript.SelectTab(pageRun);

			if (_script == null)
			{
				_CompileScript();
				if (_script == null)
				{
					tabScript.SelectTab(pageOutput);
					return;
				}
			}


			_ReportStart();
			// The reported line is the one about to run, taken before Step advances.
			_Report("Next Step at line {0}", _script.CurrentLineNr);

			try
			{
				// The return value only decides whether "Success!" is printed. When Step throws,
				// the controls are not refreshed.
				if (_script.Step())
					_Report("Success!");

				_UpdateControlsState();
				this.Activate();
				((MainFrame)this.MdiParent).NotifyMenuChanged();
			}
			catch (Exception exc)
			{
				tabScript.SelectTab(pageOutput);
				_ReportError(exc);
			}
		}

		public void cmdRestart_Click(object sender, EventArgs e)
		{
			if (_script == null)
			{
				_CompileScript();
				if (_script == null)
				{
					tabScript.SelectTab(pageOutput);
					return;
				}
			}

			_Report("");
			_Report("Restarted");

			// After a restart the script is no longer started, so _UpdateControlsState clears the
			// marked line.
			_script.Restart();
			_UpdateControlsState();
			((MainFrame)this.MdiParent).NotifyMenuChanged();
		}
		#endregion


		/// <summary>
		/// The components container is disposed only on an explicit Dispose, not from a finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		} 
		#region Windows Form Designer generated code
		/// <summary>
		/// Lays out the four tabs (Script, Run, Variables, Output) above a fixed 33-pixel row of
		/// buttons. The line number column in the Run grid is frozen, and both grids are read-only
		/// and change only through code.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(ScriptForm));
			this.tabScript = new System.Windows.Forms.TabControl();
			this.pageScript = new System.Windows.Forms.TabPage();
			this.txtScript = new System.Windows.Forms.TextBox();
			this.pageRun = new System.Windows.Forms.TabPage();
			this.gridScript = new System.Windows.Forms.DataGridView();
			this.dgcolNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgcolLine = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pageVariables = new System.Windows.Forms.TabPage();
			this.gridVariables = new System.Windows.Forms.DataGridView();
			this.dgcolName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgcolType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgcolValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pageOutput = new System.Windows.Forms.TabPage();
			this.txtOutput = new System.Windows.Forms.TextBox();
			this.pnlControls = new System.Windows.Forms.Panel();
			this.cmdVerify = new System.Windows.Forms.Button();
			this.cmdStep = new System.Windows.Forms.Button();
			this.cmdRun = new System.Windows.Forms.Button();
			this.cmdRestart = new System.Windows.Forms.Button();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tabScript.SuspendLayout();
			this.pageScript.SuspendLayout();
			this.pageRun.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridScript)).BeginInit();
			this.pageVariables.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridVariables)).BeginInit();
			this.pageOutput.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabScript
			// 
			this.tabScript.Controls.Add(this.pageScript);
			this.tabScript.Controls.Add(this.pageRun);
			this.tabScript.Controls.Add(this.pageVariables);
			this.tabScript.Controls.Add(this.pageOutput);
			this.tabScript.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabScript.Location = new System.Drawing.Point(3, 3);
			this.tabScript.Name = "tabScript";
			this.tabScript.SelectedIndex = 0;
			this.tabScript.Size = new System.Drawing.Size(466, 287);
			this.tabScript.TabIndex = 0;
			// 
			// pageScript
			// 
			this.pageScript.Controls.Add(this.txtScript);
			this.pageScript.Location = new System.Drawing.Point(4, 22);
			this.pageScript.Name = "pageScript";
			this.pageScript.Padding = new System.Windows.Forms.Padding(3);
			this.pageScript.Size = new System.Drawing.Size(458, 261);
			this.pageScript.TabIndex = 0;
			this.pageScript.Text = "Script";
			this.pageScript.UseVisualStyleBackColor = true;
			// 
			// txtScript
			// 
			this.txtScript.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtScript.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.txtScript.Location = new System.Drawing.Point(3, 3);
			this.txtScript.Multiline = true;
			this.txtScript.Name = "txtScript";
			this.txtScript.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtScript.Size = new System.Drawing.Size(452, 255);
			this.txtScript.TabIndex = 4;
			this.txtScript.WordWrap = false;
			this.txtScript.TextChanged += new System.EventHandler(this.txtScript_TextChanged);
			// 
			// pageRun
			// 
			this.pageRun.Controls.Add(this.gridScript);
			this.pageRun.Location = new System.Drawing.Point(4, 22);
			this.pageRun.Name = "pageRun";
			this.pageRun.Padding = new System.Windows.Forms.Padding(3);
			this.pageRun.Size = new System.Drawing.Size(458, 261);
			this.pageRun.TabIndex = 1;
			this.pageRun.Text = "Sript running";
			this.pageRun.UseVisualStyleBackColor = true;
			// 
			// gridScript
			// 
			this.gridScript.AllowUserToAddRows = false;
			this.gridScript.AllowUserToDeleteRows = false;
			this.gridScript.AllowUserToResizeRows = false;
			this.gridScript.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
			this.gridScript.BackgroundColor = System.Drawing.SystemColors.Window;
			this.gridScript.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
			this.gridScript.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridScript.ColumnHeadersVisible = false;
			this.gridScript.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcolNr,
            this.dgcolLine});
			this.gridScript.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridScript.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.gridScript.Location = new System.Drawing.Point(3, 3);
			this.gridScript.MultiSelect = false;
			this.gridScript.Name = "gridScript";
			this.gridScript.ReadOnly = true;
			this.gridScript.RowHeadersVisible = false;
			this.gridScript.RowHeadersWidth = 40;
			this.gridScript.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridScript.Size = new System.Drawing.Size(452, 255);
			this.gridScript.TabIndex = 2;
			// 
			// dgcolNr
			// 
			this.dgcolNr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dgcolNr.DefaultCellStyle = dataGridViewCellStyle1;
			this.dgcolNr.Frozen = true;
			this.dgcolNr.HeaderText = "Nr";
			this.dgcolNr.MinimumWidth = 24;
			this.dgcolNr.Name = "dgcolNr";
			this.dgcolNr.ReadOnly = true;
			this.dgcolNr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dgcolNr.Width = 24;
			// 
			// dgcolLine
			// 
			this.dgcolLine.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dgcolLine.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgcolLine.HeaderText = "Line";
			this.dgcolLine.MinimumWidth = 400;
			this.dgcolLine.Name = "dgcolLine";
			this.dgcolLine.ReadOnly = true;
			this.dgcolLine.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dgcolLine.Width = 400;
			// 
			// pageVariables
			// 
			this.pageVariables.Controls.Add(this.gridVariables);
			this.pageVariables.Location = new System.Drawing.Point(4, 22);
			this.pageVariables.Name = "pageVariables";
			this.pageVariables.Padding = new System.Windows.Forms.Padding(3);
			this.pageVariables.Size = new System.Drawing.Size(458, 261);
			this.pageVariables.TabIndex = 2;
			this.pageVariables.Text = "Variables";
			this.pageVariables.UseVisualStyleBackColor = true;
			// 
			// gridVariables
			// 
			this.gridVariables.AllowUserToAddRows = false;
			this.gridVariables.AllowUserToDeleteRows = false;
			this.gridVariables.AllowUserToResizeRows = false;
			this.gridVariables.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.gridVariables.BackgroundColor = System.Drawing.SystemColors.Window;
			this.gridVariables.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridVariables.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcolName,
            this.dgcolType,
            this.dgcolValue});
			this.gridVariables.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridVariables.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.gridVariables.Location = new System.Drawing.Point(3, 3);
			this.gridVariables.MultiSelect = false;
			this.gridVariables.Name = "gridVariables";
			this.gridVariables.ReadOnly = true;
			this.gridVariables.RowHeadersVisible = false;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.gridVariables.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.gridVariables.Size = new System.Drawing.Size(452, 255);
			this.gridVariables.TabIndex = 0;
			// 
			// dgcolName
			// 
			this.dgcolName.Frozen = true;
			this.dgcolName.HeaderText = "Name";
			this.dgcolName.MinimumWidth = 60;
			this.dgcolName.Name = "dgcolName";
			this.dgcolName.ReadOnly = true;
			this.dgcolName.Width = 60;
			// 
			// dgcolType
			// 
			this.dgcolType.Frozen = true;
			this.dgcolType.HeaderText = "Type";
			this.dgcolType.MinimumWidth = 60;
			this.dgcolType.Name = "dgcolType";
			this.dgcolType.ReadOnly = true;
			this.dgcolType.Width = 60;
			// 
			// dgcolValue
			// 
			this.dgcolValue.HeaderText = "Value";
			this.dgcolValue.MinimumWidth = 300;
			this.dgcolValue.Name = "dgcolValue";
			this.dgcolValue.ReadOnly = true;
			this.dgcolValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dgcolValue.Width = 300;
			// 
			// pageOutput
			// 
			this.pageOutput.Controls.Add(this.txtOutput);
			this.pageOutput.Location = new System.Drawing.Point(4, 22);
			this.pageOutput.Name = "pageOutput";
			this.pageOutput.Padding = new System.Windows.Forms.Padding(3);
			this.pageOutput.Size = new System.Drawing.Size(458, 261);
			this.pageOutput.TabIndex = 3;
			this.pageOutput.Text = "Output";
			this.pageOutput.UseVisualStyleBackColor = true;
			// 
			// txtOutput
			// 
			this.txtOutput.BackColor = System.Drawing.SystemColors.Window;
			this.txtOutput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtOutput.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.txtOutput.Location = new System.Drawing.Point(3, 3);
			this.txtOutput.Multiline = true;
			this.txtOutput.Name = "txtOutput";
			this.txtOutput.ReadOnly = true;
			this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtOutput.Size = new System.Drawing.Size(452, 255);
			this.txtOutput.TabIndex = 2;
			this.txtOutput.WordWrap = false;
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.cmdVerify);
			this.pnlControls.Controls.Add(this.cmdStep);
			this.pnlControls.Controls.Add(this.cmdRun);
			this.pnlControls.Controls.Add(this.cmdRestart);
			this.pnlControls.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlControls.Location = new System.Drawing.Point(3, 296);
			this.pnlControls.Name = "pnlControls";
			this.pnlControls.Size = new System.Drawing.Size(466, 27);
			this.pnlControls.TabIndex = 3;
			// 
			// cmdVerify
			// 
			this.cmdVerify.Location = new System.Drawing.Point(4, 1);
			this.cmdVerify.Name = "cmdVerify";
			this.cmdVerify.Size = new System.Drawing.Size(75, 23);
			this.cmdVerify.TabIndex = 1;
			this.cmdVerify.Text = "&Verify";
			this.cmdVerify.UseVisualStyleBackColor = true;
			this.cmdVerify.Click += new System.EventHandler(this.cmdVerify_Click);
			// 
			// cmdStep
			// 
			this.cmdStep.Location = new System.Drawing.Point(166, 1);
			this.cmdStep.Name = "cmdStep";
			this.cmdStep.Size = new System.Drawing.Size(75, 23);
			this.cmdStep.TabIndex = 3;
			this.cmdStep.Text = "&Step";
			this.cmdStep.UseVisualStyleBackColor = true;
			this.cmdStep.Click += new System.EventHandler(this.cmdStep_Click);
			// 
			// cmdRun
			// 
			this.cmdRun.Location = new System.Drawing.Point(85, 1);
			this.cmdRun.Name = "cmdRun";
			this.cmdRun.Size = new System.Drawing.Size(75, 23);
			this.cmdRun.TabIndex = 2;
			this.cmdRun.Text = "&Run";
			this.cmdRun.UseVisualStyleBackColor = true;
			this.cmdRun.Click += new System.EventHandler(this.cmdRun_Click);
			// 
			// cmdRestart
			// 
			this.cmdRestart.Location = new System.Drawing.Point(247, 1);
			this.cmdRestart.Name = "cmdRestart";
			this.cmdRestart.Size = new System.Drawing.Size(75, 23);
			this.cmdRestart.TabIndex = 4;
			this.cmdRestart.Text = "Restar&t";
			this.cmdRestart.UseVisualStyleBackColor = true;
			this.cmdRestart.Click += new System.EventHandler(this.cmdRestart_Click);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.tabScript, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.pnlControls, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(472, 326);
			this.tableLayoutPanel1.TabIndex = 5;
			// 
			// ScriptForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(472, 326);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(320, 240);
			this.Name = "ScriptForm";
			this.Text = "Script";
			this.Activated += new System.EventHandler(this.ScriptForm_Activated);
			this.Deactivate += new System.EventHandler(this.ScriptForm_Deactivate);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScriptForm_FormClosing);
			this.Load += new System.EventHandler(this.ScriptForm_Load);
			this.Resize += new System.EventHandler(this.ScriptForm_Resize);
			this.tabScript.ResumeLayout(false);
			this.pageScript.ResumeLayout(false);
			this.pageScript.PerformLayout();
			this.pageRun.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridScript)).EndInit();
			this.pageVariables.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridVariables)).EndInit();
			this.pageOutput.ResumeLayout(false);
			this.pageOutput.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.pnlControls.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.TabControl tabScript;
		private System.Windows.Forms.TabPage pageScript;
		private System.Windows.Forms.TabPage pageRun;
		private System.Windows.Forms.TextBox txtScript;
		private System.Windows.Forms.Button cmdRun;
		private System.Windows.Forms.Button cmdRestart;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel pnlControls;
		private System.Windows.Forms.Button cmdStep;
		private System.Windows.Forms.DataGridView gridScript;
		private System.Windows.Forms.TabPage pageVariables;
		private System.Windows.Forms.TabPage pageOutput;
		private System.Windows.Forms.TextBox txtOutput;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgcolNr;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgcolLine;
		private System.Windows.Forms.DataGridView gridVariables;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgcolName;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgcolType;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgcolValue;
		private System.Windows.Forms.Button cmdVerify;




		/// <summary>
		/// Lowercase and without the dot, to match how IsPathAccepted normalizes extensions.
		/// </summary>
		private static string[]				_acceptedExt	= new string[] { "mitenix", "txt" };
		private static string				_filter			= "Script files (*.mitenix)|*.mitenix";
		/// <summary>
		/// Static, so all script forms draw generated names from one shared generator.
		/// </summary>
		private static Pelrobex.NameGenerator	_gen			= new Pelrobex.NameGenerator("Script{0}.mitenix");
		private static bool					_InitialTextChanged = true;



		private string						_pathSaved;
		private string						_scriptName;
		private bool						_isModified;
		/// <summary>
		/// Null means the current text has not been compiled, or was edited after the last compile.
		/// </summary>
		private Mitenix.Script					_script			= null;

	}
}
