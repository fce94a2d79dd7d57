using SelroLia.CAD.Strings;
using Xunit;

namespace SelroLia.Tests.Strings
{
    public class ResourcesTests
    {
        [Fact]
        public void KeyIsReadFromEmbeddedTable()
        {
            Assert.Equal("PD_Zones_Caption", Resources.PD_Zones_Caption);
        }
    }
}
