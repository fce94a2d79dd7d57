/*
 * Wraps a copy outline as a thin typed view: it adds only its fixed SubType and the COPY_IMAGE
 * pointer accessors on top of the base Outline handles.
 */
using System;

namespace SelroLia.Model.Model2D
{
    #region CopyOutline

    /// <summary>
    /// Контурный элемент "Копия"
    /// </summary>
    public class CopyOutline : Outline
    {
        #region Константы, статические переменные и методы

        #endregion

        #region Конструкторы / Destructor

        internal CopyOutline(IntPtr Handle) : base(Handle) { }

        #endregion

        #region Методы

        #endregion

        #region Члены класса

        #region Свойства

        #region Базовые

        #endregion

        public override OutlineType SubType { get { return OutlineType.CopyOutline; } }

        #endregion

        #region Свойства доступа

        /// <summary>
        /// Each accessor reinterprets a base handle and calls GC.KeepAlive, so the wrapper stays
        /// reachable until the pointer is obtained.
        /// </summary>
        internal unsafe COPY_IMAGE* repGet { get { COPY_IMAGE* res = (COPY_IMAGE*)(IntPtr)HandleForGet; GC.KeepAlive(this); return res; } }
        internal unsafe COPY_IMAGE* repSet { get { COPY_IMAGE* res = (COPY_IMAGE*)(IntPtr)HandleForSet; GC.KeepAlive(this); return res; } }

        #endregion

        #endregion
    }

    #endregion
}
