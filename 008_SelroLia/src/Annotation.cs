/*
 * Wraps one native annotation item in a managed object: the constructor allocates it, each
 * property reads or writes it through GetNativeItem, and Dispose frees it. GetNativeItem is the
 * single gate to the pointer, so any property access after disposal throws ObjectDisposedException
 * and does not reach the native item. Each native call is followed by GC.KeepAlive(this) so the
 * wrapper stays reachable until that call has returned.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace SelroLia
{
    /// <summary>
    /// Предназначен для работы с аннотациями.
    /// </summary>
    public sealed class Annotation : IDisposable
    {
        #region Основные функции (описание в Annotation.h)...
        /// <summary>Возвращает комментарий к аннотации</summary>
        public unsafe string Comment
        {
            get
            {
                // The native result is turned into a managed string from the character pointer
                // given by Module1.mmo, taking the number of characters given by Module1.mmn,
                // starting at offset 0.
                NativeHandleBox8* chRes = NativeMethods.GetAnnotationComment(GetNativeItem());
                string result = new string(Module1.mmo((NativeCharBuffer*)chRes), 0, Module1.mmn((NativeCharBuffer*)chRes));
                GC.KeepAlive(this);
                return result;
            }
        }
        /// <summary>Возвращает имя пользователя, создавшего аннотацию</summary>
        public unsafe string UserName
        {
            get
            {
                string result = Module1.ReadAtlString(NativeMethods.GetAnnotationUserName(GetNativeItem()));
                GC.KeepAlive(this);
                return result;
            }
        }
        /// <summary>Возвращает или устанавливает версию документа</summary>
        public unsafe int Version
        {
            get
            {
                // The native value is unsigned, so the cast to int makes values above int.MaxValue
                // negative; for example, 4294967295 comes back as -1.
                uint result = NativeMethods.GetAnnotationVersion(GetNativeItem());
                GC.KeepAlive(this);
                return (int)result;
            }
            set
            {
                // The reverse cast maps negative input to large unsigned values, so setting -1
                // stores 4294967295.
                NativeMethods.SetAnnotationVersion(GetNativeItem(), (uint)value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>Возвращает или устанавливает видимость аннотации - true - видна, false - не выводится</summary>
        public unsafe bool Visible
        {
            // U1 marshals the bool as a single byte.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = NativeMethods.IsAnnotationVisible(GetNativeItem());
                GC.KeepAlive(this);
                return result;
            }
            [param:MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeMethods.SetAnnotationVisible(GetNativeItem(), value);
                GC.KeepAlive(this);
            }
        }
        #endregion

        public unsafe Annotation()
        {
            m_item = NativeMethods.NewAnnotationItem();
        }

        #region Инфраструктура и реализация IDisposable...
        internal unsafe AnnotationItem* GetNativeItem()
        {
            // A null pointer means ReleaseItem has already run, so the object counts as disposed.
            if(m_item != null) return m_item;
            throw new ObjectDisposedException(GetType().FullName);
        }

        #region Инфраструктура и реализация IDisposable...
        [HandleProcessCorruptedStateExceptions]
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the explicit path frees the native item here; the other path goes through
            // DisposeFromFinalizer.
            if (disposing)
            {
                ReleaseItem();
                return;
            }
            DisposeFromFinalizer();
        }

        //==================================================================================================
        // Public methods
        //==================================================================================================
        public void Dispose()
        {
            Dispose(true);
            // SuppressFinalize runs after the item is freed, so the runtime does not finalize an
            // object whose native side is already gone.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        //==================================================================================================
        // Private methods
        //==================================================================================================
        private unsafe void ReleaseItem()
        {
            // The pointer is copied and then nulled after deletion, so a second Dispose finds null
            // and deletes nothing.
            AnnotationItem* pAnnotationItem = m_item;

            if(pAnnotationItem != null) {
                NativeMethods.DeleteAnnotationItem(pAnnotationItem, 1);
            };

            m_item = null;
        }
        /// <summary>
        /// Routes back into the public Dispose, which ends in ReleaseItem.
        /// </summary>
        private void DisposeFromFinalizer() { Dispose(); }
        #endregion
        #endregion  // Инфраструктура и реализация IDisposable
        // Private fields
        private unsafe AnnotationItem* m_item;
    };
}
