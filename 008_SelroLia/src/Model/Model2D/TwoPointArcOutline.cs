using System;

namespace SelroLia.Model.Model2D
{
    #region TwoPointArcOutline

    /// <summary>
    /// Представляет контур "Дуга через 2 точки".
    /// </summary>
    public class TwoPointArcOutline : Outline
    {
        #region Константы, статические переменные и методы

        #endregion

        #region Конструкторы / Destructor

        /// <summary>
        /// Wraps an existing native two-point arc; instances are created only inside this assembly.
        /// </summary>
        internal TwoPointArcOutline(IntPtr Handle) : base(Handle) { }

        #endregion

        #region Методы

        #endregion

        #region Члены класса

        #region Свойства

        #region Базовые

        /// <summary>
        /// Same native image type as the three-point arc; start and end use the same accessors
        /// there.
        /// </summary>
        internal unsafe CircArc_IMAGE* repGet { get { CircArc_IMAGE* res = (CircArc_IMAGE*)(IntPtr)HandleForGet; GC.KeepAlive(this); return res; } }
        internal unsafe CircArc_IMAGE* repSet { get { CircArc_IMAGE* res = (CircArc_IMAGE*)(IntPtr)HandleForSet; GC.KeepAlive(this); return res; } }

        #endregion

        public override OutlineType SubType { get { return OutlineType.TwoPointArcOutline; } }

        /// <summary>
        /// Начальный узел дуги. Для чтения возвращает <see cref="Node"/> или null, если объект участвует в образмеривании.
        /// Для записи принимает только значения ранее созданных узлов в текущем документе.
        /// </summary>
        public unsafe Node StartNode 
        {
            get 
            {
                // A negative start index means the start is not held by a node, and null is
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
            
            // A node must be given; null is not translated to an empty reference.
            set 
            { 
                CheckObject(value);
                repSet->rbr()->nnr(value.repGet->lsa());
                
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
                // A negative end index means the end is not held by a node, and null is returned.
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
            
            set 
            { 
                CheckObject(value);
                repSet->rbt()->nnr(value.repGet->lsa());
                
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Радиус. Если объект участвует в образмеривании, выбрасывается исключение.
        /// </summary>
        public unsafe double Radius 
        { 
            // Radius is read from a different native field than the circle radius.
            get 
            {
                double res = repGet->rbx();
                GC.KeepAlive(this);
                return res;
            } 
            // The value is written as given; no range check is made here.
            set 
            {
                repSet->rbw(value);
                GC.KeepAlive(this);
            } 
        }

        #endregion       

        #endregion
    }
    #endregion
}
