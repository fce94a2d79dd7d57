/*
 * A drawing projection that is marked non-standard when created. Its orientation comes from two
 * parent geometry links, a tie point and a view plane, each read and written by link id. A
 * centering option is kept as a single bit in a flag group.
 */
using SelroLia.Model.Model3D.Geometry;

namespace SelroLia.Model.Model3D
{
	public class NonStandardProjection : SimpleDrawingProjection
	{
		internal NonStandardProjection(System.IntPtr Handle)
			: base(Handle)
		{
		}

		/// <summary>
		/// The subtype is set after the base constructor has run, because it is written through
		/// ProjectionSet on the projection the base creates.
		/// </summary>
		public unsafe NonStandardProjection(Document document, Page page)
			: base(document, page)
		{
			NativeMethods.SetObjectSubType((CTFObject*)ProjectionSet, (int)CViewData.ViewKind.NonStandard);
		}

		public unsafe NonStandardProjection(Document document)
			: base(document)
		{
			NativeMethods.SetObjectSubType((CTFObject*)ProjectionSet, (int)CViewData.ViewKind.NonStandard);
		}

		public ModelPoint3D ViewTiePoint3D
		{
			get
			{
				// This is an explicit cast: a null link result stays null, and geometry of another
				// type makes the cast throw InvalidCastException. Both setters replace the link at
				// position 1.
				System.IntPtr LinkID = new System.IntPtr((int)ParentType.TFPARENT_SIDE_POINT);
				return (ModelPoint3D)GetParentGeometry(LinkID);
			}
			set
			{
				System.IntPtr LinkID = new System.IntPtr((int)ParentType.TFPARENT_SIDE_POINT);
				System.IntPtr AtPos = new System.IntPtr(1);
				SetParentGeometry(LinkID, value, AtPos);
			}
		}

		public ModelPlane ViewPlane
		{
			get
			{
				System.IntPtr LinkID = new System.IntPtr((int)ParentType.TFPARENT_PLACEMENT3D);
				return (ModelPlane)GetParentGeometry(LinkID);
			}
			set
			{
				System.IntPtr LinkID = new System.IntPtr((int)ParentType.TFPARENT_PLACEMENT3D);
				System.IntPtr AtPos = new System.IntPtr(1);
				SetParentGeometry(LinkID, value, AtPos);
			}
		}

		/// <summary>
		/// The getter reads through ProjectionGet and the setter writes through ProjectionSet. Both
		/// work on the same bit 256 of flag group 6625.
		/// </summary>
		public unsafe bool Center
		{
			get
			{
				return NativeMethods.IsFlagSet((CTFObject*)ProjectionGet, (ParentType)6625, 256u);
			}
			set
			{
				if (value)
				{
					NativeMethods.SetFlag((CTFObject*)ProjectionSet, (ParentType)6625, 256u);
				}
				else
				{
					NativeMethods.ClearFlag((CTFObject*)ProjectionSet, (ParentType)6625, 256u);
				}
			}
		}
	}
}
