namespace SelroLia.Dialogs
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Base of the wrappers over the host's native controls; owns the native control and releases
    /// it when disposed or collected.
    /// </summary>
    public abstract class BaseControl : IDisposable
    {
        readonly UiObjectHandle _uiObject;

        internal unsafe BaseControl(tfpf.BaseControl* uiObject)
        {
            _uiObject = new UiObjectHandle(uiObject);
        }

        public void Dispose()
        {
            _uiObject.Dispose();
        }

        internal unsafe tfpf.BaseControl* GetUiObject() => (tfpf.BaseControl*)_uiObject.DangerousGetHandle();

        /// <summary>
        /// Keeps the owner of the native control alive until a native call has returned.
        /// </summary>
        internal void KeepAlive() => GC.KeepAlive(_uiObject);

        sealed unsafe class UiObjectHandle : SafeHandle
        {
            internal UiObjectHandle(tfpf.BaseControl* uiObject)
                : base(IntPtr.Zero, true)
            {
                SetHandle((IntPtr)uiObject);
            }

            public override bool IsInvalid => handle == IntPtr.Zero;

            protected override bool ReleaseHandle()
            {
                NativeApi.BaseControl_Release((tfpf.BaseControl*)handle);
                return true;
            }
        }
    }
}
