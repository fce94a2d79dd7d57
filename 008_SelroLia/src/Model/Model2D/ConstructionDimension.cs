/*
 * Describes a construction dimension. It reports a fixed subtype and classifies itself by what its
 * attachment record is tied to. It can also be linked under a parent construction dimension, and
 * it forwards its formatting settings and two style flags to Get/Set methods. The constructor here
 * is internal and wraps an existing native handle.
 */
using System;
using SelroLia.Model.Model2D;

namespace SelroLia.Model.Model2D
{
	public partial class ConstructionDimension : Dimension
	{
		#region Simple properties

		public override DimensionType SubType
		{
			get
			{
				return DimensionType.ConstructionDimension;
			}
		}

		public ConstructionDimensionType ConstructionDimType
		{
			get
			{
				unsafe
				{
					// Attachment index 1 is read, and the tests run in the order outline,
					// construction, node. If several hold, the first one wins; if none holds, the
					// result is Undefined.
					DimAttachObjectInfo* d = repGet->Attach(1);

					if(d->IsOutlineAttached())
						return ConstructionDimensionType.Outline;
					else if(d->IsConstructionAttached())
						return ConstructionDimensionType.Construction;
					else if(d->IsNodeAttached())
						return ConstructionDimensionType.Node;
					else
						return ConstructionDimensionType.Undefined;
				}
			}
		}

		public ConstructionDimension ParentDimension
		{
			set
			{
				unsafe
				{
					// The property is write-only. Null unlinks the parent by passing a null
					// record. Otherwise CheckObject runs on the value before its repGet record is
					// handed to SetParentObject.
					if(value is null)
						repSet->SetParentObject(null);
					else
					{
						CheckObject(value);
						repSet->SetParentObject(value.repGet);
					}
				}
			}
		}

		public Parameter ScaleFactor { get { return GetScaleFactor(); } set { SetScaleFactor(value); } }
		public Parameter AltScaleFactor { get { return GetAltScaleFactor(); } set { SetAltScaleFactor(value); } }
		public Parameter ArrowSize { get { return GetArrow1Size(); } set { SetArrow1Size(value); } }
		public Parameter MinDigits { get { return GetMinDigits(); } set { SetMinDigits(value); } }
		public Parameter Accuracy { get { return GetPrecision(); } set { SetPrecision(value); } }
		public Parameter StringsOffset { get { return GetStringsOffset(); } set { SetStringsOffset(value); } }
		/// <summary>
		/// Flag indices 1 and 2 select the two style bits, and both go through the same flag
		/// accessor pair.
		/// </summary>
		public bool DrawPlus { get { return GetDimStyleFlag(1); } set { SetDimStyleFlag(1, value); } }
		public bool DrawLeaderLine { get { return GetDimStyleFlag(2); } set { SetDimStyleFlag(2, value); } }

		#endregion

		#region Constructors

		internal ConstructionDimension(IntPtr Handle, bool fAddToContainer) : base(Handle, fAddToContainer)
		{
		}

		#endregion
	}
}
