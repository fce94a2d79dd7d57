/*
 * Wraps a circle outline, defined by a center node and a radius, over its native CIRCLE_IMAGE
 * record. Reads go through repGet and writes through repSet, and each is followed by GC.KeepAlive
 * so the wrapper stays reachable while the raw pointer is in use.
 */
using System;

namespace SelroLia.Model.Model2D
{
    #region Circle

    /// <summary>
    /// Окружность.
    /// </summary>
    public class CircleOutline : Outline
    {
        #region Константы, статические переменные и методы

        #endregion

        #region Конструкторы / Destructor

        internal CircleOutline(IntPtr Handle) : base(Handle) { }

        #endregion

        #region Методы

        #endregion

        #region Члены класса

        #region Свойства

        #region Базовые

        /// <summary>
        /// TwoPointCircleOutline casts its handles to this same CIRCLE_IMAGE type.
        /// </summary>
        internal unsafe CIRCLE_IMAGE* repGet { get { CIRCLE_IMAGE* res = (CIRCLE_IMAGE*)(IntPtr)HandleForGet; GC.KeepAlive(this); return res; } }
        internal unsafe CIRCLE_IMAGE* repSet { get { CIRCLE_IMAGE* res = (CIRCLE_IMAGE*)(IntPtr)HandleForSet; GC.KeepAlive(this); return res; } }

        #endregion 

        public override OutlineType SubType { get { return OutlineType.CircleOutline; } }

        /// <summary>
        /// Центральный узел объекта. Для чтения возвращает <see cref="Node"/> или null, если объект участвует в образмеривании.
        /// Для записи принимает только значения ранее созданных узлов в текущем документе.
        /// </summary>
        public unsafe Node CenterNode 
        {
            get 
            {
                // A negative rbk() index means no center node and reads as null; otherwise the
                // node is found through the owner from lsn() with ons.
                if (repGet->rbk() < 0)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                else
                {
                    Node res = ModelObject.FromHandle((IntPtr)repGet->lsn()->ons(repGet->rbk())) as Node;
                    GC.KeepAlive(this);
                    return res;
                }
            }
            
            set 
            { 
                CheckObject(value);
                // CheckObject runs first. The node's lsa() index is then written through the
                // object returned by rbl(), not by a direct setter on the record.
                repSet->rbl()->nnr(value.repGet->lsa());
                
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
                // Radius is read with rbj() and written with rbi(); this code does no range check.
                double res = repGet->rbj();
                GC.KeepAlive(this);
                return res;
            } 
            set 
            {
                repSet->rbi(value);
                GC.KeepAlive(this);
            } 
        }
        
        #endregion

        #endregion
    }

    #endregion
}
