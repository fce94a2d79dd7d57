/*
 * Declares a 64-byte native-layout struct; the declared Size, not its one long field, fixes its
 * footprint.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TfStdCmd.WPF
{
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    [NativeCppClass]
    internal struct WpfObjectSelectControlButton
    {
        private long field1;
    }
}
