using System;

namespace SelroLia.Model
{
    /// <summary>
    /// Diagnostic message types.
    /// </summary>
    public enum DiagnosticsMessageType
    {
        Error,
        Warning,
        Information
    }

    public sealed partial class Diagnostics
    {
        private partial class Enumerator
        {
            /// <summary>
            /// The first call starts the native iterator; each call reads the message under it and moves it on.
            /// </summary>
            public virtual unsafe bool MoveNext()
            {
                if (repIterator == null)
                {
                    repIterator = Module1.ContainerErrors_Begin(repContainer);
                }
                int id, type;
                string text;
                CTFObject* pObject;
                if (!Module1.ContainerErrors_Next(repContainer, repIterator, out id, out type, out text, out pObject))
                {
                    return false;
                }
                repCurrent = new DiagnosticsMessage((DiagnosticsMessageType)type, text, pObject != null ? ModelObject.FromHandle(new IntPtr(pObject)) : null);
                repCurrent.Id = new DiagnosticsMessageId(id);
                return true;
            }
        }
    }
}
