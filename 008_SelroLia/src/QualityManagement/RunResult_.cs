/*
 * Wraps a native qm.RunResult: its state, its fixable flag and its collection of entries. Results
 * handed out by an owner, such as a FixTask, are borrowed and non-owning. Every access first
 * checks that neither this wrapper nor its owner is disposed. The public constructors fill a
 * result from model objects or from ready entries, and they dispose it if filling fails. Setters
 * and entry additions go through GetRes(true), which requires the editable flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using qm;
using NativeCpp;
using SelroLia.Model;

namespace SelroLia.QualityManagement
{
    public sealed unsafe partial class RunResult : IDisposableOwner
    {
        private qm.RunResult* _result;
        /// <summary>
        /// Object whose disposal also makes this result unusable; CheckDisposed consults it on
        /// every native access.
        /// </summary>
        private IDisposableOwner _owner;
        private bool _editable;
        /// <summary>
        /// Disposal runs the native destructor and frees the result only when this is true.
        /// </summary>
        private bool _owns;

        internal unsafe RunResult( IDisposableOwner owner, qm.RunResult *result )
        {
            _result   = result;
            _owner    = owner;
            _editable = false;
            _owns     = false;
        }

        internal unsafe RunResult( IDisposableOwner owner, qm.RunResult *result, bool editable )
        {
            _result   = result;
            _owner    = owner;
            _editable = true;
            _owns     = false;
        }

        public RunResult( IEnumerable<ModelObject> entriesObjects, bool fixable )
            : this()
        {
            bool succeeded = false;

            try
            {
                // GetRes(true) throws InvalidOperationException unless the instance is editable by
                // this point, and the finally block then disposes it.
                qm.__QM__EXPORT.RunResult__setFixable( GetRes( true ), fixable );

                GC.KeepAlive( this );

                var list = new EntriesCollection( this );

                RunResultEntry entry;

                // Each object becomes its own entry holding one id. For objects a and b with
                // fixable true, the result gets two fixable entries, one with a's id and one with
                // b's.
                using( var iter = entriesObjects.GetEnumerator() )
                {
                    while( iter.MoveNext() )
                    {
                        ModelObject current = iter.Current;

                        // The returned entry is an editable wrapper borrowed from this result, so
                        // its own Dispose frees nothing.
                        entry = list.Add();

                        entry.IsFixable = fixable;
                        entry.ObjectIds.Add   ( current );
                    }
                }

                GC.KeepAlive( this );
                succeeded = true;
            }
            finally
            {
                if( !succeeded )
                    Dispose();
            }
        }

        public RunResult( IEnumerable<RunResultEntry> entries )
            : this()
        {
            bool succeeded = false;

            try
            {
                var list = new EntriesCollection( this );

                // Each given entry is moved into this result and rebound to it, as
                // EntriesCollection.Add does for a single entry.
                list.AddRange( entries );

                GC.KeepAlive( this );
                succeeded = true;
            }
            finally
            {
                if( !succeeded )
                    Dispose();
            }
        }

        public RunResult( RunResultEntry entry )
            : this()
        {
            bool succeeded = false;

            try
            {
                var _entries = new EntriesCollection( this );

                _entries.Add( entry );

                GC.KeepAlive( this );
                succeeded = true;
            }
            finally
            {
                if( !succeeded )
                    Dispose();
            }
        }

        private void DisposeManaged()
        {
            DisposeUnmanaged();
        }

        private unsafe void DisposeUnmanaged()
        {
            // A non-owning result leaves the native memory to whoever handed it out.
            if( _owns == true )
            {
                qm.RunResult *_p_result = _result;

                if( _p_result != null )
                {
                    qm.__QM__EXPORT.RunResult__DTOR( _p_result );
                    Module1.delete( _p_result, 88 );
                }
            }
            // The pointer is cleared in both cases, so a second Dispose does nothing more.
            _result = null;
        }

        public unsafe RunResultState State
        {
            get
            {
                qm.RunResultState result = qm.__QM__EXPORT.RunResult__getState( GetRes( false ) );

                GC.KeepAlive( this );

                // The cast keeps the numeric value, so the managed and native state enumerations
                // must match.
                return (RunResultState)result;
            }

            set
            {
                qm.__QM__EXPORT.RunResult__setState( GetRes( true ), (qm.RunResultState)value );

                GC.KeepAlive( this );
            }
        }

        public unsafe bool IsFixable
        {
            get
            {
                bool result = qm.__QM__EXPORT.RunResult__isFixable( GetRes( false ) );

                GC.KeepAlive( this );

                return result;
            }

            set
            {
                qm.__QM__EXPORT.RunResult__setFixable( GetRes( true ), value );

                GC.KeepAlive( this );
            }
        }

        public bool IsEditable
        {
            get
            {
                return _editable;
            }

            internal set
            {
                _editable = value;
            }
        }

        public EntriesCollection  Entries
        {
            get
            {
                // Each read returns a fresh view that holds only this result and reads the native
                // vector on demand.
                return new EntriesCollection( this );
            }
        }

        private void CheckDisposed( )
        {
            // && binds tighter than ||, so this reads IsDisposed or (owner set and owner
            // disposed). With no owner, only this wrapper's own state counts.
            if( IsDisposed || _owner != null && _owner.IsDisposed )
                throw new ObjectDisposedException( "RunResult is Disposed" );
        }

        private qm.RunResult* GetRes( bool forSet )
        {
            CheckDisposed();

            if( forSet && !_editable )
                throw new InvalidOperationException( "RunResult is in ReadOnly mode" );

            return _result;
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

        ~RunResult()
        {
            this.Dispose( false );
        }
    }
}
