using System;
using SelroLia.Model;

namespace SelroLia.QualityManagement
{
    public sealed partial class RunResult
    {
        /// <summary>
        /// A new empty result that owns its native memory and can be edited.
        /// </summary>
        public unsafe RunResult()
        {
            _result   = qm.__QM__EXPORT.RunResult__CTOR();
            _owner    = null;
            _editable = true;
            _owns     = true;
        }

        /// <summary>
        /// Gives the native result away; this wrapper is disposed afterwards.
        /// </summary>
        internal unsafe qm.RunResult* Release()
        {
            qm.RunResult* result = GetRes( false );
            _owns   = false;
            _result = null;
            return result;
        }
    }

    public sealed partial class RunResultEntry
    {
        /// <summary>
        /// A new entry that owns its native memory and can be edited.
        /// </summary>
        public unsafe RunResultEntry()
        {
            _owner    = null;
            _entry    = qm.__QM__EXPORT.RunResultEntry__CTOR();
            _editable = true;
        }

        /// <summary>
        /// Gives the native entry away (to the result it is added to).
        /// </summary>
        internal unsafe qm.RunResultEntry* Release()
        {
            qm.RunResultEntry* entry = GetEntry( false );
            _entry = null;
            return entry;
        }

        public partial class ObjectIdsCollection
        {
            public unsafe void Add( ObjectId id )
            {
                qm.__QM__EXPORT.RunResultEntry_ObjectIdsCollection__push_back( _owner.GetEntry( true )->_Ids,
                                                                             new TFObjectID { Value = id.Value } );

                GC.KeepAlive( this );
            }
        }

        private partial class ObjectsEnumerator
        {
            /// <summary>
            /// Steps to the next id whose object still exists in the document.
            /// </summary>
            public virtual unsafe bool MoveNext()
            {
                _current = null;

                while( _current == null && ++_index < _count )
                {
                    TFObjectID* id = qm.__QM__EXPORT.RunResultEntry_ObjectIdsCollection__operator_subs( _entry.GetEntry( false )->_Ids,
                                                                                                    (ulong)_index );

                    _current = ModelObject.FromHandle( new IntPtr( NativeMethods.FindObjectById( _doc.GetDocument(), *id ) ) );
                }

                bool result = ( _current != null );

                GC.KeepAlive( this );

                return result;
            }
        }
    }

    public sealed partial class FixTask
    {
        private partial class EntriesEnumerator
        {
            public virtual unsafe bool MoveNext()
            {
                qm.RunResultEntry* entry = qm.__QM__EXPORT.EntriesIterator__next( _enumerator );

                _current = ( entry != null ) ? new RunResultEntry( _task, entry ) : null;

                GC.KeepAlive( this );

                return ( _current != null );
            }

            public virtual unsafe void Reset()
            {
                ReleaseEnumerator();

                _current = null;
                _enumerator = qm.__QM__EXPORT.FixTask__entries( _task.GetTask() );

                GC.KeepAlive( this );
            }

            private unsafe void ReleaseEnumerator()
            {
                Module1.delete( _enumerator, 8UL );
                _enumerator = null;
            }
        }
    }

    public sealed partial class FixResult
    {
        /// <summary>
        /// A new result that owns its native memory and can be edited.
        /// </summary>
        public unsafe FixResult()
        {
            _result = qm.__QM__EXPORT.FixResult__CTOR();
            _owner = null;
            _editable = true;
            _owns = true;
        }

        /// <summary>
        /// True once the native result is released or its owner is disposed.
        /// </summary>
        public unsafe bool IsDisposed
        {
            get { return _result == null || (_owner != null && _owner.IsDisposed); }
        }

        private void CheckDisposed()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("FixResult is Disposed");
            }
        }

        /// <summary>
        /// Gives the native result away; this wrapper is disposed afterwards.
        /// </summary>
        internal unsafe qm.FixResult* Release()
        {
            qm.FixResult* result = GetRes(false);
            _owns = false;
            _result = null;
            return result;
        }
    }

    public sealed partial class FixScriptResult
    {
        private partial class ResultsEnumerator
        {
            public virtual unsafe bool MoveNext()
            {
                qm.FixScriptResult* result = _result.GetResult();
                if (_iter == null)
                {
                    _iter = qm.__QM__EXPORT.FixScriptResult__begin(result);
                }
                qm.FixResult* next = qm.__QM__EXPORT.FixScriptResult__next(result, _iter);
                _current = next != null ? new FixResult(_result, next) : null;
                return _current != null;
            }
        }
    }

    public sealed partial class ActionInfo
    {
        /// <summary>
        /// A new description of a check, owned by this wrapper.
        /// </summary>
        public unsafe ActionInfo(string name, string description)
        {
            _info = qm.__QM__EXPORT.ActionInfo__CTOR();
            _owns = true;
            Name = name;
            Description = description;
        }

        /// <summary>
        /// Name of the check as the host lists it.
        /// </summary>
        public unsafe string Name
        {
            get { return qm.__QM__EXPORT.ActionInfo__get(GetInfo(), 0); }
            set { qm.__QM__EXPORT.ActionInfo__set(GetInfo(), 0, value); }
        }

        /// <summary>
        /// What the check looks for.
        /// </summary>
        public unsafe string Description
        {
            get { return qm.__QM__EXPORT.ActionInfo__get(GetInfo(), 1); }
            set { qm.__QM__EXPORT.ActionInfo__set(GetInfo(), 1, value); }
        }

        public unsafe bool IsDisposed
        {
            get { return _info == null; }
        }

        /// <summary>
        /// Hands the native info over to the caller, who frees it; the wrapper is disposed after.
        /// </summary>
        internal unsafe qm.ActionInfo* Release()
        {
            qm.ActionInfo* info = GetInfo();
            _owns = false;
            _info = null;
            return info;
        }

        private void CheckDisposed()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("ActionInfo is Disposed");
            }
        }
    }

    public sealed partial class Parameters
    {
        private unsafe object FindValue(string key)
        {
            return qm.__QM__EXPORT.IParameters__findValue(GetParams(), key);
        }
    }
}
