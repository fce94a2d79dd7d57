using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using SelroLia.Model;

namespace SelroLia.Drawing
{
	/// The class of a graphic device.
	public sealed partial class Graphics : IDisposable
	{
		#region Private variables
		private bool printerDeviceRequest;
		private bool exportDeviceRequest;
		private bool markDeviceRequest;
		private unsafe NativeGraphicsContext* rep;
		private InternalGraphicsDeviceType repInternalGraphicsDeviceType;
		private bool fAutoDelete;
		private bool _createSymbol;		
		#endregion
		#region Constructor
		/// <summary>
		/// The native context is borrowed rather than owned, so fAutoDelete stays false.
		/// Registering it with the manager lets the wrapper be found again from the native side.
		/// </summary>
		internal unsafe Graphics(IntPtr Handle)
		{
			rep = (NativeGraphicsContext*) Handle;
			fAutoDelete = false;
			_createSymbol = false;
			Container.Manager.AddGraphics(rep, this);
		}
		#endregion
		#region Public properties
		/// Internal handle for interoperation with C++.
		internal unsafe IntPtr Handle { get { IntPtr val = (IntPtr) rep; GC.KeepAlive(this); return val; } }
		#endregion
		#region Internal methods
		/// <summary>
		/// Clearing the pointer makes every later drawing call throw ObjectDisposedException
		/// through GetGC instead of touching a context that no longer exists.
		/// </summary>
		internal unsafe void Detach() { rep = (NativeGraphicsContext*) 0; }
		#endregion
		#region Private methods
		private void Dispose_internal()
		{
		}
		#endregion
		#region Public properties

		/// This indicates whether we have to create a symbol in features which use this
		/// device. This setting is used in API only.
		public bool NeedCreateSymbol { [return: MarshalAs(UnmanagedType.U1)] get { return _createSymbol; } [param: MarshalAs(UnmanagedType.U1)] set { _createSymbol = value; } }

		/// This indicates whether this is a mark device.
		public bool IsMarkDevice { [return: MarshalAs(UnmanagedType.U1)] get { markDeviceRequest = true; switch (repInternalGraphicsDeviceType) { case InternalGraphicsDeviceType.Mark: return true; case InternalGraphicsDeviceType.Export: case InternalGraphicsDeviceType.Print: default: return false; } } }
    
		internal void InternalSetGraphicsDeviceType(InternalGraphicsDeviceType type)
		{    
			repInternalGraphicsDeviceType = type;
		}
		/// This indicates that the printer device is requested.
		internal bool IsPrinterDeviceRequested { [return: MarshalAs(UnmanagedType.U1)] get { return printerDeviceRequest; } [param: MarshalAs(UnmanagedType.U1)] set { printerDeviceRequest = value; } }

		/// This indicates that the export device is requested.
		internal bool IsExportDeviceRequested { [return: MarshalAs(UnmanagedType.U1)] get { return exportDeviceRequest; } [param: MarshalAs(UnmanagedType.U1)] set { exportDeviceRequest = value; } }

		/// This indicates that the mark device is requested.
		internal bool IsMarkDeviceRequested { [return: MarshalAs(UnmanagedType.U1)] get { return markDeviceRequest; } [param: MarshalAs(UnmanagedType.U1)] set { markDeviceRequest = value; } }
		
		/// Returns a handle for a shared device context that has been initialized for a
		/// specified window.
		public IntPtr DeviceContext { get { return GetDeviceContext(); } }		
		#endregion
		#region Public methods
		///Returns on success the previous color. The color <c>(r, g, b)</c> defines a pen to
		///be used for any subsequent drawing functions, for text drawing, and for filling solid
		///figures. The pixels will be drawn in the given color even when the graphic output
		///device is switched from opaque to transparent mode. In IGES-files, element refers
		///to colors that have been defined in the setup of IGES-files.
		/// \param r
		/// red part of the color.
		/// \param g
		/// green part of the color.
		/// \param b
		/// blue part of the color.
		public int SetRGBColor(int r, int g, int b) { return SetRGBColor((g & 0x00ff) << 8 | (b & 0x00ff) << 16 | r & 0x00ff); }

		///Returns on success the previous background color. Sets the color of the background
		///to the given RGB value. Defines a color. For line drawing, filling solid figures, and so
		///on. White.
		/// \param r
		/// red part of the color.
		/// \param g
		/// green part of the color.
		/// \param b
		/// blue part of the color.
		public int SetRGBBkColor(int r, int g, int b) { return SetRGBBkColor((g & 0x00ff) << 8 | (b & 0x00ff) << 16 | r & 0x00ff); }

		///The flag of mark color under "mouse".
		public static int MarkColor { get { return Module1.GetMarkColor(); } }

		///Draws a straight line.
		/// \param start
		/// start point of the line;
		/// \param end
		/// end point of the line.
		public unsafe void Line(Point start, Point end) { NativeGraphicsContext* ptr = GetGC(); Module1.ContextLine(ptr, start.X, start.Y, end.X, end.Y); GC.KeepAlive(this); }

		///Points to a staring point in the given graphic output device relative to workplane.
		/// \param point
		/// point to move to.
		public unsafe void MoveTo(Point point) { NativeGraphicsContext* ptr = GetGC(); Module1.ContextMoveTo(ptr, point.X, point.Y); GC.KeepAlive(this); }

		///This function draws a line from the previous position which is defined by the function
		///<see cref="SelroLia.Drawing.Graphics.MoveTo(Point)"/> to a the given point.
		/// \param point
		/// point to draw the line to.
		public unsafe void LineTo(Point point) { NativeGraphicsContext* ptr = GetGC(); Module1.ContextLineTo(ptr, point.X, point.Y); GC.KeepAlive(this); }

		///This function draws circles and ellipses (if <c>x</c> radius is not equal to
		///<c>y</c> radius).
		/// \param center
		/// center of a circle;
		/// \param point
		/// point that defines the radius of a circle.
		public unsafe void Circle(Point center, Point point) { NativeGraphicsContext* ptr = GetGC(); var a = Module1.hypot(point.X - center.X, point.Y - center.Y); Module1.ContextCircle(ptr, center.X, center.Y, a, 0); GC.KeepAlive(this); }

		///To draw circles and ellipses.
		/// \param center
		/// center point for a circle;
		/// \param radius
		/// radius of a circle.
		public unsafe void Circle(Point center, double radius) { NativeGraphicsContext* ptr = GetGC(); Module1.ContextCircle(ptr, center.X, center.Y, radius, 0); GC.KeepAlive(this); }

		///Returns the current writing mode.
		public unsafe FontStyle GetFontStyle() { int val = Module1.ContextGetFontStyle(GetGC()); GC.KeepAlive(this); return (FontStyle) val; }

		///Returns the state (on/off) of the writing mode that erases the background during a
		///text drawing.
		public unsafe bool FontClearBackground { [return: MarshalAs(UnmanagedType.U1)] get { bool val = Module1.ContextFontClearBackground(GetGC()); GC.KeepAlive(this); return val; } }

		/// Draws a marker at the specified position.
		/// \param type
		/// marker type;
		/// \param point
		/// marker position.
		public unsafe void DrawMarker(MarkerType type, Point point) { NativeGraphicsContext* ptr = GetGC(); Module1.ContextDrawMarker(ptr, (TFMarkerType) type, point.X, point.Y, -1); GC.KeepAlive(this); }
		
		///Draws a circular arc with center at <c>center</c> point, and start and end points at
		///<c>point1</c> and <c>point2</c> respectively.
		/// \param center
		/// arc center;
		/// \param point1
		/// start point;
		/// \param point2
		/// end point;
		/// \param direction
		/// true for direct direction, false for reverse direction.
		public unsafe void Arc(Point center, Point point1, Point point2, [MarshalAs(UnmanagedType.U1)] bool direction) { NativeGraphicsContext* ptr = GetGC(); int val; if(!direction) { val = 1; } else { val = 0; } Module1.ContextArc(ptr, point1.X, point1.Y, center.X, center.Y, point2.X, point2.Y, (TArcStyle) val, 0); GC.KeepAlive(this); }

		///Draws a circular arc with center at <c>center</c> point, and start and end points at
		///<c>point1</c> and <c>point2</c> respectively. Direct direction is used for
		///arc drawing.
		/// \param center
		/// arc center;
		/// \param point1
		/// start point;
		/// \param point2
		/// end point.
		public unsafe void Arc(Point center, Point point1, Point point2) { NativeGraphicsContext* ptr = GetGC(); Module1.ContextArc(ptr, point1.X, point1.Y, center.X, center.Y, point2.X, point2.Y, (TArcStyle) 0, 0); GC.KeepAlive(this); }

		///Starts at the current position, and moves through a given point. Full circular arc is
		///drawn (360º).
		/// \param point1
		/// middle point of the arc;
		/// \param point2
		/// end point of the arc;
		/// \param point3
		/// start point of the arc.
		public unsafe void Arc3Points(Point point1, Point point2, Point point3) { NativeGraphicsContext* ptr = GetGC(); Module1.ContextArc3Points(ptr, point1.X, point1.Y, point2.X, point2.Y, point3.X, point3.Y, 0); GC.KeepAlive(this); }
		
		/// Gets all line pattern names.
		///<returns>An array with line pattern names.</returns>
		public static unsafe string[] GetLinePatternNames()
		{
			int i;
			ulong index;
			int num;
			string[] dest;
			NativeCpp.NativeLineTypeList* container = Module1.LineTypes();
			// An empty list gives null, not an empty array, so callers must check for null.
			if (Module1.LineTypeListIsEmpty(container)) { return null; }
			num = (int) Module1.LineTypeListSize(container);
			dest = new string[num];
			i = 0;
			if (0 < num)
			{
				index = 0;
				do
				{
					// Names are read by position in the native list; the loop runs only when the
					// size is positive.
					dest[i] = Module1.ReadAtlString(Module1.LineTypeName(Module1.LineTypeListAt(container, index)));
					i = i+1;
					index = index+1;
				} while (i < num);
			}
			return dest;
		}

		/// Get line patterns.
		/// <returns>A list of line patterns.</returns>
		public static unsafe List<LinePatternType> GetLinePatterns()
		{
			int i;
			int count;
			List<LinePatternType> list;
			NativeCpp.NativeLineTypeList* container = Module1.LineTypes();
			// As with the names, an empty native list returns null rather than an empty list.
			if (Module1.LineTypeListIsEmpty(container)) { return null; }
			count = (int) Module1.LineTypeListSize(container);
			list = new List<LinePatternType>(count);
			i = 0;
			if (0 < count)
			{
				do
				{
					// Entries are fetched through a separate by-index lookup, not through the
					// container. The list size and that lookup are assumed to cover the same
					// range.
					LINETYPE* ptr = Module1.get_linetype_by_index(i);
					list.Add(new LinePatternType(ptr));
					i = i+1;
				} while (i < count);
			}
			return list;
		}
		#endregion
		#region Protected methods
		/// <summary>
		/// This is the single guard used by all drawing calls. It throws once the context has been
		/// detached or was never set.
		/// </summary>
		internal unsafe NativeGraphicsContext* GetGC()
		{
			NativeGraphicsContext* ptr = rep;
			if(ptr != null)
			{
				return ptr;
			}
			throw new ObjectDisposedException("SelroLia::Drawing::Graphics was disposed.");
		}
		#endregion

		[HandleProcessCorruptedStateExceptions]
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Explicit disposal and finalization take different cleanup paths. The finalizer
				// branch currently does nothing in this part of the class.
				Destroy_internal();
			}
			else
			{
				Dispose_internal();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			// Keeps the wrapper reachable until the native cleanup above has finished.
			GC.KeepAlive(this);
		}		
	}
}
