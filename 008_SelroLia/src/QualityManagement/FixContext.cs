/*
 * Exposes a native fix context to managed code: its document and two parameter sets. Each
 * Parameters object gets this context as its owner, so it reports itself disposed once the context
 * is. Native reads after construction go through CheckDisposed first.
 */
using System;

namespace SelroLia.QualityManagement
{
    public sealed partial class FixContext : IDisposableOwner
    {
        private unsafe qm.FixContext* _context;
        private Parameters _globalParameters;
        private Parameters _actionParameters;

        internal unsafe FixContext(qm.FixContext* context)
        {
            _context = context;
            // Both parameter sets are wrapped once here, from pointers read through Module1.mwq
            // and Module1.mwr. The getters then return these same instances.
            _globalParameters = new Parameters(this, Module1.mwq(context));
            _actionParameters = new Parameters(this, Module1.mwr(context));
        }

        public unsafe SelroLia.Model.Document Document
        {
            get
            {
                Container manager = Container.Manager;
                CheckDisposed();
                return manager.GetDocument(Module1.mws(_context));
            }
        }

        public Parameters GlobalParameters
        {
            get { return _globalParameters; }
        }

        public Parameters ActionParameters
        {
            get { return _actionParameters; }
        }

        private void CheckDisposed()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("FixContext is Disposed");
            }
        }

        private unsafe qm.FixContext* GetCtx()
        {
            CheckDisposed();
            return _context;
        }

        protected unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the pointer is dropped; no Module1 call releases the native context here.
                _context = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
