// Stand-in for the host CAD program's native kernel: 2D fragments. A fragment is an object block of type Fragment
// keeping a file link to its part; its state flags, start/end node numbers and the values given to its variables sit
// in the side table. Its variables are the external variables of the part's document (opened through the link).
// Placing, exploding and regenerating a fragment is the kernel's work: explode only reports whether there is
// something to move.
using System;
using System.Collections.Generic;
using SelroLia;

internal unsafe partial struct FRAGMENT
{
	internal enum States
	{
		FRAGMENT_DONT_DRAW = 1,
		FRAGMENT_3D_MODEL_REGENERATE_ANYWHAY = 2
	}

	/// <summary>A new fragment of the link's document, bound to a copy of the link; null when the part cannot be opened.</summary>
	internal static FRAGMENT* CreateInstance(FileLinkRef* link)
	{
		CTfw32Doc* doc = Module1.omi(link);
		if (doc == null || NativeMethods.OpenFileLinkDocument(link, true, false) == null)
			return null;
		CTFObject* frag = Host.NewObject(doc, ObjectType.Fragment, 0);
		FileLinkRef* own = NativeMethods.NewFileLink(null);
		Module1.omh(own, link);
		Host.Data<HostFileLink>(own).Doc = (IntPtr)doc;
		Host.SetField(frag, "link", (IntPtr)own);
		return (FRAGMENT*)frag;
	}

	FRAGMENT* Self { get { fixed (FRAGMENT* self = &this) return self; } }

	internal bool GetStateFlag(States flag) { return (Host.Field<int>(Self, "state") & (int)flag) != 0; }

	internal void SetStateFlag(States flag, bool set)
	{
		int state = Host.Field<int>(Self, "state");
		Host.SetField(Self, "state", set ? state | (int)flag : state & ~(int)flag);
	}

	internal int GetStartNodeNumber() { return Host.Field<int>(Self, "startNode", -1); }
	internal int GetEndNodeNumber() { return Host.Field<int>(Self, "endNode", -1); }

	/// <summary>The node of the fragment's document at the number.</summary>
	internal KNOT* GetNode(int number) { return Module1.ons((TFDocument*)Host.DocOf(Self), number); }

	/// <summary>The fragment's placement (rotation and scale) copied into the map; a fragment never moved keeps the identity.</summary>
	internal void Transformation(TAffineMap* map, bool full)
	{
		Host.AffineMapData kept = Host.Data<Host.AffineMapData>(Host.Field<IntPtr>(Self, "transform"));
		if (kept != null)
		{
			Host.AffineMapData data = Host.Data<Host.AffineMapData>(map);
			data.Angle = kept.Angle;
			data.Scale = kept.Scale;
		}
	}

	/// <summary>Exploding moves the part's constructions into the document: the kernel's work; false when there are none.</summary>
	internal bool ExplodeNoAssociations(bool constructions, bool silent, bool uniteInGroup) { return PartHasConstructions(); }

	internal bool Explode(bool silent, bool uniteInGroup) { return PartHasConstructions(); }

	bool PartHasConstructions()
	{
		CTfw32Doc* part = NativeMethods.OpenFileLinkDocument(GetFileLink(), true, false);
		return part != null && Host.Objects(part, ObjectType.Construction).Count > 0;
	}

	/// <summary>The document being edited in context for the fragment, or null.</summary>
	internal CTfw32Doc* GetEditContextDocument() { return (CTfw32Doc*)Host.Field<IntPtr>(Self, "editContext"); }

	internal FileLinkRef* GetFileLink() { return (FileLinkRef*)Host.Field<IntPtr>(Self, "link"); }
}

/// <summary>The native owner of a fragment's variables.</summary>
internal unsafe partial struct IParameterOwner
{
	internal struct VariableInfo { }

	/// <summary>The object the given values sit on: the 2D fragment the owner block was made for, or the owner itself (a 3D fragment).</summary>
	CTFObject* Holder
	{
		get
		{
			fixed (IParameterOwner* self = &this)
			{
				SelroLia.Model.Model2D.Fragment fragment = Host.Data<SelroLia.Model.Model2D.Fragment>(self);
				return fragment != null ? (CTFObject*)(void*)fragment.HandleForGet : (CTFObject*)self;
			}
		}
	}

	/// <summary>The part's own value of the variable (text or real), or null when the part has no such variable.</summary>
	object DefaultValue(string name)
	{
		fixed (IParameterOwner* self = &this)
		{
			if (Host.Data<SelroLia.Model.Model2D.Fragment>(self) == null)
			{
				foreach (KeyValuePair<string, double> v in NativeMethods.Fragment3DGetVariables(Holder))
					if (v.Key == name)
						return v.Value;
				return null;
			}
			CTfw32Doc* part = NativeMethods.OpenFileLinkDocument(((FRAGMENT*)Holder)->GetFileLink(), true, false);
			CTFObject* variable = part != null ? Host.FindObject(part, ObjectType.Variable, name) : null;
			if (variable == null)
				return null;
			HostObj o = Host.Obj(variable);
			return o.Get("IsText", false) ? (object)o.Get("Text", string.Empty) : o.Get("Value", 0.0);
		}
	}

	internal bool IsTextVariable(string name) { return DefaultValue(name) is string; }

	/// <summary>A value is given to the variable on the fragment.</summary>
	internal bool IsVariableSet(string name) { return Host.Obj(Holder).Values.ContainsKey("var." + name); }

	/// <summary>Clearing drops the given value; setting an unset variable gives it the part's own value.</summary>
	internal void SetVariableSet(string name, bool set)
	{
		Dictionary<string, object> values = Host.Obj(Holder).Values;
		if (!set)
			values.Remove("var." + name);
		else if (!values.ContainsKey("var." + name))
			values["var." + name] = DefaultValue(name);
	}
}

internal unsafe partial struct FragmentParameterOwner { }

/// <summary>One variable as an owner lists it.</summary>
internal sealed class HostOwnedVariable
{
	public string Name;
	public bool IsText;
	public string Text;
	public double Value;
	public bool External;
}

internal static unsafe class CPP
{
	/// <summary>A native object of type T made for the argument: a block keeping the argument.</summary>
	internal static IntPtr AllocateAndConstruct<T, A>(A arg) where T : unmanaged { return Host.Alloc(sizeof(T) + 8, arg); }
}

internal static unsafe partial class Module1
{
	internal static TAffineMap* NewIdentityMap() { return Host.NewAffineMap(0, 1); }

	/// <summary>
	/// The variables of a fragment's part (the part's external variables), with the values given on the fragment;
	/// internal (not external) ones and fixing ones (flagged "Fixing") left out on request.
	/// </summary>
	internal static List<HostOwnedVariable> ParameterOwnerVariables(IParameterOwner* owner, bool excludeInternal, bool excludeFixing)
	{
		List<HostOwnedVariable> result = new List<HostOwnedVariable>();
		SelroLia.Model.Model2D.Fragment fragment = Host.Data<SelroLia.Model.Model2D.Fragment>(owner);
		FRAGMENT* frag = (FRAGMENT*)(void*)fragment.HandleForGet;
		CTfw32Doc* part = NativeMethods.OpenFileLinkDocument(frag->GetFileLink(), true, false);
		if (part == null)
			return result;
		foreach (IntPtr v in Host.Objects(part, ObjectType.Variable))
		{
			HostObj o = Host.Obj((void*)v);
			bool external = o.Get("External", false);
			if (excludeInternal && !external || excludeFixing && o.Get("Fixing", false))
				continue;
			object given;
			Host.Obj(frag).Values.TryGetValue("var." + o.Name, out given);
			result.Add(new HostOwnedVariable
			{
				Name = o.Name,
				IsText = o.Get("IsText", false),
				Text = given as string ?? o.Get("Text", string.Empty),
				Value = given is double ? (double)given : o.Get("Value", 0.0),
				External = external
			});
		}
		return result;
	}
}

internal static unsafe partial class NativeMethods
{
	/// <summary>The ids of the fragments a fragment node or outline is taken through, outermost first.</summary>
	internal static uint[] GetFragmentPath(CTFObject* obj) { return Host.Field<uint[]>(obj, "fragmentPath") ?? new uint[0]; }

	/// <summary>The id of the object the node or outline is taken from, in the innermost fragment's document.</summary>
	internal static uint GetFragmentSourceId(CTFObject* obj) { return Host.Field<uint>(obj, "sourceId"); }
}
