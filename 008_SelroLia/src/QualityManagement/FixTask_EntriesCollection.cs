/*
 * Lets callers enumerate the entries of a FixTask with foreach. EntriesCollection holds only the
 * owning task. Each GetEnumerator call creates a separate EntriesEnumerator, which keeps a native
 * tfaux.EntriesIterator pointer and the current entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using qm;

namespace SelroLia.QualityManagement
{
    partial class FixTask
    {
        public class EntriesCollection : IEnumerable<RunResultEntry>
        {
            private FixTask _owner;

            internal EntriesCollection( FixTask owner )
            {
                _owner = owner;
            }

            public virtual IEnumerator<RunResultEntry> GetEnumerator()
            {
                return new FixTask.EntriesEnumerator( _owner );
            }

            System.Collections.IEnumerator IEnumerable.GetEnumerator()
            {
                return new EntriesEnumerator( _owner );
            }
        }

        private partial class EntriesEnumerator : IEnumerator<RunResultEntry>
        {
            private FixTask _task;
            private RunResultEntry _current;
            /// <summary>
            /// Native iterator held by this enumerator; ReleaseEnumerator releases it from both
            /// Dispose and the finalizer.
            /// </summary>
            private unsafe tfaux.EntriesIterator *_enumerator;

            public EntriesEnumerator( FixTask task )
            {
                _task = task;
                _current = null;

                // Reset runs once at construction, so the enumerator is ready for MoveNext without
                // an explicit Reset call.
                Reset();
            }

            public virtual RunResultEntry Current
            {
                get
                {
                    return _current;
                }
            }

            object IEnumerator.Current
            {
                get
                {
                    return _current;
                }
            }

            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
            protected virtual void Dispose( bool disposing )
            {
                // Both branches release the native iterator, so an enumerator that is never
                // disposed still frees it when it is finalized.
                if( disposing )
                {
                    this.ReleaseEnumerator();
                }
                else
                {
                    this.ReleaseEnumerator();
                }
            }

            public void Dispose()
            {
                this.Dispose( true );

                // After an explicit Dispose the finalizer is skipped, so the finalizer does not
                // call ReleaseEnumerator a second time.
                GC.SuppressFinalize( this );
                GC.KeepAlive( this );
            }

            ~EntriesEnumerator()
            {
                this.Dispose( false );
            }
        }
    }
}
