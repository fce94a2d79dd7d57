/*
 * Wraps a native action info pointer and frees it only when the wrapper owns it, whether Dispose
 * or the finalizer triggers the release.
 */
using System;

namespace SelroLia.QualityManagement
{
    public sealed partial class ActionInfo : IDisposable
    {
        private unsafe qm.ActionInfo* _info;
        private bool _owns;

        ~ActionInfo()
        {
            Dispose(false);
        }

        private unsafe void ReleaseNative()
        {
            if (_owns)
            {
                qm.ActionInfo* info = _info;
                if (info != null)
                {
                    Module1.mvz(info);
                    Module1.delete(info, 88UL);
                    // Cleared only in the owning branch, so a non-owning wrapper keeps its pointer
                    // after Dispose.
                    _info = null;
                }
            }
        }

        private unsafe qm.ActionInfo* GetInfo()
        {
            CheckDisposed();
            return _info;
        }

        protected void Dispose(bool disposing)
        {
            // The disposing flag is ignored.
            ReleaseNative();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
