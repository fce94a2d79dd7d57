using System.Diagnostics;

namespace SelroLia.CAD.Presentation
{
    /// <summary>
    /// Writes the presentation layer's errors and messages to the trace listeners.
    /// </summary>
    public static class Log
    {
        public enum Severity
        {
            Info,
            Warning,
            Error
        }

        public static void Write(Severity severity, string message)
        {
            switch (severity)
            {
                case Severity.Error:
                    Trace.TraceError(message);
                    break;
                case Severity.Warning:
                    Trace.TraceWarning(message);
                    break;
                default:
                    Trace.TraceInformation(message);
                    break;
            }
        }

        public static void Error(string message)
        {
            Write(Severity.Error, message);
        }
    }
}
