/*
 * Wraps native PDM document handles and file paths in managed readers that expose file links,
 * type, description and nomenclature data, and supplies an integer-sequence identifier for CAD
 * objects. StorageRef and EmbeddedPath are fixed-size blocks handled only through raw pointers,
 * with copying and release delegated to Module1 helpers. Readers are obtained through
 * CreateFileReader, which asks Module1 first and falls back to a plain instance when that call
 * throws TypeLoadException. Collection and Title call Load before reading the reader's cached
 * fields.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using SelroLia.PdmFramework.Nomenclature;
using SelroLia.PdmFramework.Repository;

/// <summary>
/// Size fixes the managed layout at eight bytes, the width of its single long field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
struct StorageRef
{
    long m_value;

    public static unsafe void CopyFrom(StorageRef* pThis, StorageRef* other)
    {
        // A null destination turns the copy into a no-op; the source pointer is passed on
        // unchecked.
        if (pThis != null)
        {
            Module1.AddStorageRefs(pThis, other);
        }
    }

    public static unsafe void Release(StorageRef* pThis)
    {
        Module1.ReleaseStorageRef(pThis);
    }
};

/// <summary>
/// Size reserves 32 bytes although only one long is declared, so the other 24 bytes are reached
/// only through the pointers passed to Module1.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
struct EmbeddedPath
{
    long m_value;

    public static unsafe void CopyFrom(EmbeddedPath* pThis, EmbeddedPath* other)
    {
        // A null destination skips the concatenation entirely.
        if (pThis != null)
        {
            Module1.ConcatEmbeddedPaths(pThis, other);
        }
    }

    public static unsafe void Release(EmbeddedPath* pThis)
    {
        Module1.ReleaseEmbeddedPath(pThis);
    }
};

sealed partial class TFExplorerCommandDelegateHandler : IDisposable
{
    internal unsafe LongBlock12* m_pHandler;
    internal unsafe LongBlock14* m_pControl;

    void DestroyHandler() { ReleaseNativeHandler(); }

    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Both branches release the native handler, so explicit disposal and the finalizer path do
        // identical work.
        if (disposing)
        {
            ReleaseNativeHandler();
        }
        else
        {
            ReleaseNativeHandler();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Suppressing finalization after the release keeps the GC from running any finalizer on an
        // already released object.
        GC.SuppressFinalize(this);
    }
};

partial class TFPDMFileReader : IFileReader, IFileLinkCollection, IFileType, IFileDescription, INomenclatureDataRepository
{
    protected bool m_bIs3D;
    protected bool m_bLoaded;
    protected bool m_bLoadLibrary;
    protected string m_strName;
    protected string m_strFileName;
    protected IntPtr m_pDocument;
    protected AbsolutePathCollection m_aAbsolutePaths;

    /// <summary>
    /// This constructor leaves m_strFileName null, so FileName returns null for readers built from
    /// a document pointer.
    /// </summary>
    protected unsafe TFPDMFileReader(IntPtr pDocument)
    {
        m_pDocument = pDocument;
        m_bLoadLibrary = false;
        m_bLoaded = false;
        m_bIs3D = false;
        m_aAbsolutePaths = new AbsolutePathCollection();
    }

    protected TFPDMFileReader(string file)
    {
        m_pDocument = default;
        m_strFileName = file;
        m_bLoadLibrary = false;
        m_bLoaded = false;
        m_bIs3D = false;
        m_aAbsolutePaths = new AbsolutePathCollection();
    }

    public static TFPDMFileReader CreateFileReader(IntPtr pDocument)
    {
        try
        {
            // Only TypeLoadException is swallowed here, falling back to a base reader; any other
            // exception reaches the caller.
            return Module1.GetPDMFileReader(pDocument);
        }
        catch (TypeLoadException)
        {
        }
        return new TFPDMFileReader(pDocument);
    }

    public static TFPDMFileReader CreateFileReader(string file)
    {
        try
        {
            return Module1.GetPDMFileReader(file);
        }
        catch (TypeLoadException)
        {
        }
        return new TFPDMFileReader(file);
    }

    public virtual AbsolutePathCollection Collection
    {
        get
        {
            Load();
            return m_aAbsolutePaths;
        }
    }

    public virtual string Title
    {
        get
        {
            // When Load reports failure Title yields an empty string, whereas Collection returns
            // the path collection whatever Load returns.
            if (Load())
            {
                return m_strName;
            }
            return string.Empty;
        }
    }

    public virtual string FileName
    {
        get
        {
            // Only the last path segment is returned, for example "C:\parts\a.pdm" gives "a.pdm".
            return Path.GetFileName(m_strFileName);
        }
    }

    public static IFileReader FileReaderFactory(AbsolutePath path)
    {
        return CreateFileReader(path.Path);
    }

    public virtual bool LoadLibraryW
    {
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            m_bLoadLibrary = value;
        }
    }
}

class TFPDMFileReaderEx : TFPDMFileReader, INomenclatureDataExRepository
{
    protected NomenclatureTreeNode m_assemblyTree;

    public TFPDMFileReaderEx(IntPtr pDocument)
        : base(pDocument)
    {
    }

    public unsafe TFPDMFileReaderEx(CTfw32Doc* pDocument, [MarshalAs(UnmanagedType.U1)] bool loadLibrary)
        : base((IntPtr)pDocument)
    {
        // Assigned after the base constructor, which resets m_bLoadLibrary to false, so the
        // caller's flag survives.
        m_bLoadLibrary = loadLibrary;
    }

    public TFPDMFileReaderEx(string file)
        : base(file)
    {
    }
}

public sealed class SelroLiaCADObjectIdentifier : ICADObjectIdentifier
{
    private int[] _identifiersSequence;

    public SelroLiaCADObjectIdentifier(int[] identifiersSequence)
    {
        _identifiersSequence = identifiersSequence;
    }

    public SelroLiaCADObjectIdentifier()
    {
    }

    public int[] IdentifiersSequence
    {
        get { return _identifiersSequence; }
        set { _identifiersSequence = value; }
    }

    [XmlAttribute]
    public int Version
    {
        // Version always reads 0 and ignores writes, so XML serialization emits a constant
        // attribute.
        get { return 0; }
        set { }
    }

    public bool Equals(ICADObjectIdentifier other)
    {
        SelroLiaCADObjectIdentifier o = other as SelroLiaCADObjectIdentifier;
        // A null argument or any other ICADObjectIdentifier implementation is never equal; a null
        // sequence on either instance throws NullReferenceException.
        if (null == o)
            return false;

        int[] identifiersSequence = o._identifiersSequence;
        int[] elements = _identifiersSequence;
        int count = elements.Length;

        // Length is compared before elements so the loop never indexes past the shorter array.
        if (identifiersSequence.Length != count)
            return false;

        for (int i = 0; i < count; ++i)
        {
            if (identifiersSequence[i] != elements[i])
                return false;
        }
        return true;
    }

    public int CompareTo(ICADObjectIdentifier other)
    {
        SelroLiaCADObjectIdentifier identifier = other as SelroLiaCADObjectIdentifier;

        // Any other implementation, or null, makes this instance compare as less.
        if (null == identifier)
            return -1;

        int[] identifiersSequence = identifier._identifiersSequence;
        int count = identifiersSequence.Length;
        int[] elements = this._identifiersSequence;

        // Length decides first and the result is the other's length minus this one's: this [1,2,3]
        // against other [5] returns -2.
        if (count != elements.Length)
            return count - elements.Length;

        for (int i = 0; i < count; ++i)
        {
            if (identifiersSequence[i] != elements[i])
                return identifiersSequence[i] - elements[i];
        }
        return 0;
    }
}
