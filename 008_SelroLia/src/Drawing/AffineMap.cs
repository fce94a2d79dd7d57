/*
 * Wraps a native affine map pointer and hands angle, scale and multiplication queries to Module1
 * routines. GetNativeMap is the one gate every member uses: a null pointer there becomes
 * ObjectDisposedException. Disposal, whether explicit or from the finalizer, ends in
 * ReleaseNative.
 */
using System;

namespace SelroLia.Drawing
{
    public sealed partial class AffineMap : IDisposable
    {
        private unsafe TAffineMap* rep;
        private bool repAutoDelete;

        /// <summary>
        /// Wraps an existing native handle without taking ownership, since repAutoDelete starts
        /// false.
        /// </summary>
        internal unsafe AffineMap(IntPtr handle)
        {
            rep = (TAffineMap*)(void*)handle;
            repAutoDelete = false;
        }

        ~AffineMap()
        {
            Dispose(false);
        }

        private void ReleaseManaged()
        {
            ReleaseNative();
        }

        public unsafe void ApplyToAngle(ref double angle)
        {
            TAffineMap* map = GetNativeMap();
            // The ref argument is replaced by the mapped angle.
            angle = Module1.onv(map, angle);
        }

        public unsafe double Angle
        {
            get { return Module1.mhf(GetNativeMap()); }
        }

        public unsafe double Scale
        {
            get { return Module1.onu(GetNativeMap()); }
        }

        public unsafe void Multiply(AffineMap other)
        {
            TAffineMap* map = GetNativeMap();
            // Either map being disposed throws ObjectDisposedException, and a null other throws
            // NullReferenceException.
            TAffineMap* otherMap = other.GetNativeMap();
            Module1.ont(map, otherMap);
        }

        internal unsafe TAffineMap* GetNativeMap()
        {
            TAffineMap* map = rep;
            if (map != null)
            {
                return map;
            }
            throw new ObjectDisposedException("SelroLia.Drawing.AffineMap");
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
