namespace SelroLia.Drawing
{
    /// <summary>
    /// Типы растровых операций
    /// </summary>
    public enum RasterOperation
    {
        /// <summary>
        /// Set is 0 and therefore the default; OR is 1 and XOR is 2.
        /// </summary>
        Set,
        OR,
        XOR,
    }
}
