/*
 * Wraps a fragment outline over its native CFrag_IMAGE record, adding a fixed SubType and access
 * to the fragment path.
 */
using System;

namespace SelroLia.Model.Model2D
{
    #region CFragment

    /// <summary>
    /// Представляет контурный элемент "Фрагмент".
    /// </summary>
    public class FragmentOutline : Outline
    {
        #region Константы, статические переменные и методы

        #endregion

        #region Конструкторы / Destructor

        internal FragmentOutline(IntPtr Handle) : base(Handle) { }

        #endregion

        #region Методы

        #endregion

        #region Члены класса

        #region Свойства

        #region Базовые

        #endregion

        public override OutlineType SubType { get { return OutlineType.FragmentOutline; } }
        /// <summary>
        /// Builds a new FragmentPathObject bound to this outline on every read, so two reads give
        /// two distinct objects rather than a cached one.
        /// </summary>
        public FragmentPathObject FragmentPath { get { return new FragmentPathObject(this); } }

        #endregion

        #region Свойства доступа

        /// <summary>
        /// Reads cast HandleForGet and writes cast HandleForSet; both keep this wrapper alive until
        /// the cast is done.
        /// </summary>
        internal unsafe CFrag_IMAGE* repGet { get { CFrag_IMAGE* res = (CFrag_IMAGE*)(IntPtr)HandleForGet; GC.KeepAlive(this); return res; } }
        internal unsafe CFrag_IMAGE* repSet { get { CFrag_IMAGE* res = (CFrag_IMAGE*)(IntPtr)HandleForSet; GC.KeepAlive(this); return res; } }

        #endregion

        #endregion
    }

    #endregion
}
