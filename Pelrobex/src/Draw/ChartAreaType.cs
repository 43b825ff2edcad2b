namespace Pelrobex.Draw
{
    /// <summary>
    /// How ChartArea adjusts the range of the drawn functions. Free and Simple leave it as it is,
    /// ZeroMax and Positive stretch it to include zero, AbsAbs centres it on zero, and ClientDef
    /// is a range the caller gives.
    /// </summary>
    public enum ChartAreaType
    {
        ClientDef,
        Free,
        ZeroMax,
        AbsAbs,
        Simple = Free,
        Positive = ZeroMax
    }
}
