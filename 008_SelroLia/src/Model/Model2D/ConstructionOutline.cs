/*
 * Wraps an outline drawn over a construction line, and holds an anchor node and the construction's
 * index in its native CONSTRUCTION_IMAGE record. It can be made fresh in a document, and the
 * constructor then links the given construction at once through the Construction setter.
 * GeometryType is taken from the linked construction, except for circles and ellipses, which fall
 * back to the base type.
 */
using System;

namespace SelroLia.Model.Model2D
{
    #region Construction

    /// <summary>
    /// Представляет контурный элемент "Вспомогательная линия" (Construction).
    /// </summary>
    public class ConstructionOutline : Outline
    {
        #region Константы, статические переменные и методы

        #endregion

        #region Конструкторы / Destructor

        internal ConstructionOutline(IntPtr Handle) : base(Handle) { }

        /// <summary>
        /// Makes a new outline in the document, drawn over the given construction.
        /// </summary>
        public ConstructionOutline(Document document, Construction construction) : base(document)
        {
            // The assignment goes through the property setter, so CheckObject and the
            // Module1.GetIndexOf lookup both run during construction.
            Construction = construction;
        }

        #endregion

        #region Методы

        #endregion

        #region Члены класса

        #region Свойства

        #region Базовые

        /// <summary>
        /// Узел привязки объекта.
        /// </summary>
        public unsafe Node AnchorNode 
        {
            get 
            {
                // A negative anchor index means no anchor node and reads as null.
                int ind = repGet->rbg();
                    
                if (ind < 0)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                else 
                {
                    Node res = ModelObject.FromHandle((IntPtr)repGet->lsn()->ons(ind)) as Node;
                    GC.KeepAlive(this);
                    return res;
                }
            }
            set
            {
                CheckObject(value);
                // A null value is stored as -1, which the getter reads back as null.
                repSet->rbf((value != null) ? value.repGet->lsa() : -1);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Вспомогательная линия, по которой построен контур.
        /// </summary>
        public unsafe Construction Construction
        {
            get
            {
                // The construction is stored by index. Module1.GetConstructionByIndex resolves it
                // against the owner from lsn(), and a negative index gives null.
                int ind = repGet->GetConstruction();
                Construction res = ind < 0 ? null : Module1.GetConstructionByIndex(ind, repGet->lsn());
                GC.KeepAlive(this);
                return res;
            }
            set
            {
                CheckObject(value);
                repSet->SetConstruction(Module1.GetIndexOf(value));
                GC.KeepAlive(this);
            }
        }

        #endregion

        public override OutlineType SubType { get { return OutlineType.ConstructionOutline; } }

        public override ObjectGeometryType GeometryType
        {
            get
            {
                // For example, a construction reporting Circle or Ellipse yields
                // base.GeometryType, while any other kind is passed through unchanged. With no
                // construction, the base value is used as well.
                Construction construcion = Construction;
                if (construcion == null)
                    return base.GeometryType;

                ObjectGeometryType result = construcion.GeometryType;
                switch (result)
                {
                    case ObjectGeometryType.Circle:
                    case ObjectGeometryType.Ellipse:
                        GC.KeepAlive(this);
                        return base.GeometryType;
                }

                return result;
            }
        }

        #endregion

        #region Свойства доступа


        /// <summary>
        /// These accessors are private here, unlike most outline classes in this namespace, so only
        /// this class reads or writes the record through them.
        /// </summary>
        private unsafe CONSTRUCTION_IMAGE* repGet { get { CONSTRUCTION_IMAGE* res = (CONSTRUCTION_IMAGE*)(IntPtr)HandleForGet; GC.KeepAlive(this); return res; } }
        private unsafe CONSTRUCTION_IMAGE* repSet { get { CONSTRUCTION_IMAGE* res = (CONSTRUCTION_IMAGE*)(IntPtr)HandleForSet; GC.KeepAlive(this); return res; } }

         

        #endregion

        #endregion
    }

    #endregion
}
