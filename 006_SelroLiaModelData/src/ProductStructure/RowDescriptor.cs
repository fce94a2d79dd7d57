using System;

namespace SelroLia.Model.Data.ProductStructure
{
    /// <summary>
    /// A row of the product structure, known by its UID.
    /// </summary>
    public class RowDescriptor
    {
        public Guid UID { get; set; }
    }
}
