/*
 * Gives managed access to a native qm.FixTask, exposing its run result and its result entries. The
 * native pointer is borrowed: both disposal paths only clear it and never destroy the task.
 * RunResult wraps the task's native result with this FixTask as owner, so that wrapper is
 * read-only and does not free the native result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NativeCpp;
using qm;
using tfaux;

namespace SelroLia.QualityManagement
{
    public sealed unsafe partial class FixTask : IDisposableOwner
    {
        private qm.FixTask* _task;

        private void DisposeManaged( )
        {
            _task = null;
        }

        private void DisposeUnmanaged( )
        {
            _task = null;
        }

        public unsafe RunResult RunResult
        {
            get
            {
                CheckDisposed();

                qm.FixTask *task = _task;

                // The two-argument RunResult constructor leaves the result non-editable and
                // non-owning; once this FixTask reports IsDisposed, reads of State or IsFixable
                // through the returned result throw ObjectDisposedException.
                var result = new RunResult( this, qm.__QM__EXPORT.FixTask__runResult( task ) );

                GC.KeepAlive( this );

                return result;
            }
        }

        public IEnumerable<RunResultEntry> Entries
        {
            get
            {
                // A new view is built on each call, and it reads nothing until it is enumerated.
                return new EntriesCollection( this );
            }
        }

        internal FixTask( qm.FixTask *task )
        {
            _task = task;
        }

        private void CheckDisposed()
        {
            if( IsDisposed )
                throw new ObjectDisposedException( "FixTask is Disposed" );
        }

        private qm.FixTask* GetTask()
        {
            CheckDisposed();

            return _task;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected void Dispose( bool disposing )
        {
            if( disposing )
            {
                this.DisposeManaged();
            }
            else
            {
                this.DisposeUnmanaged();
            }
        }

        public void Dispose()
        {
            this.Dispose( true );

            GC.SuppressFinalize( this );
            GC.KeepAlive( this );
        }

        ~FixTask()
        {
            this.Dispose( false );
        }
    }
}
