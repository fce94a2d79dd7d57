/*
 * Wraps an existing native representation handle as a model object of the ModelRepresentation
 * group type.
 */
using System;

namespace SelroLia.Model
{
    /// <summary>
    /// Детализация модели.
    /// </summary>
    public sealed class ModelRepresentation : ModelObject
    {
        internal ModelRepresentation(IntPtr handle)
            : base(handle, false)
        {
        }

        public override ObjectType GroupType => ObjectType.ModelRepresentation;
    }
}
