using System;
using System.Linq;
using System.Windows.Forms;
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

		// J33: a view's scale reads back as set; a break gets its start and node; a special element keeps its mode;
		// special elements need a break set, and a break removed with the rest is gone.
		[Fact]
		public void DrawingViewBreakWithSpecialElement()
		{
			Document doc = NewDrawing();
			var view = HostObject<DrawingView>(doc, ObjectType.DrawingView);
			view.Scale = new Parameter(2.0);
			Assert.Equal(2.0, view.Scale.Value);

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

		// J34: a leader note's level and arrow size; a tolerance frame and a datum symbol come back as their own
		// classes; a hatch finds no contour on an empty drawing and gets an outline once it has a width.
		[Fact]
		public void LeaderNoteToleranceSymbolAndHatch()
		{
			Document doc = NewDrawing();
			var note = HostObject<LeaderNote>(doc, ObjectType.LeaderNote);
			note.Level = new Parameter(3);
			note.ArrowOwnSize = 4.5;
			Assert.Equal(3, note.Level.IntValue);
			Assert.Equal(4.5, note.ArrowOwnSize);
			Assert.Null(note.TextOnArrow);

			var frame = new FormlimitsSymbol(doc) { ToleranceType = FormlimitsSymbol.ToleranceTypes.Straightness };
			var datum = new FormlimitsBase(doc);
			Assert.IsType<FormlimitsSymbol>(ModelObject.Create((IntPtr)frame.HandleForGet));
			Assert.IsType<FormlimitsBase>(ModelObject.Create((IntPtr)datum.HandleForGet));
			Assert.Equal(FormlimitsSymbol.ToleranceTypes.Straightness, frame.ToleranceType);

			var area = HostObject<Area>(doc, ObjectType.Area);
			Assert.False(area.FindContour(0.0, 0.0));
			Assert.False(area.Outline);
			area.OutlineWidth = new Parameter(0.5);
			Assert.True(area.Outline);
		}

		// J35: the dialog holders show the host's dialogs: cancelled with no answer, the pick taken on OK.
		[Fact]
		public void DialogHoldersTakeTheHostsAnswer()
		{
			NewDrawing();
			var variables = new InsertVariableDialog();
			Assert.False(variables.Show());
			Host.NextDialogAnswer = "L";
			Assert.True(variables.Show(0, 1));
			Assert.Equal("L", variables.VariableName);

			var files = new SelroLia.Model.Model2D.FileBrowserDialog();
			Assert.Equal(DialogResult.Cancel, files.ShowDialog(IntPtr.Zero));
			Host.NextDialogAnswer = "part.grs";
			Assert.Equal(DialogResult.OK, files.ShowDialog(IntPtr.Zero));
			Assert.Equal("part.grs", files.SelectedPath);
		}

		// Rules: a construction and an outline known only by handle come back as the class of their kind.
		[Fact]
		public void ConstructionsAndOutlinesAreWrappedByKind()
		{
			Document doc = NewDrawing();
			var circle = new CircleConstruction(doc);
			var outline = new ConstructionOutline(doc, circle);
			Assert.IsType<CircleConstruction>(ModelObject.Create((IntPtr)circle.HandleForGet));
			Assert.IsType<ConstructionOutline>(ModelObject.Create((IntPtr)outline.HandleForGet));
		}
	}
}
