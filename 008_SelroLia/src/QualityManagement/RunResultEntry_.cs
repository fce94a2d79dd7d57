/*
 * Wraps one native qm.RunResultEntry: its cause, its fixable flag and the list of object ids it
 * refers to. A wrapper with no owner owns its native entry, and disposal runs the native
 * destructor and frees the memory. A wrapper with an owner, such as a RunResult, borrows the
 * entry: disposal leaves it alone, and the wrapper reports disposed once the owner does. Every
 * native access goes through GetEntry, which rejects disposed wrappers and, for setters, read-only
 * ones. SetEntry turns an owning wrapper into one that borrows an element of an owner's
 * collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NativeCpp;
using tfaux;
using SelroLia.Model;
using qm;

namespace SelroLia.QualityManagement
{
    public sealed partial class RunResultEntry : IDisposable
    {
        /// <summary>
        /// Null means this wrapper owns _entry; otherwise _owner holds the native memory and
        /// decides when this wrapper counts as disposed.
        /// </summary>
        private IDisposableOwner _owner;
        private unsafe qm.RunResultEntry* _entry;
        private bool _editable;

        /// <summary>
        /// Read-only borrowed view; setters called through it throw InvalidOperationException.
        /// </summary>
        internal unsafe RunResultEntry( IDisposableOwner owner, qm.RunResultEntry *entry )
        {
            _owner = owner;
            _entry = entry;
            _editable = false;
        }

        /// <summary>
        /// Choosing this overload makes the wrapper editable, so setters may write to the native
        /// entry.
        /// </summary>
        internal unsafe RunResultEntry( IDisposableOwner owner, qm.RunResultEntry *entry, bool editable )
        {
            _owner = owner;
            _entry = entry;
            _editable = true;
        }

        public RunResultEntry( IEnumerable<ModelObject> objects )
            : this()
        {
            // If adding ids throws, the finally block disposes the half-built entry, which frees
            // the native entry if this wrapper owns it, before the exception leaves the
            // constructor.
            bool succeeded = false;

            try
            {
                var ids = new ObjectIdsCollection( this );

                ids.AddRange( objects );

                GC.KeepAlive( this );
                succeeded = true;
            }
            finally
            {
                if( !succeeded )
                    Dispose();
            }
        }

        public RunResultEntry( IEnumerable<ObjectId> ids )
            : this()
        {
            bool succeeded = false;

            try
            {
                var idLink = new ObjectIdsCollection( this );

                idLink.AddRange( ids );

                GC.KeepAlive( this );
                succeeded = true;
            }
            finally
            {
                if( !succeeded )
                    Dispose();
            }
        }

        public RunResultEntry( ModelObject obj )
            : this()
        {
            bool succeeded = false;

            try
            {
                var ids = new ObjectIdsCollection( this );

                ids.Add( obj );

                GC.KeepAlive( this );
                succeeded = true;
            }
            finally
            {
                if( !succeeded )
                    Dispose();
            }
        }

        public RunResultEntry( ObjectId objectId )
            : this()
        {
            bool succeeded = false;

            try
            {
                var ids = new ObjectIdsCollection( this );

                ids.Add( objectId );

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
            // Only an owning wrapper frees memory. A borrowed one keeps its pointer, so after
            // Dispose its IsDisposed follows only the owner.
            if( _owner == null )
            {
                qm.RunResultEntry* entry = _entry;

                if( entry != null )
                {
                    qm.RunResultEntry* _p_entry = entry;

                    qm.__QM__EXPORT.RunResultEntry__DTOR( _p_entry );
                    Module1.delete( _p_entry, 136 );
                    // Clearing the pointer makes a second Dispose a no-op and makes IsDisposed
                    // report true.
                    _entry = null;
                }
            }
        }

        public unsafe bool IsDisposed
        {
            get
            {
                // && binds tighter than ||. For example, with _entry set and _owner a disposed
                // RunResult, this is false || (true && true), so true.
                bool result = ( _entry == null || _owner != null && _owner.IsDisposed );

                GC.KeepAlive( this );

                return result;
            }
        }

        public unsafe RunResultEntryCause Cause
        {
            get
            {
                qm.RunResultEntryCause result = qm.__QM__EXPORT.RunResultEntry__getCause( GetEntry( false ) );

                GC.KeepAlive( this );

                // The cast keeps the numeric value, so the managed and native cause enumerations
                // must agree member by member.
                return (RunResultEntryCause)result;
            }

            set
            {
                qm.__QM__EXPORT.RunResultEntry__setCause( GetEntry( true ), (qm.RunResultEntryCause)value );

                GC.KeepAlive( this );
            }
        }

        public unsafe bool IsFixable
        {
            get
            {
                bool result = qm.__QM__EXPORT.RunResultEntry__isFixable( GetEntry( false ) );

                GC.KeepAlive( this );

                return result;
            }

            set
            {
                qm.__QM__EXPORT.RunResultEntry__setFixable( GetEntry( true ), value );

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

        /// <summary>
        /// Each read returns a fresh view over the same native id list; the view holds no copy of
        /// the ids.
        /// </summary>
        public ObjectIdsCollection ObjectIds
        {
            get
            {
                return new ObjectIdsCollection( this );
            }
        }

        /// <summary>
        /// Called when a RunResult takes this entry into its own collection. If this wrapper still
        /// owns a non-null entry, that entry is destroyed first. The wrapper then points at the
        /// owner's element and stops owning it, so later disposal leaves it to the owner. The
        /// editable flag is left unchanged.
        /// </summary>
        internal unsafe void SetEntry( IDisposableOwner owner, qm.RunResultEntry *entry )
        {
            // Delete owned entry if any
            if( _owner == null )
            {
                qm.RunResultEntry *entry_local = _entry;

                if( entry_local != null )
                {
                    qm.RunResultEntry *_p_entry = entry_local;

                    qm.__QM__EXPORT.RunResultEntry__DTOR( _p_entry );
                    Module1.delete( _p_entry, 136 );
                }
            }

            _entry = entry;
            _owner = owner;
        }

        private void CheckDisposed()
        {
            if( IsDisposed )
                throw new ObjectDisposedException( "RunResultEntry is Disposed" );
        }

        private unsafe qm.RunResultEntry* GetEntry( bool forSet )
        {
            if( IsDisposed )
                throw new ObjectDisposedException( "RunResultEntry is Disposed" );

            // Reads pass forSet false and never reach this check; only setters require the
            // editable flag.
            if( forSet && !_editable )
                throw new InvalidOperationException( "RunResultEntry is in ReadOnly mode" );

            return _entry;
        }

        private bool _owns
        {
            get
            {
                return ( _owner == null );
            }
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

        ~RunResultEntry()
        {
            this.Dispose( false );
        }
    }
}
