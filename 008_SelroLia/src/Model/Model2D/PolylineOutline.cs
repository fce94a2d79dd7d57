/*
 * Wraps an imported polyline outline, whose native record is reached as a TFImportImage pointer
 * through private accessors.
 */
using System;
using SelroLia.Model.Model3D;

namespace SelroLia.Model.Model2D
{
    #region PolylineOutline

    /// <summary>
    /// Контур "Полилиния" (импортированный), состоящий из связанных линейно-дуговый отрезков.
    /// </summary>
    public class PolylineOutline : Outline
    {
        #region Константы, статические переменные и методы

        #endregion

        #region Конструкторы / Destructor

        internal PolylineOutline(IntPtr Handle) : base(Handle) { }

        #endregion

        #region Методы

        #endregion

        #region Члены класса

        #region Свойства

        #region Базовые

        #endregion

        /// <summary>
        /// Always reports Polyline. SubType is not overridden here, so it comes from the base
        /// class.
        /// </summary>
        public override ObjectGeometryType GeometryType { get { return ObjectGeometryType.Polyline; } }

        #endregion

        #region Свойства доступа
        /// <summary>
        /// These accessors are private, so no code outside this class reads or writes the imported
        /// record through these pointers.
        /// </summary>
        private unsafe TFImportImage* repGet { get { TFImportImage* res = (TFImportImage*)(IntPtr)HandleForGet; GC.KeepAlive(this); return res; } }
        private unsafe TFImportImage* repSet { get { TFImportImage* res = (TFImportImage*)(IntPtr)HandleForSet; GC.KeepAlive(this); return res; } }

        #endregion

        #endregion
    }

    #endregion
}
