using System;
using System.Linq;
using SelroLia;
using SelroLia.Model;
using SelroLia.Model.Model2D;
using SelroLia.Tests.Core;
using Xunit;

namespace SelroLia.Tests.Model2D
{
	public unsafe class Model2DDialogsTests : SessionTest
	{
		static Document NewDrawing()
		{
			return Application.NewDocument(false, false);
		}

		// The dialog holders show the host's dialogs: cancelled with no answer, the pick taken on OK; a negative
		// selection throws before the host is asked; the variable comes back with its index.
		[Fact]
		public void InsertDialogsTakeTheHostsAnswer()
		{
			Document doc = NewDrawing();
			var symbols = new InsertSymbolDialog();
			Assert.False(symbols.Show("Symbol", 0));
			Assert.Null(symbols.Symbol);
			Host.NextDialogAnswer = 0x2205;
			Assert.True(symbols.Show("Symbol", 0));
			Assert.Equal("\u2205", symbols.Symbol);

			Host.NewVariable(doc.GetDocument(), "a", "1", 1);
			Host.NewVariable(doc.GetDocument(), "L", "2", 2);
			var variables = new InsertVariableDialog();
			Assert.Throws<ArgumentOutOfRangeException>(() => variables.Show(-1, 0, InsertVariableDialog.ExpressionAction.ReplaceAll));
			Host.NextDialogAnswer = "L";
			Assert.True(variables.Show(InsertVariableDialog.ExpressionAction.WrapInBracesAndReplaceSelected));
			Assert.Equal(1, variables.VariableIndex);

			var files = new FileBrowserDialog();
			Assert.Equal(System.Windows.Forms.DialogResult.Cancel, files.ShowDialog(IntPtr.Zero));
			Host.NextDialogAnswer = "part.grs";
			Assert.Equal(System.Windows.Forms.DialogResult.OK, files.ShowDialog(IntPtr.Zero));
			Assert.Equal("part.grs", files.SelectedPath);
		}

		// Controls the host made on a page come back as the class of their kind, on their page; a control's
		// variable is bound by index and a null variable leaves the binding.
		[Fact]
		public void ControlsAreReadBackByKind()
		{
			Document doc = NewDrawing();
			CTFObject* page = Host.NewObject(doc.GetDocument(), ObjectType.Page, 0);
			CTFObject* box = Host.NewObject(doc.GetDocument(), ObjectType.Control, (int)SelroLia.Model.Model2D.Controls.ControlKind.CheckBox);
			NativeMethods.SetObjectPage(box, page);
			Host.NewObject(doc.GetDocument(), ObjectType.Control, (int)SelroLia.Model.Model2D.Controls.ControlKind.Button);

			Assert.Collection(doc.GetControls(),
				c => Assert.Same(ModelObject.FromHandle((IntPtr)page), Assert.IsType<CheckBoxControl>(c).Page),
				c => Assert.IsType<PushButton>(c));
			var check = (CheckBoxControl)ModelObject.FromHandle((IntPtr)box);

			var variable = (Variable)ModelObject.FromHandle((IntPtr)Host.NewVariable(doc.GetDocument(), "on", "1", 1));
			check.Variable = variable;
			check.Variable = null;
			Assert.Equal(variable.VarIndex, Host.Field<int>(box, "variable"));
		}

		// A section line's nodes: a null node is kept as -1, an empty array throws and keeps the nodes, and a
		// node set past the end throws; a simple symbol is bound to a node until given an absolute position.
		[Fact]
		public void ViewSymbolsKeepTheirNodes()
		{
			Document doc = NewDrawing();
			var node = new FreeNode(doc, 1.0, 2.0);
			CTFObject* line = Host.NewObject(doc.GetDocument(), ObjectType.ViewSymbol, (int)ViewSymbolKind.Section);
			var section = Assert.IsType<SectionViewSymbol>(doc.GetViewSymbols().Single());
			section.Nodes = new Node[] { node, null };
			Assert.Throws<ArgumentException>(() => section.Nodes = new Node[0]);
			Assert.Throws<ArgumentException>(() => section.SetNode(2, node));
			Assert.Equal(new[] { Module1.GetIndexOf(node), -1 }, Host.FieldList<int>(line, "vertices"));

			var simple = (SimpleViewSymbol)ModelObject.FromHandle((IntPtr)Host.NewObject(doc.GetDocument(), ObjectType.ViewSymbol, (int)ViewSymbolKind.Simple));
			simple.SetNode(node);
			Assert.Same(node, simple.Node);
			simple.SetAbsolutePosition(new Parameter(3.0), new Parameter(4.0));
			Assert.Null(simple.Node);
		}
	}
}
