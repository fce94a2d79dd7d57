using System;
using SelroLia;
using SelroLia.Model;
using SelroLia.Model.Model2D;
using Xunit;

namespace SelroLia.Tests.Module1Helpers
{
	public unsafe class Module1Tests : SelroLia.Tests.Core.SessionTest
	{
		// J31: text with an HTML anchor goes in as plain text around a hyperlink; text without anchors is left to
		// the caller.
		[Fact]
		public void TextWithAnchorsIsInsertedAsHyperlinks()
		{
			Document doc = Application.NewDocument(false, false);
			var text = (MultilineText)ModelObject.FromHandle((IntPtr)Host.NewObject(doc.GetDocument(), ObjectType.Text, (int)TextType.MultilineText));
			text.BeginEdit();
			Assert.False(text.InsertTextWithHyperlinks("no links"));
			Assert.True(text.InsertTextWithHyperlinks("see <a href=\"http://example.org/\">site</a> end"));
			text.EndEdit();

			HostRichDoc rich = Host.RichDoc((void*)text.HandleForGet);
			Assert.Equal("see \uFFFC end", rich.Text.ToString());
			Assert.Equal(Rich.InsObjectType.Hyperlink, rich.Items[0].Value.Kind);
		}
	}
}
