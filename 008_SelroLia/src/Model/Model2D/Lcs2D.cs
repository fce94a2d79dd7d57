using System;

namespace SelroLia.Model.Model2D
{
    /// <summary>
    /// Локальная система координат
    /// </summary>
    public class Lcs2D : global::SelroLia.Model.Model2D.FixingVector
    {
        /// <summary>
        /// Конструктор создает новый объект типа "Локальная система координат"
        /// </summary>
        /// <param name="document">Документ, в котором создается объект</param>
        public unsafe Lcs2D(Document document)
            : base(document)
        {
            // The local coordinate system is a fixing vector switched to the Z subtype before the
            // constructor returns.
            NativeMethods.SetFixingVectorMode(this.repSet, SelroLia.Model.Model2D.SubTypes2d.FixingVectorSubType.Z);
            // Keeps this wrapper alive until the native call on its data has finished.
            GC.KeepAlive(this);
        }
    }
}
