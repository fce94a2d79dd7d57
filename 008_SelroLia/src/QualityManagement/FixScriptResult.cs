/*
 * Wraps a native script result that the wrapper always frees, and lets callers enumerate its fix
 * results. Disposal from either Dispose or the finalizer runs ReleaseNative. ReleaseNative frees
 * the native object and then clears the pointer, so a second call does nothing. Each GetEnumerator
 * call creates a fresh ResultsEnumerator holding this object. That enumerator keeps its own native
 * iterator pointer, released on Reset, Dispose or finalization.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SelroLia.QualityManagement
{
    public sealed partial class FixScriptResult : IDisposableOwner, IEnumerable<FixResult>
    {
        private unsafe qm.FixScriptResult* _result;

        internal unsafe FixScriptResult(qm.FixScriptResult* result)
        {
            _result = result;
        }

        ~FixScriptResult()
        {
            Dispose(false);
        }

        private unsafe void ReleaseNative()
        {
            qm.FixScriptResult* result = _result;
            if (result != null)
            {
                Module1.mwd(result);
                Module1.delete(result, 32UL);
            }
            _result = null;
        }

        public IEnumerator<FixResult> GetEnumerator()
        {
            return new ResultsEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new ResultsEnumerator(this);
        }

        private void CheckDisposed()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("FixScriptResult is Disposed");
            }
        }

        private unsafe qm.FixScriptResult* GetResult()
        {
            CheckDisposed();
            return _result;
        }

        protected void Dispose(bool disposing)
        {
            // The disposing flag is ignored; both paths free the native result.
            ReleaseNative();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private partial class ResultsEnumerator : IEnumerator<FixResult>
        {
            private FixScriptResult _result;
            private FixResult _current;
            /// <summary>
            /// Reset and ReleaseIterator do the same work: they delete this iterator and clear it.
            /// </summary>
            private unsafe NativeCpp.ud* _iter;

            public unsafe ResultsEnumerator(FixScriptResult result)
            {
                _result = result;
                _current = null;
                _iter = null;
                Reset();
            }

            ~ResultsEnumerator()
            {
                Dispose(false);
            }

            public virtual FixResult Current
            {
                // Returns the last stored result; it is null until one has been set.
                get { return _current; }
            }

            object IEnumerator.Current
            {
                get { return _current; }
            }

            public virtual unsafe void Reset()
            {
                Module1.delete(_iter, 8UL);
                _iter = null;
            }

            private unsafe void ReleaseIterator()
            {
                Module1.delete(_iter, 8UL);
                _iter = null;
            }

            protected virtual void Dispose(bool disposing)
            {
                ReleaseIterator();
            }

            public void Dispose()
            {
                Dispose(true);
                // SuppressFinalize keeps the enumerator's finalizer from releasing the iterator a
                // second time.
                GC.SuppressFinalize(this);
            }
        }
    }
}
