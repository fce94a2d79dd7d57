// Stand-in for the host CAD program's native side of the object-select control (absent here): the native
// control that owns the WPF cells and headers, and the controller it reports a cell's check to.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TfStdCmd.WPF
{
    /// <summary>
    /// The native object-select control; the managed side only keeps pointers to it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct WpfObjectSelectControl
    {
    }

    internal static unsafe class VoidController
    {
        /// <summary>
        /// A cell's check box changed: the native control recounts what its command controls.
        /// Nothing is counted here, as there is no command behind the control.
        /// </summary>
        internal static void CountControllerChanged(WpfObjectSelectControl* owner, object cell)
        {
        }
    }
}
