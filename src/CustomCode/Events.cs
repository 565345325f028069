namespace CustomCode
{
    /// <summary>
    /// Handler that takes and returns nothing. It is distinct from FenriVo.EmptyEventHandler, so
    /// the two don't convert.
    /// </summary>
    public delegate void EmptyEventHandler();
}
