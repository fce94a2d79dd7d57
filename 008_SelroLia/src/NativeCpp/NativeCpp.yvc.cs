/*
 * Pairs a 16-byte opaque native block, whose copy and destroy steps are handed to Module1, with
 * four measurement data classes. Each data class passes its id, name and page to Data and keeps
 * its geometry in private fields behind get/set properties that do no checks. Each one reports its
 * kind through an override of Data's GetType that returns a member of the Type enumeration:
 * Type2DBegin for the label, and Rectangle, Circle and Marker for the others.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeCpp {
	[NativeCppClass]
	[StructLayout (LayoutKind.Sequential, Size=16)]
	struct NativeBlock16
	{
		long _Pad;

		[SpecialName]
		public static unsafe void CopyFrom (NativeBlock16* this_, NativeBlock16* other)
		{
			// A null destination returns without calling Module1; the source pointer is passed on
			// unchecked.
			if (this_ == null) return;
			Module1.CopyNativeBlock16 (this_, other);
		}

		[SpecialName]
		public static unsafe void Destruct (NativeBlock16* this_)
		{
			Module1.DestroyNativeBlock16 (this_);
		}
	}
}

namespace SelroLia.Model.Measure
{
	internal class Data2DLabel: Data
	{
		internal Data2DLabel(UInt64 id, string name, Page page) : base(id, name, page)
		{
		}

		string m_Text;
		SelroLia.Drawing.Point m_Origin;
		SelroLia.Drawing.Point m_Delta;

		internal override Type GetType ()
		{
			return Type.Type2DBegin;
		}

		public String Text
		{
			get { return m_Text; }
			set { m_Text = value; }
		}
		public SelroLia.Drawing.Point Origin
		{
			get { return m_Origin; }
			set { m_Origin = value; }
		}
		public SelroLia.Drawing.Point Delta
		{
			get { return m_Delta; }
			set { m_Delta = value; }
		}
	}
}

namespace SelroLia.Model.Measure
{
	internal class Data2DRectangle : Data
	{
		internal Data2DRectangle(UInt64 id, string name, Page page) : base(id, name, page)
		{
		}

		SelroLia.Drawing.Rectangle m_Rect;

		internal override Type GetType ()
		{
			return Type.Rectangle;
		}
		
		public SelroLia.Drawing.Rectangle Rect
		{
			get { return m_Rect; }
			set { m_Rect = value; }
		}
	}
}

namespace SelroLia.Model.Measure
{
	internal class Data2DCircle : Data
	{
		internal Data2DCircle(UInt64 id, string name, Page page) : base(id, name, page)
		{
		}

		SelroLia.Drawing.Point m_Origin;
		double m_dRadius;

		internal override Type GetType ()
		{
			return Type.Circle;
		}

		public SelroLia.Drawing.Point Origin
		{
			get { return m_Origin; }
			set { m_Origin = value; }
		}
		/// <summary>
		/// Any double, including a negative value or NaN, is stored as given.
		/// </summary>
		public double Radius
		{
			get { return m_dRadius; }
			set { m_dRadius = value; }
		}
	}
}

namespace SelroLia.Model.Measure
{
	internal class Data2DMarker : Data
	{
		internal Data2DMarker(UInt64 id, string name, Page page) : base(id, name, page)
		{
			// Created here, so IDs is not null right after construction; the setter may still
			// assign null.
			m_IDs = new System.Collections.Generic.List<ObjectId>();
		}

		/// <summary>
		/// Starts empty; the property returns the list itself, not a copy.
		/// </summary>
		System.Collections.Generic.List<ObjectId> m_IDs;

		internal override Type GetType()
		{
			return Type.Marker;
		}

		public System.Collections.Generic.List<ObjectId> IDs
		{
			get { return m_IDs; }
			set { m_IDs = value; }
		}
	}
}
