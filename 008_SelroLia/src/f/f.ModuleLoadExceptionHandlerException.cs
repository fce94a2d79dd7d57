/*
 * Extends ModuleLoadException with a second, nested exception kept beside InnerException, which
 * holds the primary one. ToString lays out both, together with the type name and message, in the
 * template. The nested exception survives serialization under the key NestedException.
 */
using System;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;

namespace f
{
    [Serializable]
    class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
        Exception m_NestedException;
        protected ModuleLoadExceptionHandlerException (SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // The key must match the one GetObjectData writes; a missing key makes GetValue throw.
            NestedException = (Exception)(info.GetValue ("NestedException", typeof (Exception)));
          }
        public ModuleLoadExceptionHandlerException (String message, Exception innerException, Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }
        public Exception NestedException { get { return m_NestedException; } set { m_NestedException = value; } }
        public override String ToString ()
        {
            String _primaryText = (InnerException != null) ? InnerException.ToString() : String.Empty;
            String _nestedText = (NestedException != null) ? NestedException.ToString() : String.Empty;
            // A null Message, InnerException or NestedException becomes an empty string, so all
            // four placeholders get a value.
            String _result = String.Format (formatString, GetType (), (null != Message) ? Message : String.Empty, _primaryText, _nestedText);
            return _result;
        }
        // Serialize non-standard ModuleLoadExceptionHandlerException members.
        [SecurityCritical]
        public override void GetObjectData (SerializationInfo info, StreamingContext context)
        {
            // The base call stores the standard fields, InnerException included; only the nested
            // exception is added here.
            base.GetObjectData (info, context);
            info.AddValue ("NestedException", NestedException, typeof (Exception));
        }
    }
}
