namespace SelroLia.Drawing
{
    /// <summary>
    /// Перечисление различных типов точечного обозначения
    /// </summary>
    public enum MarkerType
    {
        /// <summary>
        /// Values are implicit from 0; NodeCross is the default.
        /// </summary>
        NodeCross,
        NodeMark,
        FreeNode,
    };
}
