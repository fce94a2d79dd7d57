using System;

namespace SelroLia.Model.Model2D
{
    #region ThreePointArcOutline

    /// <summary>
    /// Представляет контур "Дуга через 3 точки" (Circular Arc).
    /// </summary>
    public class ThreePointArcOutline : Outline
    {
        #region Константы, статические переменные и методы

        #endregion

        #region Конструкторы / Destructor

        /// <summary>
        /// Wraps an existing native three-point arc; instances are created only inside this
        /// assembly.
        /// </summary>
        internal ThreePointArcOutline(IntPtr Handle) : base(Handle) { }

        #endregion

        #region Методы

        #endregion

        #region Члены класса

        #region Свойства

        #region Базовые

        /// <summary>
        /// Same native image type as the two-point arc, so both classes read the same start and end
        /// fields.
        /// </summary>
        internal unsafe CircArc_IMAGE* repGet { get { CircArc_IMAGE* res = (CircArc_IMAGE*)(IntPtr)HandleForGet; GC.KeepAlive(this); return res; } }
        internal unsafe CircArc_IMAGE* repSet { get { CircArc_IMAGE* res = (CircArc_IMAGE*)(IntPtr)HandleForSet; GC.KeepAlive(this); return res; } }

        #endregion

        public override OutlineType SubType { get { return OutlineType.ThreePointArcOutline; } }

        /// <summary>
        /// Начальный узел дуги. Для чтения возвращает <see cref="Node"/> или null, если объект участвует в образмеривании.
        /// Для записи принимает только значения ранее созданных узлов в текущем документе.
        /// </summary>
        public unsafe Node StartNode 
        {
            get 
            {
                // A negative start index means no node holds the start point, and null is
                // returned.
                if (repGet->rbq() < 0)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                else
                {
                    Node res = ModelObject.FromHandle((IntPtr)repGet->lsn()->ons(repGet->rbq())) as Node;
                    GC.KeepAlive(this);
                    return res;
                }
            }
            
            // A node must be given; its index is written into the native start reference.
            set 
            { 
                CheckObject(value);
                repSet->rbr()->nnr(value.repGet->lsa());
                
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Средний узел дуги. Для чтения возвращает <see cref="Node"/> или null, если объект участвует в образмеривании.
        /// Для записи принимает только значения ранее созданных узлов в текущем документе.
        /// </summary>
        public unsafe Node MiddleNode
        {
            get
            {
                // A negative middle index means no node holds that point, and null is returned.
                if (repGet->rbu() < 0)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                else
                {
                    Node res = ModelObject.FromHandle((IntPtr)repGet->lsn()->ons(repGet->rbu())) as Node;
                    GC.KeepAlive(this);
                    return res;
                }
            }

            // A node must be given; its index is written into the native middle reference.
            set
            {
                CheckObject(value);
                repSet->rbv()->nnr(value.repGet->lsa());

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Конечный узел объекта. Для чтения возвращает <see cref="Node"/> или null, если объект участвует в образмеривании.
        /// Для записи принимает только значения ранее созданных узлов в текущем документе.
        /// </summary>
        public unsafe Node EndNode 
        {
            get 
            {
                // A negative end index means no node holds the end point, and null is returned.
                if (repGet->rbs() < 0)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                else
                {
                    Node res = ModelObject.FromHandle((IntPtr)repGet->lsn()->ons(repGet->rbs())) as Node;
                    GC.KeepAlive(this);
                    return res;
                }
            }
            
            // A node must be given; its index is written into the native end reference.
            set 
            { 
                CheckObject(value);
                repSet->rbt()->nnr(value.repGet->lsa());
                
                GC.KeepAlive(this);
            }
        }

        #endregion       

        #endregion
    }
    #endregion
}
