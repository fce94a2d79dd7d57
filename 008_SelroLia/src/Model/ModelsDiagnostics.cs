using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;

namespace SelroLia.Model
{
    /// <summary>
    /// Diagnostic message id.
    /// </summary>
    public sealed class DiagnosticsMessageId : System.IComparable, System.ICloneable
    {
        /// <summary>
        /// A negative value marks an empty id, and only non-negative values are real message ids.
        /// </summary>
        private Int32 _nativeID;

        internal DiagnosticsMessageId(Int32 nativeId)
        {
            _nativeID = nativeId;
        }

        /// <summary>
        /// Empty Id.
        /// </summary>
        public static DiagnosticsMessageId Empty
        {
            // Each call gives a new instance, so compare with IsEmpty or IsNullOrEmpty, or with ==
            // and Equals, which compare by value, never by reference.
            get { return new DiagnosticsMessageId(-1); }
        }

        /// <summary>
        /// Empty or null Id's check function.
        /// </summary>
        /// <param name="id">Diagnostic message Id.</param>
        /// <returns>True if Id is null or empty; otherwise - false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static Boolean IsNullOrEmpty(DiagnosticsMessageId id)
        {
            // Any negative value counts as empty, not only -1.
            Boolean tmp_Retval = (id == null) ? true
                                              : ((id._nativeID < 0) ? true
                                                                    : false);
            return tmp_Retval;
        }

        /// <summary>
        /// Empty message id predicate.
        /// </summary>
        /// <returns>True if Id is empty; otherwise - false.</returns>
        public Boolean IsEmpty
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                Boolean tmp_Retval = (_nativeID < 0) ? true : false;
                return tmp_Retval;
            }
        }

        /// <summary>
        /// Compare provided id to existing id.
        /// </summary>
        /// <param name="obj">Diagnostic message ID.</param>
        /// <returns>Result of comparing the id values; 0 if obj is not a diagnostic message id.</returns>
        public int CompareTo(object obj)
        {
            // Any object that is not a DiagnosticsMessageId, null included, compares as equal (0),
            // so sorting mixed objects does not throw.
            if (obj is DiagnosticsMessageId other)
            {
                Int32 tmp_Retval = _nativeID.CompareTo(other._nativeID);
                GC.KeepAlive(this);
                return tmp_Retval;
            }
            return 0;
        }

        /// <summary>
        /// Clone.
        /// </summary>
        /// <returns>Object.</returns>
        public object Clone()
        {
            return new DiagnosticsMessageId(_nativeID);
        }

        /// <summary>
        /// Get hash code.
        /// </summary>
        /// <returns>Integer value-hash code.</returns>
        public sealed override Int32 GetHashCode()
        {
            // The hash uses only _nativeID, which matches Equals, so equal ids can be used as
            // dictionary keys.
            Int32 tmp_Retval = _nativeID.GetHashCode();
            GC.KeepAlive(this);
            return tmp_Retval;
        }

        /// <summary>
        /// Comparison function.
        /// </summary>
        /// <param name="other">Diagnostic message id to be compared with existing Id.</param>
        /// <returns>Returns true if values of provided and existing Id's are equal; otherwise returns false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public sealed override bool Equals(Object other)
        {
            DiagnosticsMessageId otherId = other as DiagnosticsMessageId;

            if (otherId != null)
            {
                Boolean tmp_Retval = (_nativeID == otherId._nativeID);
                GC.KeepAlive(this);
                return tmp_Retval;
            }

            return false;
        }

        /// <summary>
        /// ToString override.
        /// </summary>
        /// <returns>String representation of diagnostic message id.</returns>
        public sealed override String ToString()
        {
            // All negative values print as "EmptyId", so two different negative ids give the same
            // text.
            if (_nativeID < 0)
                return "EmptyId";

            String tmp_Retval = _nativeID.ToString();
            GC.KeepAlive(this);
            return tmp_Retval;
        }

        /// <summary>
        /// == overload.
        /// </summary>
        /// <param name="leftId">Diagnostic message id.</param>
        /// <param name="rightId">Diagnostic message id.</param>
        /// <returns>Return true if left and right Id's are equal; otherwise - false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(DiagnosticsMessageId leftId, DiagnosticsMessageId rightId)
        {
            // This covers two nulls and the same instance; both nulls give true.
            if (Object.ReferenceEquals(leftId, rightId))
                return true;

            // ReferenceEquals is used rather than == so this check does not call the operator
            // again and recurse.
            if (Object.ReferenceEquals(leftId, null) || Object.ReferenceEquals(null, rightId))
                return false;

            // Two empty ids with the same negative value are equal, so new
            // DiagnosticsMessageId(-1) == Empty is true.
            Boolean tmp_Retval = (leftId._nativeID == rightId._nativeID) ? true : false;
            return tmp_Retval;
        }

        /// <summary>
        /// != overload.
        /// </summary>
        /// <param name="leftId">Diagnostic message id.</param>
        /// <param name="rightId">Diagnostic message id.</param>
        /// <returns>Return false if left and right Id's are equal; otherwise - true.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(DiagnosticsMessageId leftId, DiagnosticsMessageId rightId)
        {
            Boolean tmp_Retval = (!(leftId == rightId)) ? true : false;
            return tmp_Retval;
        }

        /// <summary>
        /// Get Diagnostic messages Id.
        /// </summary>
        /// <returns>Diagnostic messages Id's value.</returns>
        internal int GetNativeID()
        {
            return _nativeID;
        }
    }

    /// <summary>
    /// Diagnostic message value.
    /// </summary>
    public sealed class DiagnosticsMessage
    {
        private ModelObject m_Object;
        private String m_String;
        private DiagnosticsMessageType m_Type;
        private DiagnosticsMessageId m_Id;

        /// <summary>
        /// Diagnostic message creation.
        /// </summary>
        /// <param name="type">One of diagnostic message type.</param>
        /// <param name="message">Diagnostic message text.</param>
        /// <param name="object">Diagnostic message model object implement.</param>
        public DiagnosticsMessage(DiagnosticsMessageType type, String message, ModelObject @object)
        {
            m_Object = @object;
            m_String = message;
            m_Type = type;
            // Messages built here have an empty id until the internal Id setter gives them one, so
            // Remove returns false for them until then.
            m_Id = new DiagnosticsMessageId(-1);
        }

        /// <summary>
        /// Diagnostic message creation.
        /// </summary>
        /// <param name="type">One of diagnostic message type.</param>
        /// <param name="message">Diagnostic message text.</param>
        public DiagnosticsMessage(DiagnosticsMessageType type, String message)
        {
            m_Object = null;
            m_String = message;
            m_Type = type;
            m_Id = new DiagnosticsMessageId(-1);
        }

        /// <summary>
        /// Diagnostic message type value.
        /// </summary>
        public DiagnosticsMessageType Type
        {
            get { return m_Type; }
        }

        /// <summary>
        /// Diagnostic message text value.
        /// </summary>
        public String Message
        {
            get { return m_String; }
        }

        /// <summary>
        /// Diagnostic message model object value.
        /// </summary>
        public ModelObject Object
        {
            get { return m_Object; }
        }

        /// <summary>
        /// Diagnostic message id value.
        /// </summary>
        public DiagnosticsMessageId Id
        {
            get { return m_Id; }
            internal set { m_Id = value; }
        }
    }

    /// <summary>
    /// Ordered collection of diagnostics messages of type Diagnostics.Message.
    /// </summary>
    public sealed partial class Diagnostics : IEnumerable<DiagnosticsMessage>
    {
        /// <summary>
        /// This is a raw native pointer; the class does not own or free the container, so it must
        /// outlive this object and every enumerator it hands out.
        /// </summary>
        private unsafe ContainerErrors* m_Container;

        internal unsafe Diagnostics(ContainerErrors* container)
        {
            m_Container = container;
        }

        /// <summary>
        /// Iterator to get an enumerator for the DiagnosticsMessage. Get enumerator method.
        /// </summary>
        /// <returns>System.Collections.Generic.IEnumerator<DiagnosticsMessage></returns>
        public unsafe IEnumerator<DiagnosticsMessage> GetEnumerator()
        {
            return new Enumerator(m_Container);
        }

        unsafe IEnumerator IEnumerable.GetEnumerator()
        {
            return new Enumerator(m_Container);
        }

        /// <summary>
        /// Method to remove all diagnostic messages from container.
        /// </summary>
        public unsafe void RemoveAll()
        {
            Module1.ContainerErrors_ClearAllErrors(m_Container);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Method to start group of diagnostic messages.
        /// </summary>
        public unsafe void StartGroup()
        {
            Module1.ContainerErrors_BeginGroupErrors(m_Container);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Method to end group of diagnostic messages.
        /// </summary>
        public unsafe void EndGroup()
        {
            Module1.ContainerErrors_EndGroupErrors(m_Container);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Enables/disables diagnostic messages collection.
        /// </summary>
        /// <param name="enable">If true messages collection will be enabled. Otherwise - disabled.</param>
        /// <returns>Return true in case of success; otherwise - false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Enable([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            // The native call takes a disable flag and reports the disabled state, so both the
            // input and the result are inverted; Enable(true) passes false.
            Boolean tmp_Retval = !Module1.ContainerErrors_Disable(m_Container, !enable);
            GC.KeepAlive(this);
            return tmp_Retval;
        }

        /// <summary>
        /// Method for deleting message from container by id.
        /// </summary>
        /// <param name="id">DiagnosticsMessageId.</param>
        /// <returns>Return true in case of success; otherwise - false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Remove(DiagnosticsMessageId id)
        {
            // Null and empty ids are turned away before the native call, so the native side only
            // ever sees non-negative ids.
            if (DiagnosticsMessageId.IsNullOrEmpty(id))
            {
                GC.KeepAlive(this);
                return false;
            }
            Boolean tmp_Retval = Module1.ContainerErrors_TryRemove(m_Container, id.GetNativeID(), true);
            GC.KeepAlive(this);
            return tmp_Retval;
        }

        private partial class Enumerator : IDisposable, IEnumerator<DiagnosticsMessage>
        {
            private DiagnosticsMessage repCurrent;
            private unsafe ContainerErrors* repContainer;
            private unsafe NativeCpp.FixedBlock8Part34* repIterator;

            public unsafe Enumerator(ContainerErrors* container)
            {
                repContainer = container;
                // The native iterator starts as null, which marks an enumerator that has not
                // started yet.
                repIterator = null;
            }

            #region === Current ===
            public virtual DiagnosticsMessage Current
            {
                get
                {
                    return repCurrent;
                }
            }

            #region === System.Collections.IEnumerator.Current ===

            Object IEnumerator.Current
            {
                get
                {
                    return repCurrent;
                }
            }

            #endregion

            #endregion


            #region === Reset ===

            public virtual unsafe void Reset()
            {
                // Reset frees the native iterator and clears the pointer, which is the same thing
                // DeleteIterator does.
                Module1.delete(repIterator, 8UL);
                repIterator = null;
            }

            #endregion


            #region === IDisposable ===

            private unsafe void DeleteIterator()
            {
                Module1.delete(repIterator, 8UL);
                // Setting the pointer to null right after freeing it keeps a later Reset or
                // Dispose from pointing at freed memory.
                repIterator = null;
            }

            private void DisposeFromFinalizer()
            {
                Dispose();
            }

            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                // A Dispose(true) call frees the iterator and stops here; the other path goes
                // through the public Dispose, which calls Dispose(true) in turn.
                if (disposing)
                {
                    DeleteIterator();
                    return;
                }
                DisposeFromFinalizer();
            }

            public void Dispose()
            {
                Dispose(true);
                // The iterator has been freed already, so the finalizer has nothing left to do.
                GC.SuppressFinalize(this);
                GC.KeepAlive(this);
            }

            #endregion
        }
    }
}
