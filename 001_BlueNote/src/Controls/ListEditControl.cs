namespace BlueNote.Controls
{
	/// <summary>
	/// Handler for changes raised by an editable list control.
	/// </summary>
	public delegate void EditableListEventHandler(object sender, EditableListEventArgs args);
}
