using System;
using SelroLia;
using SelroLia.Model;
using SelroLia.Model.Model2D;
using Xunit;

namespace SelroLia.Tests.Model2D
{
	public unsafe class Model2DMoreTests
	{
		static Document NewDrawing()
		{
			Application.InitSession(new ApplicationSessionSetup());
			return Application.NewDocument(false, false);
		}

		// J34: a connector (a fixing vector) rests on two nodes, reads them back, and clears its end node;
		// its text is written and read back through the text extension.
		[Fact]
		public void FixingVectorKeepsItsNodesAndTexts()
		{
			Document doc = NewDrawing();
			var start = new FreeNode(doc, 0.0, 0.0);
			var end = new FreeNode(doc, 5.0, 0.0);
			var vector = new Connector(doc);
			vector.StartNode = start;
			vector.EndNode = end;
			Assert.Same(start, vector.StartNode);
			Assert.Same(end, vector.EndNode);
			vector.EndNode = null;
			Assert.Null(vector.EndNode);

			CTFObject* text = Host.NewObject(doc.GetDocument(), ObjectType.Text, (int)TextType.LineText);
			Host.FieldList<IntPtr>((void*)vector.HandleForGet, "texts").Add((IntPtr)text);
			FixingVectorTextExtension.SetTextValue(vector, 0, "X1");
			Assert.Equal("X1", FixingVectorTextExtension.GetTextValue(vector, 0));
			Application.ExitSession();
		}

		// J34: a constraint made on two nodes is a constraint object of its kind on them; its layer reads back.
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
			Application.ExitSession();
		}

		// J29: a node known only by handle comes back as the class of its code; a scrapped code gives a plain
		// node and a code the factory does not know a relative node.
		[Fact]
		public void NodeCreateFollowsTheNativeCode()
		{
			Document doc = NewDrawing();
			Assert.IsType<BetweenNode>(HostNode(doc, NodeTypeCode.Between));
			Assert.IsType<Node>(HostNode(doc, NodeTypeCode.Normal));
			Assert.IsType<RelativeNode>(HostNode(doc, (NodeTypeCode)999));
			Application.ExitSession();
		}

		static ModelObject HostNode(Document doc, NodeTypeCode code)
		{
			CTFObject* knot = Host.NewObject(doc.GetDocument(), ObjectType.Node, 0);
			Native.SetPoinType((KNOT*)knot, code);
			return ModelObject.Create((IntPtr)knot);
		}
	}
}
