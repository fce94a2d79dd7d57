using System.Drawing;
using SelroLia.Model;
using Xunit;

namespace SelroLia.Tests.Misc
{
	public unsafe class MiscTests
	{
		// A colour parameter keeps its colour as a colour-table index and gives the same colour back
		// (red in the low byte, blue in the third).
		[Fact]
		public void ColorParameterKeepsColorThroughTableIndex()
		{
			var parameter = new ColorParameter(0);
			parameter.Color = Color.FromArgb(0, 0, 255);
			Assert.Equal(0xFF0000u, Module1.ColorTableEntry(Module1.GetColorTable(), (uint)parameter.Value));
			Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), parameter.Color.ToArgb());
		}
	}
}
