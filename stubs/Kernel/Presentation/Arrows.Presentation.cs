// Stand-in for the host CAD program's native kernel: the arrows at the knots of leader notes and form-limits symbols.
// An arrow is a block kept on its object under "arrow" (knot 0, the one a note's leader reads) or "arrow<index>",
// made on first use; its texts are native string blocks under the names the note's arrow texts use, and its sign,
// arrowhead type and sizes (with their variable indexes) are kept on it. Drawing the arrow is the kernel's work.
using System;
using SelroLia;

/// <summary>Kind of the sign drawn at an arrow (numbers as the API passes them).</summary>
internal enum TFArrowSignType { }

internal static unsafe partial class Module1
{
	internal static TFArrow* GetKnotArrow(CTFObject* parent, int index)
	{
		if (!Host.IsBlock(parent))
			return null;
		string name = index == 0 ? "arrow" : "arrow" + index;
		IntPtr arrow = Host.Field<IntPtr>(parent, name);
		if (arrow == IntPtr.Zero)
			Host.SetField(parent, name, arrow = Host.Alloc(8, null));
		return (TFArrow*)arrow;
	}
}

/// <summary>A text of an arrow: a native string block.</summary>
internal unsafe struct TFArrowText
{
	internal IntPtr Block;

	internal void* GetBuffer() { return (void*)Block; }
}

internal unsafe partial struct NativeCharBuffer
{
	/// <summary>The null-terminated characters of the string block.</summary>
	internal char* get_ptr() { fixed (NativeCharBuffer* self = &this) return (char*)self; }
}

internal unsafe partial struct TFArrow
{
	TFArrow* Self { get { fixed (TFArrow* self = &this) return self; } }

	TFArrowText Text(string name)
	{
		IntPtr block = Host.Field<IntPtr>(Self, name);
		if (block == IntPtr.Zero)
			Host.SetField(Self, name, block = (IntPtr)Host.AtlString(string.Empty));
		return new TFArrowText { Block = block };
	}

	void SetText(string name, string text)
	{
		Host.Free((void*)Host.Field<IntPtr>(Self, name));
		Host.SetField(Self, name, (IntPtr)Host.AtlString(text));
	}

	internal TFArrowText get_text_sign_above() { return Text("textOnArrow"); }
	internal TFArrowText get_text_sign_under() { return Text("textUnderArrow"); }
	internal void set_text_sign_above(string text) { SetText("textOnArrow", text); }
	internal void set_text_sign_under(string text) { SetText("textUnderArrow", text); }

	/// <summary>Radius of the arrow's rounding (0: the arrow uses the size parameter).</summary>
	internal double GetSmoothingRad() { return Host.Field<double>(Self, "smoothingRad"); }

	internal TFArrowSignType get_sign_type() { return Host.Field<TFArrowSignType>(Self, "signType"); }
	internal void SetSignType(TFArrowSignType type) { Host.SetField(Self, "signType", type); }

	internal int GetArrowheadType() { return Host.Field<int>(Self, "arrowheadType"); }
	internal void SetArrowheadType(int type) { Host.SetField(Self, "arrowheadType", type); }

	internal double GetArrowheadSize(out int varIndex) { varIndex = Host.Field<int>(Self, "arrowheadSizeVar", -1); return Host.Field<double>(Self, "arrowheadSize"); }
	internal double GetArrowheadHeight(out int varIndex) { varIndex = Host.Field<int>(Self, "arrowheadHeightVar", -1); return Host.Field<double>(Self, "arrowheadHeight"); }

	internal void SetArrowheadSize(double value, int varIndex) { Host.SetField(Self, "arrowheadSize", value); Host.SetField(Self, "arrowheadSizeVar", varIndex); }
	internal void SetArrowheadHeight(double value, int varIndex) { Host.SetField(Self, "arrowheadHeight", value); Host.SetField(Self, "arrowheadHeightVar", varIndex); }
}
