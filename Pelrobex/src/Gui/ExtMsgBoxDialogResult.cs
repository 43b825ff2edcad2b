namespace Pelrobex.Gui
{
    /// <summary>
    /// The answer of ExtMsgBox.
    /// </summary>
    public enum ExtMsgBoxDialogResult
    {
        Cancel,
        Yes,
        No,
        YesForAll,
        NoForAll
    }
}
