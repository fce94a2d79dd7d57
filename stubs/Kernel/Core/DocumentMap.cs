// Stand-in for the host CAD program's native kernel: the native map from a document to its one managed wrapper.
using System;
using System.Collections.Generic;
using SelroLia.Model;

namespace NativeCpp
{
	internal unsafe struct DocumentMap
	{
		internal static DocumentMap* Create()
		{
			return (DocumentMap*)Host.Alloc(8, new Dictionary<IntPtr, Document>());
		}

		static Dictionary<IntPtr, Document> Map(DocumentMap* map) { return Host.Data<Dictionary<IntPtr, Document>>(map); }

		internal static Document Find(DocumentMap* map, CTfw32Doc* doc)
		{
			Document result;
			return Map(map).TryGetValue((IntPtr)doc, out result) ? result : null;
		}

		internal static void Add(DocumentMap* map, CTfw32Doc* doc, Document document) { Map(map)[(IntPtr)doc] = document; }

		internal static void Remove(DocumentMap* map, CTfw32Doc* doc) { Map(map).Remove((IntPtr)doc); }

		/// <summary>The wrappers the map holds, as a list of their own.</summary>
		internal static List<Document> Documents(DocumentMap* map) { return new List<Document>(Map(map).Values); }
	}
}
