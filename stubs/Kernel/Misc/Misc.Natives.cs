// Stand-in for the host CAD program's native kernel (absent here): welds, a variable's tolerance, colour lookup,
// the property list the host hands a plugin object, the assembly context of a document and the fragments inside a
// fragment's part. Each call keeps or hands back what sits in the object's values; a weld's length is the kernel's
// to compute, so it is the value kept (0 until the kernel sets one).
using System;

/// <summary>A native weld.</summary>
internal struct TFWeld { }

/// <summary>A native weld type (the group of welds of one kind).</summary>
internal struct TFWeldGroup { }

/// <summary>The kind of a value in a property list.</summary>
internal enum TPropertyType { INT, REAL, TEXT }

/// <summary>Why the host asks a plugin object for its property list.</summary>
internal enum TPropertyReason { MEASURE = 1, PROPERTIES, PRINT_PROPERTIES }

/// <summary>The list the host hands a plugin object to fill; Reason tells what the host asks for.</summary>
internal partial struct PropertyList
{
	internal int Reason;

	internal int GetReason() { return Reason; }
}

internal static unsafe partial class Module1
{
	/// <summary>The weld's type, or null when it has none.</summary>
	internal static TFWeldGroup* otk(TFWeld* weld) { return (TFWeldGroup*)Host.Obj(weld).Get("WeldType", IntPtr.Zero); }

	/// <summary>The weld's length.</summary>
	internal static double otj(TFWeld* weld) { return Host.Obj(weld).Get("Length", 0.0); }

	/// <summary>The variable has a tolerance turned on.</summary>
	internal static bool prz(tfmdl.FORMULA* variable) { return Host.Obj(variable).Get("ToleranceOn", false); }

	/// <summary>Turns the variable's tolerance on or off; gives the variable back.</summary>
	internal static tfmdl.FORMULA* prx(tfmdl.FORMULA* variable, bool on)
	{
		Host.Obj(variable).Values["ToleranceOn"] = on;
		return variable;
	}

	/// <summary>Recalculates the variable after a change: the kernel's solver, not rebuilt.</summary>
	internal static void prw(tfmdl.FORMULA* variable) { }

	/// <summary>The colour table index of the RGB value: the exact entry, else the nearest one.</summary>
	internal static uint psa(COLORTABLE* table, uint rgb)
	{
		uint[] entries = Host.ColorTable;
		uint best = 0;
		int bestDiff = int.MaxValue;
		for (uint i = 0; i < entries.Length; i++)
		{
			int r = (int)(entries[i] & 0xFF) - (int)(rgb & 0xFF);
			int g = (int)(entries[i] >> 8 & 0xFF) - (int)(rgb >> 8 & 0xFF);
			int b = (int)(entries[i] >> 16 & 0xFF) - (int)(rgb >> 16 & 0xFF);
			int diff = r * r + g * g + b * b;
			if (diff < bestDiff)
			{
				bestDiff = diff;
				best = i;
			}
		}
		return best;
	}

	/// <summary>A map that moves by (dx, dy) and turns by angle; the stand-in keeps its angle and scale.</summary>
	internal static TAffineMap* NewAffineMap(double dx, double dy, double angle) { return Host.NewAffineMap(angle, 1); }
}

internal static unsafe partial class NativeMethods
{
	/// <summary>The assembly document the document is edited in, or null outside an assembly context.</summary>
	internal static CTfw32Doc* GetContextAssemblyDocument(CTfw32Doc* doc) { return ContextDocument(doc, "ContextAssembly"); }

	/// <summary>The model document of the fragment edited in the assembly context, or null.</summary>
	internal static CTfw32Doc* GetContextFragmentDocument(CTfw32Doc* doc) { return ContextDocument(doc, "ContextFragment"); }

	static CTfw32Doc* ContextDocument(CTfw32Doc* doc, string key)
	{
		object value;
		return Host.Doc(doc).Values.TryGetValue(key, out value) ? (CTfw32Doc*)(IntPtr)value : null;
	}

	/// <summary>The fragment of the given id in the part document of the fragment, or null.</summary>
	internal static FRAGMENT* GetPartFragment(FRAGMENT* fragment, ulong id)
	{
		CTfw32Doc* part = OpenFileLinkDocument(fragment->GetFileLink(), true, false);
		return part != null ? (FRAGMENT*)Host.FindObject(part, (uint)id) : null;
	}
}
