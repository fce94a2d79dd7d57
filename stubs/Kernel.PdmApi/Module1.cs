// Stand-in for the host CAD program's native kernel: the natives the PDM bridge calls through Module1.
using System;
using System.Collections.Generic;
using System.IO;

internal static unsafe partial class Module1
{
    /// <summary>
    /// StorageRef.CopyFrom's native: the target takes the source's storage.
    /// </summary>
    internal static void AddStorageRefs(StorageRef* pThis, StorageRef* other)
    {
        *pThis = *other;
    }

    internal static void ReleaseStorageRef(StorageRef* pThis)
    {
        *pThis = default(StorageRef);
    }

    /// <summary>
    /// EmbeddedPath.CopyFrom's native: the target takes the source's path.
    /// </summary>
    internal static void ConcatEmbeddedPaths(EmbeddedPath* pThis, EmbeddedPath* other)
    {
        *pThis = *other;
    }

    internal static void ReleaseEmbeddedPath(EmbeddedPath* pThis)
    {
        *pThis = default(EmbeddedPath);
    }

    internal static TFPDMFileReader GetPDMFileReader(IntPtr pDocument)
    {
        return new TFPDMFileReaderEx(pDocument);
    }

    internal static TFPDMFileReader GetPDMFileReader(string file)
    {
        return new TFPDMFileReaderEx(file);
    }

    /// <summary>
    /// Opens a document for an existing file; a missing file gives null.
    /// </summary>
    internal static CTfw32Doc* OpenDocument(string fileName, bool asLibrary)
    {
        if (!File.Exists(fileName))
            return null;
        return (CTfw32Doc*)NativeBlocks.Allocate(sizeof(CTfw32Doc), new DocumentData { FileName = fileName, AsLibrary = asLibrary });
    }

    internal static void CloseDocument(CTfw32Doc* pDocument)
    {
        NativeBlocks.Free((IntPtr)pDocument);
    }

    internal static string GetDocumentTitle(CTfw32Doc* pDocument)
    {
        return Path.GetFileNameWithoutExtension(Document(pDocument).FileName);
    }

    internal static List<string> GetDocumentFileLinks(CTfw32Doc* pDocument)
    {
        return Document(pDocument).FileLinks;
    }

    internal static void AddDocumentFileLink(CTfw32Doc* pDocument, string path)
    {
        Document(pDocument).FileLinks.Add(path);
    }

    private static DocumentData Document(CTfw32Doc* pDocument)
    {
        return (DocumentData)NativeBlocks.Get((IntPtr)pDocument);
    }

    private sealed class DocumentData
    {
        internal string FileName;
        internal bool AsLibrary;
        internal readonly List<string> FileLinks = new List<string>();
    }
}
