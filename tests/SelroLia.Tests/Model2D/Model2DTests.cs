using System;
using SelroLia;
using SelroLia.Model;
using SelroLia.Model.Model2D;
using SelroLia.Tests.Core;
using Xunit;

namespace SelroLia.Tests.Model2D
{
	public class Model2DTests : SessionTest
	{
		static Document NewDrawing()
		{
			return Application.NewDocument(false, false);
		}

		// A node is made and moved; the node lying on an object finds its parent's wrapper again.
		[Fact]
		public void NodesAreMadeMovedAndFoundAgain()
		{
			Document doc = NewDrawing();
			var free = new FreeNode(doc, 10.0, 20.0);
			free.X = 15.0;
			Assert.Equal(15.0, free.X.Value);
			Assert.Equal(20.0, free.Y.Value);
			Assert.Equal(NodeType.FreeNode, free.SubType);

			var construction = new LineConstruction(doc);
			var onObject = new ObjectNode(doc, construction, 1);
			Assert.Same(construction, onObject.ParentObject);
			Assert.Equal(1u, onObject.Index);
		}

		// An outline drawn over a construction, anchored at a node; a construction and an outline known only by
		// handle come back as the class of their kind.
		[Fact]
		public void OutlineRestsOnConstructionAndNode()
		{
			Document doc = NewDrawing();
			var construction = new CircleConstruction(doc);
			var node = new FreeNode(doc, 0.0, 0.0);
			var outline = new ConstructionOutline(doc, construction);
			outline.AnchorNode = node;
			Assert.Same(construction, outline.Construction);
			Assert.Same(node, outline.AnchorNode);
			Assert.IsType<CircleConstruction>(ModelObject.Create((IntPtr)construction.HandleForGet));
			Assert.IsType<ConstructionOutline>(ModelObject.Create((IntPtr)outline.HandleForGet));
		}
	}
}
