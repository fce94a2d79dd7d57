using System;
using System.Collections.Generic;
using System.Text;
using SelroLia.CAD.Presentation.PropertiesDialog;
using SelroLia.CAD.Presentation.Utils;
using Xunit;

namespace SelroLia.Tests.Presentation
{
    public class UtilsTests
    {
        class Is : IFilter<int>
        {
            readonly int _value;
            public Is(int value) { _value = value; }
            public bool Match(int value) { return value == _value; }
        }

        // The options dialogs' search filters: And needs every filter, Or any one, and no filter lets everything pass.
        [Fact]
        public void MultiFilterCombinesItsFilters()
        {
            var filter = new MultiFilter<int>(new Is(1), new Is(2));
            Assert.False(filter.Match(1));
            filter.IsOrOperator = true;
            Assert.True(filter.Match(2));
            Assert.False(filter.Match(3));
            filter.ClearAll();
            Assert.True(filter.Match(3));
        }

        // File links are kept relative to a base folder when they lie under it, compared without regard to case.
        [Fact]
        public void PathsAreComparedAndMadeRelative()
        {
            Assert.True(PathUtils.AreFilePathEqual(@"C:\Parts\Bolt.grb", "c:/parts/BOLT.grb"));
            Assert.Equal(@"b\c.txt", @"C:\a\b\c.txt".GetRelativePathForSubPath(@"C:\a"));
            Assert.Null(@"C:\a".GetRelativePathForSubPath(@"C:\a\"));
            Assert.Null(@"C:\ab\c.txt".GetRelativePathForSubPath(@"C:\a"));
        }

        // The compiled type's properties read and write the members of their owners.
        [Fact]
        public void DynTypePropertiesReachTheirOwner()
        {
            var owner = new StringBuilder("abc");
            var option = new OptInfo(owner);
            var length = new PropInfo("Length", false, typeof(int), null, null, null);
            option.Properties.Add(length);
            Type type = RunTimeCompiler.CreateDynType(new List<OptInfo> { option });
            object dyn = Activator.CreateInstance(type);
            type.GetField(option.PropName).SetValue(dyn, owner);
            Assert.Equal(3, type.GetProperty(length.DynName).GetValue(dyn));
            type.GetProperty(length.DynName).SetValue(dyn, 1);
            Assert.Equal("a", owner.ToString());
        }
    }
}
