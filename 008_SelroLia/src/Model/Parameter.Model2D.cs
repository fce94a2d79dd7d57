using System;

namespace SelroLia.Model
{
    public partial class Parameter
    {
        /// <summary>
        /// The document given as a handle, as the 2D objects read their levels.
        /// </summary>
        internal unsafe Parameter(IntPtr doc, Int32 value, Int32 varIndex) : this((TFDocument*)(void*)doc, value, varIndex)
        {
        }
    }
}
