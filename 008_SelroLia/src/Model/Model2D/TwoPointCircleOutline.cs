using System;

namespace SelroLia.Model.Model2D
{
    /// <summary>
    /// Представляет окружность, построенную по 2 граничным точкам диаметра.
    /// Соответствует понятию "Circle" в APRT.
    /// </summary>
    public class TwoPointCircleOutline : Outline
    {
        #region Конструкторы / Destructor

        /// <summary>
        /// Wraps an existing native circle given by two points; instances are created only inside
        /// this assembly.
        /// </summary>
        internal TwoPointCircleOutline(IntPtr Handle) : base(Handle) { }

        #endregion

        #region Члены класса

        #region Свойства

        #region Базовые

        /// <summary>
        /// Same native image type as CircleOutline, so Radius reads and writes the same field.
        /// </summary>
        internal unsafe CIRCLE_IMAGE* repGet { get { CIRCLE_IMAGE* res = (CIRCLE_IMAGE*)(IntPtr)HandleForGet; GC.KeepAlive(this); return res; } }
        internal unsafe CIRCLE_IMAGE* repSet { get { CIRCLE_IMAGE* res = (CIRCLE_IMAGE*)(IntPtr)HandleForSet; GC.KeepAlive(this); return res; } }

        #endregion

        public override OutlineType SubType { get { return OutlineType.TwoPointCircleOutline; } }

        /// <summary>
        /// Первый граничный узел объекта. Для чтения возвращает <see cref="Node"/> или null, если объект участвует в образмеривании.
        /// Для записи принимает только значения ранее созданных узлов в текущем документе.
        /// </summary>
        public unsafe Node FirstNode 
        {
            get 
            {
                // A negative first-point index means no node holds that point, and null is
                // returned.
                if (repGet->rbm() < 0)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                else
                {
                    Node res = ModelObject.FromHandle((IntPtr)repGet->lsn()->ons(repGet->rbm())) as Node;
                    GC.KeepAlive(this);
                    return res;
                }
            }
            
            // A node must be given; its index is written into the first boundary reference.
            set 
            { 
                CheckObject(value);
                repSet->rbn()->nnr(value.repGet->lsa());
                
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Второй граничный узел объекта. Для чтения возвращает <see cref="Node"/> или null, если объект участвует в образмеривании.
        /// Для записи принимает только значения ранее созданных узлов в текущем документе.
        /// </summary>
        public unsafe Node SecondNode 
        {
            get 
            {
                // A negative second-point index means no node holds that point, and null is
                // returned.
                if (repGet->rbo() < 0)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                else
                {
                    Node res = ModelObject.FromHandle((IntPtr)repGet->lsn()->ons(repGet->rbo())) as Node;
                    GC.KeepAlive(this);
                    return res;
                }
            }
            
            // A node must be given; its index is written into the second boundary reference.
            set 
            { 
                CheckObject(value);
                repSet->rbp()->nnr(value.repGet->lsa());
                
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Радиус. Если объект участвует в образмеривании, выбрасывается исключение.
        /// </summary>
        public unsafe double Radius 
        { 
            get 
            {
                double res = repGet->rbj();
                GC.KeepAlive(this);
                return res;
            } 
            // Writes the same native radius as CircleOutline; no range check here.
            set 
            {
                repSet->rbi(value);
                GC.KeepAlive(this);
            } 
        }
        #endregion

        #endregion
    }
}
