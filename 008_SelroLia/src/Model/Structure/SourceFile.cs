/*
 * Wraps a native Domain pointer for a structure library or decomposition file and releases it
 * through ReleaseDomain when the object is disposed or destroyed.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using tftypes;

namespace SelroLia.Model.Structure
{
    /// <summary>
    /// Represents structure library or structure decomposition file
    /// </summary>
    public sealed partial class SourceFile : IDisposable
    {
        private IntPtr _domain;

        private void Destroy()
        {
            ReleaseDomain();
        }

        /// <summary>
        /// A null pointer throws at once, so an instance built here always holds a nonzero domain.
        /// </summary>
        private unsafe SourceFile(Domain* domain)
        {
            _domain = (IntPtr)domain;
            if (_domain == IntPtr.Zero)
            {
                throw new NullReferenceException();
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The disposing flag is ignored; both paths release the domain.
            ReleaseDomain();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
