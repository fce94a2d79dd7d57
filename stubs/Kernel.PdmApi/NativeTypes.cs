// Stand-in for the host CAD program's native kernel: the native types the PDM bridge holds pointers to.
// Nothing in the bridge reads their fields, so each stays an empty struct.

/// <summary>
/// A document: a block whose file name and file links sit in NativeBlocks (see Module1.OpenDocument).
/// </summary>
internal struct CTfw32Doc
{
}

internal struct HWND__
{
}

internal struct TFPdmApi
{
}

internal struct TFPDMCadControlPresenter
{
}

internal struct AssemblyInfo
{
    internal struct Node
    {
    }
}

internal struct NativeAssemblyItem
{
}

internal struct NativeSelectionHandler
{
}

internal struct NativeNomenclatureControl
{
}

internal struct LongBlock12
{
}

internal struct LongBlock14
{
}

namespace std
{
    internal struct AssemblyItemVector
    {
    }
}
