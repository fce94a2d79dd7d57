/*
 * Wraps a native parameter set tied to an optional owner and reads typed values out of it.
 * IsDisposed combines the wrapper's own pointer with its owner's state, so the parameters become
 * unusable when either is gone. Disposal on either path only clears the pointer and frees nothing
 * native.
 */
using System;

namespace SelroLia.QualityManagement
{
    public sealed partial class Parameters : IDisposable
    {
        private unsafe qm.IParameters* _parameters;
        private IDisposableOwner _owner;

        internal unsafe Parameters(IDisposableOwner owner, qm.IParameters* parameters)
        {
            _parameters = parameters;
            _owner = owner;
        }

        ~Parameters()
        {
            Dispose(false);
        }

        private unsafe void ReleaseManaged()
        {
            _parameters = null;
        }

        private unsafe void ReleaseNative()
        {
            _parameters = null;
        }

        public unsafe bool IsDisposed
        {
            get
            {
                // A null owner counts as live, so then only the pointer decides.
                return _parameters == null || (_owner != null && _owner.IsDisposed);
            }
        }

        public T GetValue<T>(string key, T defaultValue)
        {
            object value = FindValue(key);
            if (value != null)
            {
                try
                {
                    // Example: GetValue<int>("k", 0) with a stored "12" gives 12. With a stored
                    // "x" it throws FormatException, which is logged, and 0 is returned.
                    return (T)Convert.ChangeType(value, typeof(T));
                }
                catch (Exception e)
                {
                    Module1.LogQualityException(e);
                }
            }
            // Also reached when FindValue yields null, so a missing key gives the default.
            return defaultValue;
        }

        private void CheckDisposed()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Parameters is Disposed");
            }
        }

        private unsafe qm.IParameters* GetParams()
        {
            CheckDisposed();
            return _parameters;
        }

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseManaged();
            }
            else
            {
                ReleaseNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
