using System;
using SelroLia;
using SelroLia.Model;
using SelroLia.Model.Model2D;
using SelroLia.Tests.Core;
using Xunit;

namespace SelroLia.Tests.Model2D
{
	public unsafe class Model2DMoreTests : SessionTest
	{
		static Document NewDrawing()
		{
			return Application.NewDocument(false, false);
		}

		// A connector's (a fixing vector's) text is written and read back through the text extension.
		[Fact]
		public void FixingVectorTextGoesThroughTheExtension()
		{
			Document doc = NewDrawing();
			var vector = new Connector(doc);
			CTFObject* text = Host.NewObject(doc.GetDocument(), ObjectType.Text, (int)TextType.LineText);
			Host.FieldList<IntPtr>((void*)vector.HandleForGet, "texts").Add((IntPtr)text);
			FixingVectorTextExtension.SetTextValue(vector, 0, "X1");
			Assert.Equal("X1", FixingVectorTextExtension.GetTextValue(vector, 0));
		}

		// A constraint made on two nodes is a constraint object of its kind on them; its layer reads back.
		[Fact]
		public void ConstraintIsMadeOnNodesAndReadBack()
		{
			Document doc = NewDrawing();
			var first = new FreeNode(doc, 0.0, 0.0);
			var second = new FreeNode(doc, 1.0, 1.0);
			Constraint constraint = Constraint.CreateCoincident(doc, first, ConstraintPointType.Undefined, second, ConstraintPointType.Undefined);

			HostObj native = Host.Obj((void*)constraint.HandleForGet);
			Assert.Equal(ObjectType.SketchConstraint, native.Type);
			Assert.Equal((int)ConstraintType.COINCIDENT, native.SubType);
			Assert.Equal(first.HandleForGet, (IntPtr)native.Values["object1"]);
			Assert.Equal(second.HandleForGet, (IntPtr)native.Values["object2"]);

			var layer = (Layer)ModelObject.FromHandle((IntPtr)Host.NewObject(doc.GetDocument(), ObjectType.Layer, 0));
			constraint.Layer = layer;
			Assert.Same(layer, constraint.Layer);
		}

		// A node known only by handle comes back as the class of its code; a scrapped code gives a plain
		// node and a code the factory does not know a relative node.
		[Fact]
		public void NodeCreateFollowsTheNativeCode()
		{
			Document doc = NewDrawing();
			Assert.IsType<BetweenNode>(HostNode(doc, NodeTypeCode.Between));
			Assert.IsType<Node>(HostNode(doc, NodeTypeCode.Normal));
			Assert.IsType<RelativeNode>(HostNode(doc, (NodeTypeCode)999));
		}

		static ModelObject HostNode(Document doc, NodeTypeCode code)
		{
			CTFObject* knot = Host.NewObject(doc.GetDocument(), ObjectType.Node, 0);
			Native.SetPoinType((KNOT*)knot, code);
			return ModelObject.Create((IntPtr)knot);
		}
	}
}
