/*
 * Wraps a native angular dimension. It reports a fixed subtype, classifies the dimension by the
 * kinds of its two leaders, and reads and writes one dimension flag through ModelAPI. The offset
 * and leader-note methods only pass through to the base class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security;
using SelroLia.Model;
using SelroLia.Model.Model2D;

namespace SelroLia.Model.Model2D
{
	public partial class AngularDimension : AngularDimensionBase
	{
		public override DimensionType SubType
		{
			get
			{
				return DimensionType.AngularDimension;
			}
		}

		public unsafe AngularDimTypes AngularDimType
		{
			get
			{
				DIMENSION* repGet = base.repGet;
				// Leaders 1 and 2 are compared first, so one outline plus one construction gives
				// the mixed type. When they match, leader 1 alone decides between two outlines and
				// two constructions.
				if (ModelAPI.OutlineObj_IsOutline(ModelAPI.Outline_GetLeader(repGet, 1)) != ModelAPI.OutlineObj_IsOutline(ModelAPI.Outline_GetLeader(repGet, 2)))
				{
					GC.KeepAlive(this);
					return AngularDimTypes.ConstructionAndOutline;
				}
				if (ModelAPI.OutlineObj_IsOutline(ModelAPI.Outline_GetLeader(repGet, 1)))
				{
					GC.KeepAlive(this);
					return AngularDimTypes.TwoOutlines;
				}
				GC.KeepAlive(this);
				return AngularDimTypes.TwoConstructions;
			}
		}

		public unsafe bool TextOnLine
		{
			get
			{
				// Bit 131072 of the dimension's flag word holds this setting. Reads use repGet and
				// writes use repSet.
				bool result = ModelAPI.Dimension_HasFlag(repGet, (DimFlag)131072uL);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				ModelAPI.Dimension_SetFlag(repSet, (DimFlag)131072uL, value);
				GC.KeepAlive(this);
			}
		}

		public new void SetOffsets(Node fixNode1, double offset1, Node fixNode2, double offset2, Node fixNode3, double offset3)
		{
			base.SetOffsets(fixNode1, offset1, fixNode2, offset2, fixNode3, offset3);
		}

		public new void SetLeaderNote(Node fixNode1, double offset1, Node fixLeaderNode, double dX, double dY)
		{
			base.SetLeaderNote(fixNode1, offset1, fixLeaderNode, dX, dY);
		}
	}
}
