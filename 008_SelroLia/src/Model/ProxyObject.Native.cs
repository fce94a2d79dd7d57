using System;

namespace SelroLia.Model
{
    public abstract partial class ProxyObject
    {
        /// <summary>
        /// Hands a diagnostics message to the regeneration of the document being drawn.
        /// </summary>
        static unsafe void InternalAddDiagnosticsMessage(DiagnosticsMessage message, TFDocRegenContext* context)
        {
            NativeApi.AddRegenDiagnosticsMessage(context, message);
        }
    }
}
