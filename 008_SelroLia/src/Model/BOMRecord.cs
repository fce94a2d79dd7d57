using System;

namespace SelroLia.Model
{
    /// <summary>
    /// A record of the document's bill of materials: a view of one product structure row element.
    /// </summary>
    public sealed class BOMRecord
    {
        internal ModelObject m_rowElem;

        internal BOMRecord(RowElement rowElement)
        {
            m_rowElem = rowElement;
        }
    }
}
