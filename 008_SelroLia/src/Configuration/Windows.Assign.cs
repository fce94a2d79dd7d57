using System;
using System.Runtime.InteropServices;
using OptWindows = SelroLia.NativeSettings.Windows;

namespace SelroLia.Configuration
{
    unsafe partial class Windows : SettingsGroup
    {
        /// <summary>
        /// Wraps native options; isOwned is passed to the base class and marshalled as a one-byte
        /// bool.
        /// </summary>
        public Windows(IntPtr nativeOptionsPointer, [MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]bool isOwned)
            : base(nativeOptionsPointer, isOwned)
        {
            // If Init throws, the flag stays false and Dispose releases the native object before
            // the exception propagates, so a half-built instance does not leak it.
            bool isInitialized = false;
            try
            {
                Init();

                isInitialized = true;
            }
            finally
            {
                if (!isInitialized)
                    Dispose();
            }
        }

        /// <summary>
        /// The native copy comes first; Init then rebuilds managed state from the copied options.
        /// The context is captured before RefillCollections and put back afterwards.
        /// </summary>
        public void Assign(Windows source)
        {
            // Throws if either side's native options are not OptWindows.
            var sourceOptions = source.GetCastedOptionsWithException<OptWindows>();
            NativeSettings.Assign(GetCastedOptionsWithException<OptWindows>(), sourceOptions);
            Init();
            var context = Context;
            RefillCollections();
            SetContextToOptions(context);
        }

        /// <summary>
        /// A null source, or a source of any other exact runtime type, is ignored without error.
        /// Derived types do not match.
        /// </summary>
        public override void AssignBaseOptions(SettingsGroup source)
        {
            if (source == null)
                return;

            Type type = GetType();
            if (source.GetType() == type)
                Assign((Windows)source);
        }
    }
}
