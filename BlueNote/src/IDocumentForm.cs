/*
 * Contract for a document view: its name, title and path, state flags callers check first, and
 * reload, save, undo and redo.
 */
namespace BlueNote
{
	public interface IDocumentForm
	{
		string DocName { get; }
		string DocTitle { get; }
		string DocPath { get; }
		bool IsModified { get; }
		bool CanUndo { get; }
		bool CanRedo { get; }
		bool CanReload { get; }
		bool HasSelection { get; }
		bool CanZoomIn { get; }
		bool CanZoomOut { get; }

		bool Reload();
		bool Save();
		bool SaveAs();
		void Undo();
		void Redo();
	}
}
