// Stand-in for the host CAD program's native kernel (absent here): a graphics context keeps, in order, what is drawn on
// it (lines, arcs, circles, markers) and its colours; it rasterises nothing. The colour table is the host's palette.
using System;
using System.Collections.Generic;
using System.Linq;

internal enum TFMarkerType { }

internal enum TArcStyle { }

/// <summary>A native line type.</summary>
internal struct LINETYPE { }

namespace NativeCpp
{
	/// <summary>The host's list of line types.</summary>
	internal struct NativeLineTypeList { }
}

/// <summary>The host's colour table (256 COLORREF entries).</summary>
internal struct COLORTABLE { }

internal static unsafe partial class Host
{
	/// <summary>What a graphics context keeps: each drawing call as text, in order, and its colours.</summary>
	internal sealed class Canvas
	{
		internal readonly List<string> Drawn = new List<string>();
		internal int Color;
		internal int BkColor = 0xFFFFFF;
		internal int FontStyle;
		internal bool FontClearBackground;
		internal double X, Y;
	}

	/// <summary>A new graphics context, as the host makes one for a view, a print or an export.</summary>
	internal static NativeGraphicsContext* NewGraphicsContext() { return (NativeGraphicsContext*)Alloc(8, new Canvas()); }

	internal static Canvas CanvasOf(NativeGraphicsContext* gc) { return Data<Canvas>(gc); }

	/// <summary>An affine map of the plane as the host keeps it: rotation angle and scale.</summary>
	internal sealed class AffineMapData
	{
		internal double Angle;
		internal double Scale = 1.0;
	}

	internal static TAffineMap* NewAffineMap(double angle, double scale)
	{
		return (TAffineMap*)Alloc(8, new AffineMapData { Angle = angle, Scale = scale });
	}

	internal static readonly IntPtr s_lineTypesBlock = Alloc(8, new List<IntPtr>());

	static IntPtr s_colorTable;

	/// <summary>The host's palette: 16 basic colours, a 6x6x6 colour cube, then 24 greys.</summary>
	internal static uint[] ColorTable
	{
		get
		{
			if (s_colorTable == IntPtr.Zero)
			{
				var table = new uint[256];
				uint[] basic = { 0x000000, 0x000080, 0x008000, 0x008080, 0x800000, 0x800080, 0x808000, 0xC0C0C0,
					0x808080, 0x0000FF, 0x00FF00, 0x00FFFF, 0xFF0000, 0xFF00FF, 0xFFFF00, 0xFFFFFF };
				basic.CopyTo(table, 0);
				int[] level = { 0, 95, 135, 175, 215, 255 };
				for (int i = 0; i < 216; i++)
					table[16 + i] = (uint)(level[i / 36] | level[i / 6 % 6] << 8 | level[i % 6] << 16);
				for (int i = 0; i < 24; i++)
				{
					uint g = (uint)(8 + i * 10);
					table[232 + i] = g | g << 8 | g << 16;
				}
				s_colorTable = Alloc(8, table);
			}
			return Data<uint[]>((void*)s_colorTable);
		}
	}

	/// <summary>The palette index of each standard interface colour (1..45), seeded with the palette entry of its number.</summary>
	internal static readonly uint[] StandardColorIndex = Enumerable.Range(0, 46).Select(i => (uint)i).ToArray();

	internal static int MarkColor;
}

internal static unsafe partial class Module1
{
	static void Draw(NativeGraphicsContext* gc, string what) { Host.CanvasOf(gc).Drawn.Add(what); }

	internal static double hypot(double x, double y) { return Math.Sqrt(x * x + y * y); }

	internal static int GetMarkColor() { return Host.MarkColor; }

	internal static void ContextLine(NativeGraphicsContext* gc, double x1, double y1, double x2, double y2)
	{
		Draw(gc, FormattableString.Invariant($"Line {x1} {y1} {x2} {y2}"));
	}

	internal static void ContextMoveTo(NativeGraphicsContext* gc, double x, double y)
	{
		Host.Canvas canvas = Host.CanvasOf(gc);
		canvas.X = x;
		canvas.Y = y;
	}

	internal static void ContextLineTo(NativeGraphicsContext* gc, double x, double y)
	{
		Host.Canvas canvas = Host.CanvasOf(gc);
		ContextLine(gc, canvas.X, canvas.Y, x, y);
		canvas.X = x;
		canvas.Y = y;
	}

	internal static void ContextCircle(NativeGraphicsContext* gc, double x, double y, double radius, int flags)
	{
		Draw(gc, FormattableString.Invariant($"Circle {x} {y} {radius}"));
	}

	internal static void ContextArc(NativeGraphicsContext* gc, double x1, double y1, double cx, double cy, double x2, double y2, TArcStyle style, int flags)
	{
		Draw(gc, FormattableString.Invariant($"Arc {x1} {y1} {cx} {cy} {x2} {y2} {(int)style}"));
	}

	internal static void ContextArc3Points(NativeGraphicsContext* gc, double x1, double y1, double x2, double y2, double x3, double y3, int flags)
	{
		Draw(gc, FormattableString.Invariant($"Arc3Points {x1} {y1} {x2} {y2} {x3} {y3}"));
	}

	internal static void ContextDrawMarker(NativeGraphicsContext* gc, TFMarkerType type, double x, double y, int color)
	{
		Draw(gc, FormattableString.Invariant($"Marker {(int)type} {x} {y}"));
	}

	internal static int ContextGetFontStyle(NativeGraphicsContext* gc) { return Host.CanvasOf(gc).FontStyle; }

	internal static bool ContextFontClearBackground(NativeGraphicsContext* gc) { return Host.CanvasOf(gc).FontClearBackground; }

	internal static int ContextSetColor(NativeGraphicsContext* gc, int rgb)
	{
		Host.Canvas canvas = Host.CanvasOf(gc);
		int previous = canvas.Color;
		canvas.Color = rgb;
		return previous;
	}

	internal static int ContextSetBkColor(NativeGraphicsContext* gc, int rgb)
	{
		Host.Canvas canvas = Host.CanvasOf(gc);
		int previous = canvas.BkColor;
		canvas.BkColor = rgb;
		return previous;
	}

	/// <summary>The stand-in draws into no window, so there is no device context.</summary>
	internal static IntPtr ContextGetDeviceContext(NativeGraphicsContext* gc) { return IntPtr.Zero; }

	internal static void ContextDelete(NativeGraphicsContext* gc) { Host.Free(gc); }

	internal static NativeCpp.NativeLineTypeList* LineTypes() { return (NativeCpp.NativeLineTypeList*)Host.s_lineTypesBlock; }

	internal static bool LineTypeListIsEmpty(NativeCpp.NativeLineTypeList* list) { return Host.Data<List<IntPtr>>(list).Count == 0; }

	internal static ulong LineTypeListSize(NativeCpp.NativeLineTypeList* list) { return (ulong)Host.Data<List<IntPtr>>(list).Count; }

	internal static LINETYPE* LineTypeListAt(NativeCpp.NativeLineTypeList* list, ulong index) { return (LINETYPE*)Host.Data<List<IntPtr>>(list)[(int)index]; }

	internal static LINETYPE* get_linetype_by_index(int index) { return LineTypeListAt(LineTypes(), (ulong)index); }

	internal static NativeHandleBox8* LineTypeName(LINETYPE* type) { return Host.AtlString(Host.Data<string[]>(type)[0]); }

	internal static NativeHandleBox8* LineTypeTitle(LINETYPE* type) { return Host.AtlString(Host.Data<string[]>(type)[1]); }

	internal static bool LineTypeHidden(LINETYPE* type) { return Host.Data<string[]>(type)[2] == "hidden"; }

	internal static COLORTABLE* GetColorTable() { return null; }

	internal static uint ColorTableEntry(COLORTABLE* table, uint index) { return Host.ColorTable[index]; }

	internal static uint TFGetColorRGB(int index) { return Host.ColorTable[Host.StandardColorIndex[index]]; }

	internal static uint TFGetColorIndex(int index) { return Host.StandardColorIndex[index]; }

	internal static double onv(TAffineMap* map, double angle) { return angle + Host.Data<Host.AffineMapData>(map).Angle; }

	internal static double mhf(TAffineMap* map) { return Host.Data<Host.AffineMapData>(map).Angle; }

	internal static double onu(TAffineMap* map) { return Host.Data<Host.AffineMapData>(map).Scale; }

	internal static void ont(TAffineMap* map, TAffineMap* other)
	{
		Host.AffineMapData a = Host.Data<Host.AffineMapData>(map), b = Host.Data<Host.AffineMapData>(other);
		a.Angle += b.Angle;
		a.Scale *= b.Scale;
	}

	internal static void DeleteAffineMap(TAffineMap* map) { Host.Free(map); }
}
