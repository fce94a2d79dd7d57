using System;
using System.IO;
using System.Linq;
using SelroLia;
using SelroLia.Drawing;
using SelroLia.Model;
using SelroLia.Model.Model2D;
using SelroLia.Tests.Core;
using Xunit;

namespace SelroLia.Tests.Data
{
	public unsafe class DataTests : SessionTest
	{
		static Document NewDrawing()
		{
			return Application.NewDocument(false, false);
		}

		// A table's columns and rows are added, changed and read back; out-of-range indexes are refused.
		[Fact]
		public void InternalTableKeepsRowsAndColumns()
		{
			Document doc = NewDrawing();
			var table = (InternalDatabase)ModelObject.FromHandle((IntPtr)Host.NewObject(doc.GetDocument(), ObjectType.Database, 0));
			Assert.Equal(0, table.InsertColumn(0, DatabaseColumnType.DBReal, "Length"));
			Assert.Equal(0, table.InsertTextColumn(0, "Name", 80));
			Assert.Equal(DatabaseColumnType.DBText, table.GetColumnType(0));
			Assert.Equal("Length", table.GetColumnName(1));
			Assert.Equal(0, table.AppendRow());
			Assert.True(table.InsertRow(1));
			Assert.True(table.SetRealValue(1, 1, 2.5));
			Assert.Equal(2.5, table.GetRealValue(1, 1));
			Assert.Equal(2, table.GetIntValue(1, 1));
			Assert.False(table.SetRealValue(2, 0, 1.0));
			Assert.False(table.DeleteRow(2));
			Assert.Throws<ArgumentException>(() => table.DeleteColumn(2));
			Assert.True(table.DeleteRow(0));
			Assert.Equal(1, table.GetRecordCount());
		}

		// The closest object is only one whose type the selection filter lets through.
		[Fact]
		public void SelectionFilterDecidesClosestObject()
		{
			Document doc = NewDrawing();
			var node = new FreeNode(doc, 1.0, 1.0);
			using (var filter = new SelectionFilter())
			{
				Assert.Null(doc.GetClosestObject(new Point { X = 1, Y = 1 }, null, filter));
				filter.Enable(ObjectType.Node);
				Assert.Same(node, doc.GetClosestObject(new Point { X = 1, Y = 1 }, null, filter));
				filter.DisableAllTypes();
				Assert.Null(doc.GetClosestObject(new Point { X = 1, Y = 1 }, null, filter));
			}
		}

		// The nearest node within the radius is picked; none lies within a small radius of a far point.
		[Fact]
		public void ClosestObjectIsNearestNodeWithinRadius()
		{
			Document doc = NewDrawing();
			new FreeNode(doc, 10.0, 10.0);
			var far = new FreeNode(doc, 50.0, 20.0);
			Assert.Same(far, doc.GetClosestObject(new Point { X = 50, Y = 20 }, null, null));
			Assert.Null(doc.GetClosestObject(new Point { X = 30, Y = 40 }, null, null, 5.0));
		}

		// An export option class has the host write its file in its own format.
		[Fact]
		public void ExportWritesFileInItsFormat()
		{
			Document doc = NewDrawing();
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".3dm");
			try
			{
				Assert.True(doc.ExportToRhino.Export(path));
				Assert.Contains("format=eOleDocExportFormatRhinoceros", File.ReadAllText(path));
			}
			finally
			{
				File.Delete(path);
			}
		}

		// Measuring hands the objects to the host and picks a value by its name (two nodes: their distance); one the
		// host does not report gives null.
		[Fact]
		public void MeasureFindsValueByName()
		{
			Document doc = NewDrawing();
			var objects = new ObjectArray(new ModelObject[] { new FreeNode(doc, 0.0, 0.0), new FreeNode(doc, 3.0, 4.0) });
			Assert.Equal("5", ModelObject.Measure(objects, "Distance", null).TextValue);
			Assert.Null(ModelObject.Measure(objects, "Length", null));
		}

		// The host's diagnostics are listed with their ids, and removing one by id drops it.
		[Fact]
		public void DiagnosticsListAndRemoveMessages()
		{
			ContainerErrors* errors = Host.NewContainerErrors();
			var diagnostics = new Diagnostics(errors);
			Assert.False(diagnostics.Enable(false));
			Host.AddError(errors, 0, "Ignored", null);
			Assert.True(diagnostics.Enable(true));
			Host.AddError(errors, (int)DiagnosticsMessageType.Warning, "Bad profile", null);
			DiagnosticsMessage message = diagnostics.Single();
			Assert.Equal("Bad profile", message.Message);
			Assert.Equal(DiagnosticsMessageType.Warning, message.Type);
			Assert.True(diagnostics.Remove(message.Id));
			Assert.Empty(diagnostics);
		}

		// What is drawn on a context reaches it; the nearest palette colour is found, ties going to the lower index.
		[Fact]
		public void GraphicsDrawsAndNearestColourIsFound()
		{
			var graphics = new Graphics((IntPtr)Host.NewGraphicsContext());
			graphics.MoveTo(new Point { X = 0, Y = 0 });
			graphics.LineTo(new Point { X = 10, Y = 0 });
			graphics.Arc(new Point { X = 0, Y = 0 }, new Point { X = 10, Y = 0 }, new Point { X = 0, Y = 10 }, false);
			Assert.Equal(new[] { "Line 0 0 10 0", "Arc 10 0 0 0 0 10 1" }, Host.CanvasOf((NativeGraphicsContext*)graphics.Handle).Drawn);
			graphics.SetRGBColor(255, 0, 0);
			Assert.Equal(0x0000FF, graphics.SetRGBColor(0, 0, 0));
			Assert.Equal(9, StandardColors.FindClosestIndex(System.Drawing.Color.FromArgb(250, 0, 0)));
		}
	}
}
