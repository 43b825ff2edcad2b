/*
 * Backs the script's version command by calling the main frame's About method.
 */
namespace BlueNote.MitenixDef
{
	public static class Generic
	{
		public static void version()
		{
			MainFrame.AppFrame.About();
		}
	}
}
