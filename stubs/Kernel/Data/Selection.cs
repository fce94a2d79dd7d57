// Stand-in for the host CAD program's native kernel (absent here): a search filter keeps which object types it lets
// through; a selection container keeps its objects in order. The closest-object search applies the filter to the
// page's objects whose points the stand-in keeps (2D nodes) and gives the nearest one within the radius.
using System;
using System.Collections.Generic;
using SelroLia;

/// <summary>A native object search filter.</summary>
internal struct CSearchFilter { }

/// <summary>A native selection container.</summary>
internal struct CSelectionContainer { }

internal static unsafe partial class Host
{
	internal sealed class SearchFilter
	{
		internal bool All;
		internal readonly HashSet<ObjectType> Enabled = new HashSet<ObjectType>();
		internal readonly HashSet<ObjectType> Disabled = new HashSet<ObjectType>();

		internal bool Passes(ObjectType type) { return All ? !Disabled.Contains(type) : Enabled.Contains(type); }
	}

	internal sealed class Selection
	{
		internal IntPtr Owner;
		internal readonly List<IntPtr> Objects = new List<IntPtr>();
		internal int ListingLevel;
		internal int ChangeCount;
	}

	/// <summary>A new selection container of the given owner (a document).</summary>
	internal static CSelectionContainer* NewSelectionContainer(void* owner) { return (CSelectionContainer*)Alloc(8, new Selection { Owner = (IntPtr)owner }); }

	internal static Selection SelectionOf(CSelectionContainer* selection) { return Data<Selection>(selection); }

	/// <summary>The point the stand-in keeps for an object: a 2D node's coordinates; null for any other object.</summary>
	internal static double[] NodePoint(void* obj)
	{
		HostObj o = Obj(obj);
		if (o == null || o.Type != ObjectType.Node)
			return null;
		int varIndex;
		return new[] { ((KNOT*)obj)->GetCoord(0, out varIndex), ((KNOT*)obj)->GetCoord(1, out varIndex) };
	}
}

internal static unsafe partial class Module1
{
	internal const int SearchFilterSize = 64;

	internal static CSearchFilter* CreateSearchFilter(CSearchFilter* source) { return (CSearchFilter*)Host.Alloc(SearchFilterSize, new Host.SearchFilter()); }

	internal static void DeleteSearchFilter(CSearchFilter* filter) { Host.Free(filter); }

	internal static void SearchFilterEnableAll(CSearchFilter* filter, bool enable)
	{
		Host.SearchFilter f = Host.Data<Host.SearchFilter>(filter);
		f.All = enable;
		f.Enabled.Clear();
		f.Disabled.Clear();
	}

	internal static void SearchFilterEnable(CSearchFilter* filter, ObjectType type, bool enable)
	{
		Host.SearchFilter f = Host.Data<Host.SearchFilter>(filter);
		if (enable)
		{
			f.Enabled.Add(type);
			f.Disabled.Remove(type);
		}
		else
		{
			f.Disabled.Add(type);
			f.Enabled.Remove(type);
		}
	}

	internal static CTFObject* GetClosestObject(CTfw32Doc* doc, double x, double y, CTFObject* page, CSearchFilter* filter, double radius)
	{
		Host.SearchFilter f = Host.Data<Host.SearchFilter>(filter);
		CTFObject* closest = null;
		double nearest = double.MaxValue;
		foreach (IntPtr obj in Host.Doc(doc).Objects)
		{
			HostObj o = Host.Obj((void*)obj);
			double[] point = Host.NodePoint((void*)obj);
			if (point != null && (page == null || NativeMethods.GetObjectPage((CTFObject*)obj) == page) && (f == null || f.Passes(o.Type)))
			{
				double distance = hypot(point[0] - x, point[1] - y);
				if (distance <= radius && distance < nearest)
				{
					closest = (CTFObject*)obj;
					nearest = distance;
				}
			}
		}
		return closest;
	}

	internal static int SelectionContainerSize(CSelectionContainer* selection) { return Host.SelectionOf(selection).Objects.Count; }

	internal static CTFObject* SelectionContainerAt(CSelectionContainer* selection, int index) { return (CTFObject*)Host.SelectionOf(selection).Objects[index]; }

	internal static void SelectionContainerClear(CSelectionContainer* selection) { Host.SelectionOf(selection).Objects.Clear(); }

	internal static void SelectionContainerBeginListing(CSelectionContainer* selection) { Host.SelectionOf(selection).ListingLevel++; }

	internal static void SelectionContainerEndListing(CSelectionContainer* selection) { Host.SelectionOf(selection).ListingLevel--; }

	internal static void* SelectionContainerOwner(CSelectionContainer* selection) { return (void*)Host.SelectionOf(selection).Owner; }

	internal static void NotifySelectionChanged(void* owner) { }
}

internal static unsafe partial class Module1
{
	static bool s_multipleSelection;

	internal static void EnableMultipleSelection(bool enable) { s_multipleSelection = enable; }

	internal static bool IsMultipleSelectionEnabled() { return s_multipleSelection; }
}
