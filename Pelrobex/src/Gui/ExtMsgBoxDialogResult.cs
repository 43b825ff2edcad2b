namespace Pelrobex.Gui
{
    /// <summary>
    /// The answer of ExtMsgBox. The "for all" answers are also known as YesToAll and NoToAll.
    /// </summary>
    public enum ExtMsgBoxDialogResult
    {
        Cancel,
        Yes,
        No,
        YesForAll,
        NoForAll,
        YesToAll = YesForAll,
        NoToAll = NoForAll
    }
}
