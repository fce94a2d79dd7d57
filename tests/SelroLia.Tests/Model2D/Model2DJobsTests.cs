using System;
using System.IO;
using System.Linq;
using SelroLia;
using SelroLia.Model;
using SelroLia.Model.Model2D;
using SelroLia.Tests.Core;
using Xunit;

namespace SelroLia.Tests.Model2D
{
	public unsafe class Model2DJobsTests : SessionTest
	{
		static Document NewDrawing()
		{
			return Application.NewDocument(false, false);
		}

		// The host hands out a text of the kind; the API's factory gives its wrapper.
		static T HostObject<T>(Document doc, ObjectType type, int subType) where T : ModelObject
		{
			return (T)ModelObject.FromHandle((IntPtr)Host.NewObject(doc.GetDocument(), type, subType));
		}

		// A rich text edited (paragraph, fraction, index, symbol, hyperlink) and read back; editing needs edit
		// mode; the symbol code carries the slant flag; with AutoUpdate off one refresh runs when it is back on.
		[Fact]
		public void RichTextIsEditedAndReadBack()
		{
			var text = HostObject<MultilineText>(NewDrawing(), ObjectType.Text, (int)TextType.MultilineText);
			Assert.Throws<InvalidOperationException>(() => text.InsertText("x"));

			text.BeginEdit();
			text.InsertText("ab");
			text.InsertParagraph();
			text.InsertFraction("1", "2");
			text.InsertIndex("a", null);
			text.InsertSymbol(5, true);
			text.InsertHyperlink(new UriHyperlinkProperties { Text = "site", Uri = new Uri("http://example.org/") });
			HostRichDoc rich = Host.RichDoc((void*)text.HandleForGet);
			int refreshes = rich.Refreshes;
			text.AutoUpdate = false;
			text.InsertText("x");
			text.InsertText("y");
			Assert.Equal(refreshes, rich.Refreshes);
			text.AutoUpdate = true;
			Assert.Equal(refreshes + 1, rich.Refreshes);
			Assert.True(text.CursorPosition == rich.Text.Length);
			text.EndEdit();

			Assert.Equal("ab\r<<1~2>><<a^>>\uFFFC\uFFFCxy", rich.Text.ToString());
			Assert.Equal(0x205u, rich.Items[0].Value.Code);
			Assert.Equal(Rich.InsObjectType.Hyperlink, rich.Items[1].Value.Kind);
		}

		// Text with an HTML anchor goes in as plain text around a hyperlink; text without anchors is left to
		// the caller.
		[Fact]
		public void TextWithAnchorsIsInsertedAsHyperlinks()
		{
			var text = HostObject<MultilineText>(NewDrawing(), ObjectType.Text, (int)TextType.MultilineText);
			text.BeginEdit();
			Assert.False(text.InsertTextWithHyperlinks("no links"));
			text.InsertTextWithHyperlinks("see <a href=\"http://example.org/\">site</a> end");
			text.EndEdit();
			Assert.Equal("see \uFFFC end", Host.RichDoc((void*)text.HandleForGet).Text.ToString());
		}

		// A fragment inserted from a file link lists the part's external variables; a missing part throws.
		[Fact]
		public void FragmentIsInsertedFromFileLinkWithItsVariables()
		{
			Document doc = NewDrawing();
			Document part = Application.NewDocument(false, false);
			string path = Path.GetFullPath("part-j32.grb");
			Host.Doc(part.GetDocument()).FileName = path;
			Host.Obj(Host.NewVariable(part.GetDocument(), "L", "10", 10)).Values["External"] = true;
			Host.NewVariable(part.GetDocument(), "k", "2", 2);

			FileLinkRef* link = NativeMethods.NewFileLink(path);
			Host.Data<HostFileLink>(link).Doc = (IntPtr)doc.GetDocument();
			var fragment = new Fragment(new FileLink((IntPtr)link, false));
			Assert.Equal(new[] { "L" }, fragment.GetVariables().Select(v => v.Name));
			Assert.Equal(2, fragment.GetVariables(true).Count);
			Assert.Same(part, fragment.OpenPart());

			FileLinkRef* missing = NativeMethods.NewFileLink(Path.GetFullPath("missing-j32.grb"));
			Host.Data<HostFileLink>(missing).Doc = (IntPtr)doc.GetDocument();
			Assert.Throws<FileNotFoundException>(() => new Fragment(new FileLink((IntPtr)missing, false)));
		}

		// A dimension from the host gets its wrapper by kind; its align type is the host's align code, any code
		// not of a kind reading as Distance.
		[Fact]
		public void DimensionAlignTypeIsTheAlignCode()
		{
			var dim = HostObject<LinearDimension>(NewDrawing(), ObjectType.Dimension, 1);
			var native = (DIMENSION*)dim.HandleForGet;
			dim.AlignType = DimensionAlignType.Vertical;
			Assert.Equal(5, native->Align);
			native->Align = 10;
			Assert.Equal(DimensionAlignType.Distance, dim.AlignType);
		}
	}
}
