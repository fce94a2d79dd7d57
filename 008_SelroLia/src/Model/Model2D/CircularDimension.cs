/*
 * Wraps a native circular dimension with a fixed subtype and a pass-through offset setter. Its
 * one-argument radial and diametral type setters call the two-argument overloads with false.
 */
using System.Runtime.CompilerServices;
using System.Security;

namespace SelroLia.Model.Model2D
{
	public partial class CircularDimension : CircularDimensionBase
	{
		public override DimensionType SubType
		{
			get
			{
				return DimensionType.CircularDimension;
			}
		}

		public new void SetOffsets(Node fixNode, double angle, double offset)
		{
			base.SetOffsets(fixNode, angle, offset);
		}

		public void SetRadialDimensionType(RadialDimensionType type)
		{
			SetRadialDimensionType(type, false);
		}

		public void SetDiametralDimensionType(DiametralDimensionType type)
		{
			SetDiametralDimensionType(type, false);
		}
	}
}
