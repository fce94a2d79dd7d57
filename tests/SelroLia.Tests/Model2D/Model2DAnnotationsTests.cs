using System;
using System.Linq;
using SelroLia;
using SelroLia.Model;
using SelroLia.Model.Model2D;
using SelroLia.Tests.Core;
using Xunit;

namespace SelroLia.Tests.Model2D
{
	public unsafe class Model2DAnnotationsTests : SessionTest
	{
		static Document NewDrawing()
		{
			return Application.NewDocument(false, false);
		}

		static T HostObject<T>(Document doc, ObjectType type) where T : ModelObject
		{
			return (T)ModelObject.FromHandle((IntPtr)Host.NewObject(doc.GetDocument(), type, 0));
		}

		// A view's break gets its start and node; a special element keeps its mode;
		// special elements need a break set, and a break removed with the rest is gone.
		[Fact]
		public void DrawingViewBreakWithSpecialElement()
		{
			Document doc = NewDrawing();
			var view = HostObject<DrawingView>(doc, ObjectType.DrawingView);
			DrawingView.Breaks breaks = view.BreakSet;
			Assert.Throws<ObjectDisposedException>(() => breaks.SpecialElements.Count);
			DrawingView.Break first = breaks.AddBreak();
			first.Begin = new Parameter(10.0);
			var node = new FreeNode(doc, 1.0, 2.0);
			first.BeginNode = node;
			Assert.Equal(10.0, first.FinalBegin);
			Assert.Same(node, first.BeginNode);

			var line = new LineConstruction(doc);
			breaks.SpecialElements.FromModelObject(line).Mode = DrawingView.SpecialElement.DrawMode.Hide;
			DrawingView.SpecialElement element = breaks.SpecialElements.Single();
			Assert.Same(line, element.ModelObject);
			Assert.Equal(DrawingView.SpecialElement.DrawMode.Hide, element.Mode);

			breaks.RemoveAll();
			Assert.Equal(0, breaks.Count);
			Assert.Throws<ObjectDisposedException>(() => first.FinalBegin);
		}

		// The nodes a view is placed by read back as set.
		[Fact]
		public void DrawingViewNodesReadBackAsSet()
		{
			Document doc = NewDrawing();
			var view = HostObject<DrawingView>(doc, ObjectType.DrawingView);
			var nodes = new[] { new FreeNode(doc, 0.0, 0.0), new FreeNode(doc, 1.0, 0.0), new FreeNode(doc, 2.0, 0.0) };
			view.SetPosition(nodes[0], new Parameter(0.0));
			Assert.Same(nodes[0], view.Node1);
			view.Node2 = nodes[2];
			Assert.Same(nodes[2], view.Node2);
		}

		// A leader note has no text on its arrow; a tolerance frame and a datum symbol come back as their own
		// classes; a hatch finds no contour on an empty drawing and gets an outline once it has a width.
		[Fact]
		public void LeaderNoteToleranceSymbolAndHatch()
		{
			Document doc = NewDrawing();
			var note = HostObject<LeaderNote>(doc, ObjectType.LeaderNote);
			Assert.Null(note.TextOnArrow);

			var frame = new FormlimitsSymbol(doc);
			var datum = new FormlimitsBase(doc);
			Assert.IsType<FormlimitsSymbol>(ModelObject.Create((IntPtr)frame.HandleForGet));
			Assert.IsType<FormlimitsBase>(ModelObject.Create((IntPtr)datum.HandleForGet));

			var area = HostObject<Area>(doc, ObjectType.Area);
			Assert.False(area.FindContour(0.0, 0.0));
			Assert.False(area.Outline);
			area.OutlineWidth = new Parameter(0.5);
			Assert.True(area.Outline);
		}
	}
}
