/*
 * Wraps native object groups as model objects of the ModelObjectGroup type. It also defines a
 * per-document container that holds only its document.
 */
using System;

namespace SelroLia.Model
{
    /// <summary>
    /// Группа объектов модели.
    /// </summary>
    public sealed class ModelObjectGroup : ModelObject
    {
        /// <summary>
        /// Wraps an existing native group handle, passing false to the base.
        /// </summary>
        internal ModelObjectGroup(IntPtr handle)
            : base(handle, false)
        {
        }

        public override ObjectType GroupType => ObjectType.ModelObjectGroup;
    }

    /// <summary>
    /// Группы объектов документа.
    /// </summary>
    public sealed class ModelObjectGroupContainer
    {
        private Document m_document;

        internal ModelObjectGroupContainer(Document document)
        {
            m_document = document;
        }
    }
}
