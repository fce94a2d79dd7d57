using System;
using System.Drawing;

namespace SelroLia.Drawing
{
	/// SelroLia CAD uses standard colors in drawing and in user interface. There is a list of standard
	/// colors that has indexes from 1 to 45. When it is required to draw something in some
	/// standard color an application gets color from this list and uses this color.
	public static class StandardColors
	{
		/// Xor color is used to drawing in transparent mode. Index is 1.
		public static System.Drawing.Color XorMark { get { return get_SystemColor(1); } }
		/// Background. Index is 2.
		public static System.Drawing.Color Background { get { return get_SystemColor(2); } }
		/// Same as background. Index is 3.
		public static System.Drawing.Color SameAsBackground { get { return get_SystemColor(3); } }
		/// Node of a sketch (ElementsEditor). Index is 4.
		public static System.Drawing.Color Node { get { return get_SystemColor(4); } }
		/// Construction line. Index is 5.
		public static System.Drawing.Color Construction { get { return get_SystemColor(5); } }
		/// Grid. Index is 6.
		public static System.Drawing.Color Grid { get { return get_SystemColor(6); } }
		/// Border of a document page. Index is 7.
		public static System.Drawing.Color PageBorder { get { return get_SystemColor(7); } }
		/// Active view. Index is 8.
		public static System.Drawing.Color ActiveView { get { return get_SystemColor(8); } }
		/// Clip plane. Index is 9.
		public static System.Drawing.Color ClipPlane { get { return get_SystemColor(9); } }
		/// Dynamic mark. Index is 10.
		public static System.Drawing.Color DynamicMark { get { return get_SystemColor(10); } }
		/// If no state mask is set, then an object is drawn by this color. Index is 11.
		public static System.Drawing.Color SolidMark1 { get { return get_SystemColor(11); } }
		/// The second type of solid mark. Index is 12.
		public static System.Drawing.Color SolidMark2 { get { return get_SystemColor(12); } }
		/// The third type of solid mark. Index is 13.
		public static System.Drawing.Color SolidMark3 { get { return get_SystemColor(13); } }
		/// Face in a view. Index is 14.
		public static System.Drawing.Color FaceMark1 { get { return get_SystemColor(14); } }
		/// The second type of face mark. Index is 15.
		public static System.Drawing.Color FaceMark2 { get { return get_SystemColor(15); } }
		/// The third type of face mark. Index is 16.
		public static System.Drawing.Color FaceMark3 { get { return get_SystemColor(16); } }
		/// Active face in a view. Index is 17.
		public static System.Drawing.Color ActiveFaceMark { get { return get_SystemColor(17); } }
		/// Face edge in a view. Index is 18.
		public static System.Drawing.Color FaceEdgeMark1 { get { return get_SystemColor(18); } }
		/// The second type of face edge mark. Index is 19.
		public static System.Drawing.Color FaceEdgeMark2 { get { return get_SystemColor(19); } }
		/// The third type of face edge mark. Index is 20.
		public static System.Drawing.Color FaceEdgeMark3 { get { return get_SystemColor(20); } }
		/// Active face edge in a view. Index is 21.
		public static System.Drawing.Color ActiveFaceEdge { get { return get_SystemColor(21); } }
		/// Edge of a sketch in a view (Elements.Editor). Index is 22.
		public static System.Drawing.Color PathMark1 { get { return get_SystemColor(22); } }
		/// The second type of path mark. Index is 23.
		public static System.Drawing.Color PathMark2 { get { return get_SystemColor(23); } }
		/// The third type of path mark. Index is 24.
		public static System.Drawing.Color PathMark3 { get { return get_SystemColor(24); } }
		/// Active edge of a sketch in a view. Index is 25.
		public static System.Drawing.Color ActivePathMark { get { return get_SystemColor(25); } }
		/// Geometrical edge of a solid in view. Index is 26.
		public static System.Drawing.Color EdgeMark { get { return get_SystemColor(26); } }
		/// Active geometrical edge of a solid. Index is 27.
		public static System.Drawing.Color ActiveEdgeMark { get { return get_SystemColor(27); } }
		/// Node of solid edges. Node here is a point at which two or more segments meet at an angle not equal to 180 degrees.
		/// Index is 28.
		public static System.Drawing.Color NodeMark1 { get { return get_SystemColor(28); } }
		/// The second type of node mark. Index is 29.
		public static System.Drawing.Color NodeMark2 { get { return get_SystemColor(29); } }
		/// The third type of node mark. Index is 30.
		public static System.Drawing.Color NodeMark3 { get { return get_SystemColor(30); } }
		/// Active node of solid edges. Index is 31.
		public static System.Drawing.Color ActiveNodeMark { get { return get_SystemColor(31); } }
		/// Workplane. Index is 32.
		public static System.Drawing.Color WorkplaneMark { get { return get_SystemColor(32); } }
		/// Section plane. Index is 33.
		public static System.Drawing.Color SectionMark { get { return get_SystemColor(33); } }
		/// Local coordinate system (LCS). Index is 34.
		public static System.Drawing.Color LCSMark { get { return get_SystemColor(34); } }
		/// Interactive service color type 1. Index is 35.
		public static System.Drawing.Color Service1 { get { return get_SystemColor(35); } }
		/// Interactive service color type 2. Index is 36.
		public static System.Drawing.Color Service2 { get { return get_SystemColor(36); } }
		/// Interactive service color type 3. Index is 37.
		public static System.Drawing.Color Service3 { get { return get_SystemColor(37); } }
		/// Interactive service color type 4. Index is 38.
		public static System.Drawing.Color Service4 { get { return get_SystemColor(38); } }
		/// Active interactive service color. Index is 39.
		public static System.Drawing.Color ActiveService { get { return get_SystemColor(39); } }
		/// Common dragger color.
		public static System.Drawing.Color Dragger { get { return get_SystemColor(40); } }
		/// Active common dragger color.
		public static System.Drawing.Color ActiveDragger { get { return get_SystemColor(41); } }
		/// Color to clear an element drawing.Index is 42.
		public static System.Drawing.Color Decoration1 { get { return get_SystemColor(42); } }
		/// Color to decorate a solid model.Index is 43.
		public static System.Drawing.Color Decoration2 { get { return get_SystemColor(43); } }
		/// The third type of color to decorate a solid model.Index is 44.
		public static System.Drawing.Color Decoration3 { get { return get_SystemColor(44); } }
		/// Color to draw solid edges in shaded view. Index is 45.
		public static System.Drawing.Color EdgesInShading { get { return get_SystemColor(45); } }
		
		/// Xor color is used to drawing in transparent mode. Index is 1.
		public static int XorMarkIndex { get { return get_ColorIndex(1); } }
		/// Background. Index is 2.
		public static int BackgroundIndex { get { return get_ColorIndex(2); } }
		/// Same as background. Index is 3.
		public static int SameAsBackgroundIndex { get { return get_ColorIndex(3); } }
		/// Node of a sketch (ElementsEditor). Index is 4.
		public static int NodeIndex { get { return get_ColorIndex(4); } }
		/// Construction line. Index is 5.
		public static int ConstructionIndex { get { return get_ColorIndex(5); } }
		/// Grid. Index is 6.
		public static int GridIndex { get { return get_ColorIndex(6); } }
		/// Border of a document page. Index is 7.
		public static int PageBorderIndex { get { return get_ColorIndex(7); } }
		/// Active view. Index is 8.
		public static int ActiveViewIndex { get { return get_ColorIndex(8); } }
		/// Clip plane. Index is 9.
		public static int ClipPlaneIndex { get { return get_ColorIndex(9); } }
		/// Dynamic mark. Index is 10.
		public static int DynamicMarkIndex { get { return get_ColorIndex(10); } }
		/// If no state mask is set, then an object is drawn by this color. Index is 11.
		public static int SolidMark1Index { get { return get_ColorIndex(11); } }
		/// The second type of solid mark. Index is 12.
		public static int SolidMark2Index { get { return get_ColorIndex(12); } }
		/// The third type of solid mark. Index is 13.
		public static int SolidMark3Index { get { return get_ColorIndex(13); } }
		/// Face in a view. Index is 14.
		public static int FaceMark1Index { get { return get_ColorIndex(14); } }
		/// The second type of face mark. Index is 15.
		public static int FaceMark2Index { get { return get_ColorIndex(15); } }
		/// The third type of face mark. Index is 16.
		public static int FaceMark3Index { get { return get_ColorIndex(16); } }
		/// Active face in a view. Index is 17.
		public static int ActiveFaceMarkIndex { get { return get_ColorIndex(17); } }
		/// Face edge in a view. Index is 18.
		public static int FaceEdgeMark1Index { get { return get_ColorIndex(18); } }
		/// The second type of face edge mark. Index is 19.
		public static int FaceEdgeMark2Index { get { return get_ColorIndex(19); } }
		/// The third type of face edge mark. Index is 20.
		public static int FaceEdgeMark3Index { get { return get_ColorIndex(20); } }
		/// Active face edge in a view. Index is 21.
		public static int ActiveFaceEdgeIndex { get { return get_ColorIndex(21); } }
		/// Edge of a sketch in a view (Elements.Editor). Index is 22.
		public static int PathMark1Index { get { return get_ColorIndex(22); } }
		/// The second type of path mark. Index is 23.
		public static int PathMark2Index { get { return get_ColorIndex(23); } }
		/// The third type of path mark. Index is 24.
		public static int PathMark3Index { get { return get_ColorIndex(24); } }
		/// Active edge of a sketch in a view. Index is 25.
		public static int ActivePathMarkIndex { get { return get_ColorIndex(25); } }
		/// Geometrical edge of a solid in view. Index is 26.
		public static int EdgeMarkIndex { get { return get_ColorIndex(26); } }
		/// Active geometrical edge of a solid. Index is 27.
		public static int ActiveEdgeMarkIndex { get { return get_ColorIndex(27); } }
		/// Node of solid edges. Node here is a point at which two or more segments meet at an angle not equal to 180 degrees.
		/// Index is 28.
		public static int NodeMark1Index { get { return get_ColorIndex(28); } }
		/// The second type of node mark. Index is 29.
		public static int NodeMark2Index { get { return get_ColorIndex(29); } }
		/// The third type of node mark. Index is 30.
		public static int NodeMark3Index { get { return get_ColorIndex(30); } }
		/// Active node of solid edges. Index is 31.
		public static int ActiveNodeMarkIndex { get { return get_ColorIndex(31); } }
		/// Workplane. Index is 32.
		public static int WorkplaneMarkIndex { get { return get_ColorIndex(32); } }
		/// Section plane. Index is 33.
		public static int SectionMarkIndex { get { return get_ColorIndex(33); } }
		/// Local coordinate system (LCS). Index is 34.
		public static int LCSMarkIndex { get { return get_ColorIndex(34); } }
		/// Interactive service color type 1. Index is 35.
		public static int Service1Index { get { return get_ColorIndex(35); } }
		/// Interactive service color type 2. Index is 36.
		public static int Service2Index { get { return get_ColorIndex(36); } }
		/// Interactive service color type 3. Index is 37.
		public static int Service3Index { get { return get_ColorIndex(37); } }
		/// Interactive service color type 4. Index is 38.
		public static int Service4Index { get { return get_ColorIndex(38); } }
		/// Active interactive service color. Index is 39.
		public static int ActiveServiceIndex { get { return get_ColorIndex(39); } }
		/// Common dragger color.
		public static int DraggerIndex { get { return get_ColorIndex(40); } }
		/// Active common dragger color.
		public static int ActiveDraggerIndex { get { return get_ColorIndex(41); } }
		/// Color to clear an element drawing.Index is 42.
		public static int Decoration1Index { get { return get_ColorIndex(42); } }
		/// Color to decorate a solid model.Index is 43.
		public static int Decoration2Index { get { return get_ColorIndex(43); } }
		/// The third type of color to decorate a solid model.Index is 44.
		public static int Decoration3Index { get { return get_ColorIndex(44); } }
		/// Color to draw solid edges in shaded view. Index is 45.
		public static int EdgesInShadingIndex { get { return get_ColorIndex(45); } }
		
		/// Returns a color by its index. The index can be from 0 to 255 inclusive.
		public static unsafe System.Drawing.Color ColorFromIndex(int index)
		{
			// The table is indexed by the raw value; no range check is done here, so keeping the
			// index within 0..255 is the caller's job.
			uint clrVal = Module1.ColorTableEntry(Module1.GetColorTable(), (uint) index);
			// The entry is a COLORREF-style value with red in the low byte, green in the second
			// and blue in the third. For example 0x00336699 gives R=0x99, G=0x66, B=0x33. The
			// alpha comes out as 255.
			return System.Drawing.Color.FromArgb((byte) clrVal, (byte) (clrVal >> 8), (byte) (clrVal >> 16));			
		}

		/// Returns an index value that encodes the given RGB color.
		public static int IndexFromColor(System.Drawing.Color color)
		{
			// The byte order matches the color table entries, and the whole value is then shifted
			// left by 8. For example, R=1, G=2, B=3 packs to 0x030201 and returns 0x03020100. A
			// blue value of 128 or more sets the sign bit, so the result is negative.
			return ((color.B << 16 | color.G << 8 | color.R) << 8);
		}

		/// <summary>
		/// This is a linear scan that uses squared Euclidean distance in RGB space. An exact match
		/// returns at once. Otherwise the first entry with the smallest distance wins, so ties go
		/// to the lower index.
		/// </summary>
		private static unsafe int FindClosestIndex(int r, int g, int b)
		{
			var colorTable = Module1.GetColorTable();
			uint colorRef = 0;
			int rr = 0;
			int gg = 0;
			int bb = 0;
			int closestIndex = 0;
			// This starting value is larger than any possible distance (3 * 255 * 255 = 195075),
			// so the first entry checked always replaces it.
			int closestDiff = 1000000000;
			
			// The loop stops before index 255, so entry 255 is never returned even though
			// ColorFromIndex accepts it.
			for (int i = 0; i < 255; ++i)
			{
				colorRef = Module1.ColorTableEntry(colorTable, (uint) i);
				// The channel differences stay in int, so each square fits well within range and
				// the sum cannot overflow.
				rr = (byte) (colorRef) - r;
				gg = (byte) (colorRef >> 8) - g;
				bb = (byte) (colorRef >> 16) - b;

				if ((gg == 0) && (bb == 0) && (rr == 0))
					return i;

				int colorDiff = rr * rr + gg * gg + bb * bb;

				if (colorDiff < closestDiff)
				{
					closestDiff = colorDiff;
					closestIndex = i;
				}
			}

			return closestIndex;
		}

		/// Returns the index of the color which is the closest to the given color in the color table.
		public static int FindClosestIndex(uint colorref)
		{
			// The bytes are taken low to high as R, G, B, the same layout as the color table.
			// Anything above the low 24 bits is ignored.
			return FindClosestIndex((int) (byte) colorref, (int) (byte) (colorref >> 8), (int) (byte) (colorref >> 16));
		}
		
		/// Returns the index of the color which is the closest to the given color in the color table.
		public static int FindClosestIndex(System.Drawing.Color color)
		{
			return FindClosestIndex(color.R, color.G, color.B);
		}
		
		/// <summary>
		/// This reads the live value of one of the standard interface colors, numbered 1..45. Each
		/// property getter asks again, so a change to the settings shows up on the next read.
		/// </summary>
		private static System.Drawing.Color get_SystemColor(int index)
		{
			uint clrVal = Module1.TFGetColorRGB(index);
			return System.Drawing.Color.FromArgb((byte) clrVal, (byte) (clrVal >> 8), (byte) (clrVal >> 16));
		}

		/// <summary>
		/// This returns the palette index that the standard color maps to, not the standard color's
		/// own number.
		/// </summary>
		private static int get_ColorIndex(int index)
		{
			return (int) Module1.TFGetColorIndex(index);
		}
	}
}
