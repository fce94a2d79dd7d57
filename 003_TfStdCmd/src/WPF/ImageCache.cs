/*
 * Declares a 56-byte native-layout struct whose size is set by its StructLayout attribute.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TfStdCmd.WPF
{
    [StructLayout(LayoutKind.Sequential, Size = 56)]
    [NativeCppClass]
    internal struct ImageCache
    {
        private long field1;
    }
}
