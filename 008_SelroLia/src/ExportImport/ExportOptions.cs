using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelroLia.ExportImport
{
    /// <summary>
    /// Класс-интерфейс для мониторинга состояния экспорта. 
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
    internal struct IExportStatus
    {
        /// <summary>
        /// Size 8 fixes the struct at one pointer-sized slot, which the long field fills.
        /// </summary>
        private long _ptr;
    }

    /// <summary>
    /// Нативная структура параметров экспорта.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 72), NativeCppClass]
    internal struct ExportOptions
    {
        /// <summary>
        /// Size 72 reserves the full native block; only the first 8 bytes are named, and the rest
        /// is reached only as raw memory.
        /// </summary>
        private long _data;
    }
}
