/*
 * Exposes the object ids stored in a RunResultEntry and resolves them to model objects.
 * ObjectIdsCollection is a stateless view over the entry's native _Ids vector. Count reads the
 * native size on every call, and Add(ModelObject) forwards the object's ObjectId to Add(ObjectId).
 * ObjectIdsEnumerator walks the vector by index and wraps each native id in a new ObjectId.
 * ObjectsEnumerable and ObjectsEnumerator pair the entry with a Document so ids can become
 * ModelObject instances. Enumerators take the element count when they are reset, so they see only
 * the ids present at that moment.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NativeCpp;
using SelroLia.Model;
using qm;

namespace SelroLia.QualityManagement
{
    partial class RunResultEntry
    {
        public partial class ObjectIdsCollection : IEnumerable<ObjectId>
        {
            private RunResultEntry _owner;

            internal ObjectIdsCollection( RunResultEntry owner )
            {
                this._owner = owner;
            }

            public unsafe int Count
            {
                get
                {
                    // Goes through GetEntry(false), so a disposed entry throws
                    // ObjectDisposedException even though the count is only read.
                    int result = (int)qm.__QM__EXPORT.RunResultEntry_ObjectIdsCollection__size( _owner.GetEntry( false )->_Ids );

                    GC.KeepAlive( this );

                    return result;
                }
            }

            public void Add( ModelObject obj )
            {
                // A null obj throws NullReferenceException here, before anything is added.
                Add( obj.ObjectId );

                GC.KeepAlive( this );
            }

            /// <summary>
            /// Ids are added one at a time as the sequence is walked; if reading an element throws,
            /// the ids added before it stay in the entry.
            /// </summary>
            public void AddRange( IEnumerable<ModelObject> objects )
            {
                try
                {
                    using( var iter = objects.GetEnumerator() )
                    {
                        while( iter.MoveNext() )
                        {
                            var current = iter.Current;

                            Add( current.ObjectId );
                        }
                    }
                }
                finally
                {
                    GC.KeepAlive( this );
                }
            }

            public void AddRange( IEnumerable<ObjectId> ids )
            {
                try
                {
                    using( var iter = ids.GetEnumerator() )
                    {
                        while( iter.MoveNext() )
                        {
                            var current = iter.Current;

                            Add( current );
                        }
                    }
                }
                finally
                {
                    GC.KeepAlive( this );
                }
            }

            public IEnumerable<TObject> GetModelObjects<TObject>( Document document ) where TObject : ModelObject
            {
                // OfType runs lazily: nothing is read until the caller enumerates, and resolved
                // objects that are not TObject are skipped rather than causing an error.
                var result = new ObjectsEnumerable( document, _owner ).OfType<TObject>();

                GC.KeepAlive( this );

                return result;
            }

            public IEnumerable<ModelObject> GetModelObjects( Document document )
            {
                // The entry is not touched here. A disposed entry throws only when enumeration
                // starts and the enumerator's Reset calls GetEntry.
                return new ObjectsEnumerable( document, _owner );
            }

            public virtual IEnumerator<ObjectId> GetEnumerator()
            {
                return new ObjectIdsEnumerator( _owner );
            }

            System.Collections.IEnumerator IEnumerable.GetEnumerator()
            {
                return new ObjectIdsEnumerator( _owner );
            }
        }

        private class ObjectIdsEnumerator : IEnumerator<ObjectId>
        {
            private RunResultEntry _entry;
            private ObjectId _current;
            /// <summary>
            /// Index of the current id: -1 means before the first element, and a value at or past
            /// _count means the end has been reached.
            /// </summary>
            private int _index;
            /// <summary>
            /// Snapshot of the vector size taken in Reset; ids added afterwards are not visited
            /// until Reset runs again.
            /// </summary>
            private int _count;

            public ObjectIdsEnumerator( RunResultEntry entry )
            {
                _entry = entry;

                _current = null;
                _index = -1;
                _count = 0;

                Reset();
            }

            public virtual ObjectId Current
            {
                get
                {
                    return _current;
                }
            }

            Object IEnumerator.Current
            {
                get
                {
                    return _current;
                }
            }

            public virtual unsafe bool MoveNext()
            {
                _current = null;

                // Pre-increment moves from -1 to 0 on the first call. With two ids, the calls see
                // 0 and 1 and return true; then 2 fails the bound and the call returns false with
                // Current null.
                int _local_index = ++_index;

                if( _local_index < _count )
                {
                    // The native vector is reached only inside the bound, so stepping past the end
                    // never touches a disposed entry.
                    TFObjectIDVector* enumerator = _entry.GetEntry( false )->_Ids;

                    // The native indexer's result is dereferenced and handed to a new ObjectId on
                    // each step.
                    _current = new ObjectId(
                              *qm.__QM__EXPORT.
                                     RunResultEntry_ObjectIdsCollection__operator_subs( enumerator,
                                                                      (ulong)_local_index ) );
                }

                bool result = ( _current != null );

                GC.KeepAlive( this );

                return result;
            }

            public virtual unsafe void Reset()
            {
                _current = null;
                _index = -1;

                // Reads the size through GetEntry(false), so constructing or resetting the
                // enumerator on a disposed entry throws ObjectDisposedException.
                _count = (int)qm.__QM__EXPORT.RunResultEntry_ObjectIdsCollection__size( _entry.GetEntry( false )->_Ids );

                GC.KeepAlive( this );
            }

            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
            protected virtual void Dispose( bool disposing )
            {
            }

            public void Dispose()
            {
                this.Dispose( true );

                GC.SuppressFinalize( this );
                GC.KeepAlive( this );
            }
        }

        private partial class ObjectsEnumerator : IEnumerator<ModelObject>
        {
            private Document _doc;
            private RunResultEntry _entry;

            private ModelObject _current;
            private int _index;
            private int _count;

            public ObjectsEnumerator( Document doc, RunResultEntry entry )
            {
                _doc = doc;
                _entry = entry;

                _current = null;
                _index = -1;
                _count = 0;

                Reset();
            }

            public virtual ModelObject Current
            {
                get
                {
                    return _current;
                }
            }

            System.Object IEnumerator.Current
            {
                get
                {
                    return _current;
                }
            }

            public virtual unsafe void Reset()
            {
                _current = null;
                _index = -1;

                // The same snapshot rule as in ObjectIdsEnumerator applies: the count is fixed
                // here, and a disposed entry throws at this point.
                _count = (int)qm.__QM__EXPORT.RunResultEntry_ObjectIdsCollection__size( _entry.GetEntry( false )->_Ids );

                GC.KeepAlive( this );
            }

            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
            protected virtual void Dispose( bool disposing )
            {
            }

            public void Dispose()
            {
                this.Dispose    ( true );

                GC.SuppressFinalize ( this );
                GC.KeepAlive( this );
            }
        }

        private class ObjectsEnumerable : IEnumerable<ModelObject>
        {
            private Document _doc;
            private RunResultEntry _owner;

            public ObjectsEnumerable( Document doc, RunResultEntry owner )
            {
                _doc   = doc;
                _owner = owner;
            }

            /// <summary>
            /// Each call creates a new enumerator, so separate enumerations stay independent, each
            /// with its own index and count.
            /// </summary>
            public virtual IEnumerator<ModelObject> GetEnumerator()
            {
                return new ObjectsEnumerator( _doc, _owner );
            }

            System.Collections.IEnumerator IEnumerable.GetEnumerator()
            {
                return new ObjectsEnumerator( _doc, _owner );
            }
        }
    }
}
