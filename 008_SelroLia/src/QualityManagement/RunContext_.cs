/*
 * Wraps a native qm.RunContext and exposes the document under check and two parameter sets. The
 * constructor builds the global and action Parameters wrappers once, with this context as their
 * owner, and the properties return those cached objects. Document resolves the native document
 * pointer to a managed Document through Container.Manager on every read. Disposal only clears the
 * native pointer, and the context itself is never destroyed here.
 */
using System;
using SelroLia.Model;
using qm;


namespace SelroLia.QualityManagement
{
    public sealed unsafe partial class RunContext : IDisposableOwner
    {
        private qm.RunContext* _context;
        private Parameters _globalParameters;
        private Parameters _actionParameters;

        internal RunContext( qm.RunContext *context )
        {
            _context = context;

            // init GlobalParameters
            _globalParameters = new Parameters( this, qm.__QM__EXPORT.RunContext__globalParameters( context ) );
            _actionParameters = new Parameters( this, qm.__QM__EXPORT.RunContext__actionParameters( context ) );

            GC.KeepAlive( this );
        }

        private void DisposeManaged()
        {
            _context = null;
        }

        public unsafe Document Document
        {
            get
            {
                Container _contanier = Container.Manager;

                CheckDisposed();

                // The native pointer is fetched anew on each read, so the result reflects the
                // context's current document.
                CTfw32Doc *doc = qm.__QM__EXPORT.RunContext__document( this._context );

                Document result = _contanier.GetDocument( doc );

                GC.KeepAlive( this );

                return result;
            }
        }

        public Parameters GlobalParameters
        {
            get
            {
                // Returns the cached wrapper without a disposal check, so reading it after Dispose
                // does not throw here.
                return _globalParameters;
            }
        }

        /// <summary>
        /// Action parameters of current action
        /// </summary>
        public Parameters ActionParameters
        {
            get
            {
                return _actionParameters;
            }
        }

        private void CheckDisposed()
        {
            if( IsDisposed )
                throw new ObjectDisposedException( "RunContext is Disposed" );
        }

        /// <summary>
        /// Hands out the native pointer only after the disposal check, so a context that reports
        /// IsDisposed raises ObjectDisposedException instead of passing on a cleared pointer.
        /// </summary>
        private qm.RunContext* GetCtx()
        {
            CheckDisposed();

            return _context;
        }

        protected void Dispose( bool disposing )
        {
            if( disposing )
            {
                this.DisposeManaged();
            }
        }

        public void Dispose()
        {
            this.Dispose( true );

            GC.SuppressFinalize( this );
            GC.KeepAlive( this );
        }
    }
}
