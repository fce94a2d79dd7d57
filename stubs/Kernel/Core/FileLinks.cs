// Stand-in for the host CAD program's native kernel: file links. A link is a FileLinkRef block whose data is a
// HostFileLink naming the linked file; the linked document is the open document of that file, opened on request.
using System;
using System.Collections.Generic;

internal sealed class HostFileLink
{
	static int s_lastId;

	public string Path = string.Empty;
	public bool Embedded;
	/// <summary>The document whose link table holds the link (zero for a free link).</summary>
	public IntPtr Doc;
	public int Id = ++s_lastId;
	public uint Timestamp;
}

/// <summary>The link's replicant leaf: the link block itself, with its timestamp.</summary>
internal struct FileReplicantLeaf { }

internal partial struct FileLinkTable
{
	/// <summary>A cursor over a document's link table (data: the links and the next place).</summary>
	internal struct Enumerator { }
}

internal static unsafe partial class NativeMethods
{
	internal static FileLinkRef* NewFileLink(string path) { return (FileLinkRef*)Host.Alloc(16, new HostFileLink { Path = path ?? string.Empty }); }

	/// <summary>A new link in a document's link table.</summary>
	internal static FileLinkRef* NewFileLink(CTfw32Doc* doc, string path) { return (FileLinkRef*)Host.Alloc(16, new HostFileLink { Path = path ?? string.Empty, Doc = (IntPtr)doc }); }

	internal static void DeleteFileLink(FileLinkRef* link) { Host.Free(link); }

	/// <summary>The linked file's document: the open one, else the file opened.</summary>
	internal static CTfw32Doc* OpenFileLinkDocument(FileLinkRef* link, bool readOnly, bool visible)
	{
		HostFileLink l = Host.Data<HostFileLink>(link);
		if (l == null || l.Path.Length == 0)
			return null;
		CTfw32Doc* doc = FindDocument(l.Path);
		return doc != null ? doc : OpenDocument(l.Path, readOnly, visible);
	}
}

internal static unsafe partial class Module1
{
	internal static CTfw32Doc* FileLinkGetDoc(FileLinkRef* link) { return NativeMethods.OpenFileLinkDocument(link, true, false); }

	internal static bool FileLinkIsEmbedded(FileLinkRef* link) { return Host.Data<HostFileLink>(link).Embedded; }

	internal static bool FileLinkIsEmpty(FileLinkRef* link) { return Host.Data<HostFileLink>(link).Path.Length == 0; }

	/// <summary>The file keeps its own format: the stand-in converts nothing.</summary>
	internal static bool FileLinkIsFormatOfOriginal(FileLinkRef* link) { return true; }

	internal static FileReplicantLeaf* FileLinkGetReplicantLeaf(FileLinkRef* link) { return (FileReplicantLeaf*)link; }

	internal static void ReplicantLeafIncrementTimestamp(FileReplicantLeaf* leaf) { Host.Data<HostFileLink>(leaf).Timestamp++; }

	internal static int FileLinkGetRef(FileLinkRef* link) { return Host.Data<HostFileLink>(link).Id; }

	internal static void FileLinkEmbed(FileLinkRef* link, bool keepLink) { Host.Data<HostFileLink>(link).Embedded = true; }

	/// <summary>The document whose link table holds the link.</summary>
	internal static CTfw32Doc* omi(FileLinkRef* link) { return (CTfw32Doc*)Host.Data<HostFileLink>(link).Doc; }

	internal static FileLinkTable.Enumerator* NewFileLinkTableEnumerator(CTfw32Doc* doc)
	{
		return (FileLinkTable.Enumerator*)Host.Alloc(24, new Queue<IntPtr>(Host.FileLinks(doc)));
	}

	/// <summary>The next link of the table, or null at the end.</summary>
	internal static FileLinkRef* FileLinkTableEnumeratorNext(FileLinkTable.Enumerator* e)
	{
		Queue<IntPtr> links = Host.Data<Queue<IntPtr>>(e);
		return links.Count > 0 ? (FileLinkRef*)links.Dequeue() : null;
	}

	internal static void DisposeFileLinkTableEnumerator(FileLinkTable.Enumerator* e) { Host.Data<Queue<IntPtr>>(e).Clear(); }
}

internal static unsafe partial class Host
{
	/// <summary>The links in a document's link table.</summary>
	internal static List<IntPtr> FileLinks(CTfw32Doc* doc)
	{
		var links = new List<IntPtr>();
		lock (s_blocks)
			foreach (KeyValuePair<IntPtr, object> block in s_blocks)
			{
				HostFileLink link = block.Value as HostFileLink;
				if (link != null && link.Doc == (IntPtr)doc)
					links.Add(block.Key);
			}
		return links;
	}
}
