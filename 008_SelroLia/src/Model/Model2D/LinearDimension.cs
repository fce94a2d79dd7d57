/*
 * Wraps a native linear dimension. It reports a fixed subtype, passes offset and leader-note calls
 * to the base class, and sets a centering flag on the native dimension. The nested LinkedObject
 * records a node, an IsEnding marker and an attached line typed as construction or outline.
 * repLinkedStart and repLinkedEnd each hold one such record.
 */
using System.Runtime.CompilerServices;
using System.Security;

namespace SelroLia.Model.Model2D
{
	public partial class LinearDimension : LinearDimensionBase
	{
		public class LinkedObject
		{
			public enum LineType
			{
				Undefined = -1,
				Construction,
				Outline
			}

			private Node node;

			public bool IsEnding;

			private LineType lineType;

			private Object2D line;

			public Node Node
			{
				get
				{
					return node;
				}
				set
				{
					node = value;
				}
			}

			public LineType LinkedLineType => lineType;

			public Object2D Line
			{
				get
				{
					// The stored object is cast back according to lineType. Undefined returns null
					// even if an earlier line is still stored.
					return lineType switch
					{
						LineType.Construction => (Construction)line, 
						LineType.Outline => (Outline)line, 
						_ => null, 
					};
				}
				set
				{
					// Null only marks the type Undefined and keeps the previous reference. An
					// object that is neither a construction nor an outline changes nothing.
					if (value == null)
					{
						lineType = LineType.Undefined;
					}
					else if (value.GroupType == ObjectType.Construction)
					{
						line = value;
						lineType = LineType.Construction;
					}
					else if (value.GroupType == ObjectType.Outline)
					{
						line = value;
						lineType = LineType.Outline;
					}
				}
			}

			public LinkedObject()
			{
				// A new record starts with no line type and IsEnding set to true.
				lineType = LineType.Undefined;
				IsEnding = true;
			}
		}

		private LinkedObject repLinkedStart;

		private LinkedObject repLinkedEnd;

		public override DimensionType SubType
		{
			get
			{
				return DimensionType.LinearDimension;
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

		public unsafe void ForceCenter()
		{
			ModelAPI.Dimension_HasFlag(base.repSet, (DimFlag)64uL);
			// Sets bit 64 in the native dimension's flag word.
			SetDimFlag(64u, setFlag: true);
		}
	}
}
