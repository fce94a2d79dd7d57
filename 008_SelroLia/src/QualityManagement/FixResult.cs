/*
 * Wraps a native fix result whose State can be read freely but written only in editable mode.
 * GetRes is the shared gate: it checks disposal and, for writes, throws InvalidOperationException
 * when the result is read-only. The native object is freed only when _owns is true, and the
 * constructor sets it false.
 */
using System;

namespace SelroLia.QualityManagement
{
    public sealed partial class FixResult : IDisposable
    {
        private unsafe qm.FixResult* _result;
        private IDisposableOwner _owner;
        private bool _editable;
        private bool _owns;

        /// <summary>
        /// editable defaults to false, so results are read-only unless the creator opts in.
        /// </summary>
        internal unsafe FixResult(IDisposableOwner owner, qm.FixResult* result, bool editable = false)
        {
            _result = result;
            _owner = owner;
            _editable = editable;
            _owns = false;
        }

        ~FixResult()
        {
            Dispose(false);
        }

        private void ReleaseManaged()
        {
            ReleaseNative();
        }

        private unsafe void ReleaseNative()
        {
            if (_owns)
            {
                qm.FixResult* result = _result;
                if (result != null)
                {
                    Module1.mwy(result);
                    Module1.delete(result, 112UL);
                }
            }
            // Cleared in both cases, so a non-owning wrapper also drops its pointer.
            _result = null;
        }

        public unsafe FixResultState State
        {
            get { return (FixResultState)Module1.mwt(GetRes(false)); }
            // The cast keeps the numeric value, so each managed state maps to the native state
            // with the same number.
            set { Module1.mwv(GetRes(true), (qm.FixResultState)value); }
        }

        public bool IsEditable
        {
            get { return _editable; }
            internal set { _editable = value; }
        }

        private unsafe qm.FixResult* GetRes(bool forSet)
        {
            CheckDisposed();
            if (forSet && !_editable)
            {
                throw new InvalidOperationException("RunResult is in ReadOnly mode");
            }
            return _result;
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
