/*
 * Manages the entry list inside a RunResult's native vector. Count and the enumerator read the
 * vector through GetRes(false), while Add, Add() and AddRange require GetRes(true), so the result
 * must be editable. Add(RunResultEntry) appends the native entry obtained from entry.Release(). It
 * then rebinds the wrapper to the vector's last element, with the result as its owner.
 * EntriesEnumerator hands out a fresh read-only wrapper for each element.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NativeCpp;
using qm;
using tfaux;


namespace SelroLia.QualityManagement
{
    partial class RunResult
    {
        public class EntriesCollection : IEnumerable<RunResultEntry>
        {
            RunResult _owner;

            internal EntriesCollection( RunResult owner )
            {
                _owner = owner;
            }

            public unsafe int Count
            {
                get
                {
                    int result = (int)qm.__QM__EXPORT.RunResult_EntriesCollection__size( _owner.GetRes( false )->_entries );

                    GC.KeepAlive( this );

                    return result;
                }
            }

            public unsafe void Add( RunResultEntry entry )
            {
                qm.RunResultEntry *entry_local = entry.Release();
                qm.__QM__EXPORT.RunResult_EntriesCollection__push_back( _owner.GetRes( true ),
                                                                            entry_local );

                // back() gives the element just appended, which is what the wrapper must point at
                // from now on, rather than the pointer handed to push_back.
                qm.RunResultEntry* q = qm.__QM__EXPORT.RunResult_EntriesCollection__back( _owner.GetRes( true )->_entries );

                // SetEntry makes the result the owner, so disposing this wrapper later leaves the
                // native element alone, and the wrapper reports disposed once the result does.
                entry.SetEntry( _owner, q );

                GC.KeepAlive( this );
            }

            public unsafe RunResultEntry Add()
            {
                // The new element is created in place inside the vector and returned as an
                // editable wrapper borrowed from this result.
                qm.RunResultEntry* entry = qm.__QM__EXPORT.RunResult_EntriesCollection__emplace_back( _owner.GetRes( true ) );

                GC.KeepAlive( this );

                return new RunResultEntry( _owner, entry, true );
            }

            public unsafe void AddRange( IEnumerable<RunResultEntry> entries )
            {
                // Резервируем место
                ulong currentSize = qm.__QM__EXPORT.RunResult_EntriesCollection__size( _owner.GetRes( true )->_entries );
                // For example, with 3 entries present and 2 given, capacity is reserved for 5.
                // Count() walks the sequence once and the foreach walks it again, so the sequence
                // must yield the same entries both times.
                qm.__QM__EXPORT.RunResult_EntriesCollection__reserve                          ( _owner.GetRes( true )->_entries,
                                                                                              currentSize +  (ulong)entries.Count() );

                // Добавляем записи
                foreach( var entry in entries )
                    Add( entry );

                GC.KeepAlive( this );
            }

            public virtual IEnumerator<RunResultEntry> GetEnumerator()
            {
                return new EntriesEnumerator( _owner );
            }

            System.Collections.IEnumerator IEnumerable.GetEnumerator()
            {
                return new EntriesEnumerator( _owner );
            }
        }

        private class EntriesEnumerator : IEnumerator<RunResultEntry>
        {
            private RunResult   _result;
            private RunResultEntry _current;
            private int         _index;
            private int         _count;

            public EntriesEnumerator( RunResult result )
            {
                _result = result;

                _current = null;
                _index   = -1;
                _count   = 0;

                Reset();
            }

            public virtual RunResultEntry Current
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

            public virtual unsafe bool MoveNext()
            {
                _current = null;

                int _local_index = ++_index;

                // With a count of 2, the calls see indexes 0 and 1 and return true; the third call
                // sees 2 and returns false with Current null.
                if( _local_index < _count )
                {
                    NativeCpp.RunResultEntryVector *enumerator = _result.GetRes( false )->_entries;

                    // The two-argument constructor makes each Current a read-only wrapper borrowed
                    // from the result, so setting Cause or IsFixable through it throws
                    // InvalidOperationException. Each step creates a new wrapper.
                    _current = new RunResultEntry( _result,
                        qm.__QM__EXPORT.RunResult_EntriesCollection__operator_subs( enumerator, (ulong)_local_index ) );
                }

                bool result = ( _current != null );

                GC.KeepAlive( this );

                return result;
            }

            public virtual unsafe void Reset()
            {
                _current = null;
                _index = -1;

                // The count is taken here, so entries appended after Reset are not visited, and a
                // disposed result throws ObjectDisposedException at this point.
                _count = (int)qm.__QM__EXPORT.RunResult_EntriesCollection__size( _result.GetRes( false )->_entries );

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
    }
}
