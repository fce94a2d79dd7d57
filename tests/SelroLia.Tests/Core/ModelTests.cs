using System;
using System.Linq;
using SelroLia;
using SelroLia.Model;
using SelroLia.Model.Units;
using Xunit;

namespace SelroLia.Tests.Core
{
    public class UnitTests : SessionTest
    {
        // Conversion goes through the base unit; only known units convert, a null target leaves the value.
        [Fact]
        public void Units_ConvertBetweenKnownUnitsOnly()
        {
            CommonUnits units = SelroLia.Application.Units.CommonUnits;
            Assert.Equal(1.0, units.Milimeter.ConvertTo(units.Inch, 25.4), 9);
            Assert.Equal(units.Milimeter, SelroLia.Application.Units.FindUnit(SelroLia.Configuration.LinearUnitType.Millimeters));
            Assert.Equal(units.Meter, units.Foot.UnitType.BaseUnit);
            Assert.Null(SelroLia.Application.Units.FindUnit(999));
            Assert.Equal(7.0, units.Meter.ConvertTo(null, 7.0));
        }

        // The host's units outlive a closed document whose variable had a unit.
        [Fact]
        public void Units_StayUsableAfterClosingDocumentWithUnitVariable()
        {
            Document doc = SelroLia.Application.NewDocument(false, false);
            doc.BeginChanges("v");
            doc.CreateRealVariable("l", 5.0).Unit = SelroLia.Application.Units.CommonUnits.Milimeter;
            doc.EndChanges();
            doc.Close();
            CommonUnits units = SelroLia.Application.Units.CommonUnits;
            Assert.Equal(1.0, units.Milimeter.ConvertTo(units.Meter, 1000.0), 9);
        }
    }

    public class PageTests : SessionTest
    {
        // A document's pages (2D and 3D) and its file links; a link of another document is refused.
        [Fact]
        public void Pages_AndFileLinks()
        {
            Document doc = SelroLia.Application.NewDocument(false, false);
            Document other = SelroLia.Application.NewDocument(false, false);
            Page page = doc.GetPages().Single();
            Assert.Equal(PageType.Normal, page.PageType);
            Assert.NotSame(page, doc.Page3D);
            Assert.Equal(2, doc.GetPages().Count);

            FileLink link = page.FragmentForNewPageFileLink;
            Assert.Equal(link.InternalID, doc.FileLinks.Single().InternalID);
            Assert.Throws<InvalidOperationException>(() => page.FragmentForNewPageFileLink = other.GetPages().Single().FragmentForNewPageFileLink);
            other.Close();
            doc.Close();
        }
    }

    public class ParameterTests : SessionTest
    {
        // A parameter bound to a variable takes its value, in the parameter's unit however often it is set;
        // assigning a number unbinds it; IntValue truncates.
        [Fact]
        public void Parameter_BoundOrConstant()
        {
            Document doc = SelroLia.Application.NewDocument(false, false);
            doc.BeginChanges("v");
            Variable v = doc.CreateRealVariable("w", 2.9);
            doc.EndChanges();

            Parameter bound = v;
            Assert.Same(v, bound.Variable);
            Assert.Equal(2.9, bound.Value);
            Assert.True(bound.VarIndex >= 0);
            bound.Value = -2.9;
            Assert.Null(bound.Variable);
            Assert.Equal(-1, bound.VarIndex);
            Assert.Equal(-2, bound.IntValue);
            Assert.Equal(2, new Parameter(v).IntValue);

            CommonUnits units = SelroLia.Application.Units.CommonUnits;
            doc.BeginChanges("u");
            Variable length = doc.CreateRealVariable("l", 1000.0);
            length.Unit = units.Milimeter;
            doc.EndChanges();
            Parameter inMeters = length;
            inMeters.Unit = units.Meter;
            inMeters.Unit = units.Meter;
            Assert.Equal(1.0, inMeters.Value, 9);
            doc.Close();
        }
    }
}
