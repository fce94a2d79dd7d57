/*
 * A serializable exception with a message and an optional inner exception. Nested is fixed text
 * for a failure that follows the primary one, and the protected constructor serves
 * deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace f
{
    [Serializable]
    class ModuleLoadException : Exception
    {
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";
        protected ModuleLoadException (SerializationInfo info, StreamingContext context) : base(info, context) { }
        public ModuleLoadException (String message, Exception innerException) : base(message, innerException) { }
        public ModuleLoadException (String message) : base(message) { }
    }
}
