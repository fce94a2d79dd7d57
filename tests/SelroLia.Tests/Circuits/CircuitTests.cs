using System;
using System.Linq;
using SelroLia;
using SelroLia.Model;
using SelroLia.Model.Circuits;
using SelroLia.Model.Structure;
using SelroLia.Tests.Core;
using Xunit;

namespace SelroLia.Tests.Circuits
{
	public unsafe class CircuitTests : SessionTest
	{
		static T HostObject<T>(Document doc, ObjectType type) where T : ModelObject
		{
			return (T)ModelObject.FromHandle((IntPtr)Host.NewObject(doc.GetDocument(), type, 0));
		}

		// A link drawn between two pins reports them as its terminal points; a wire added through it is found by
		// index and by wire, and is what the link links.
		[Fact]
		public void LinkReportsTerminalPointsAndWireConnections()
		{
			Document doc = Application.NewDocument(false, false);
			var link = HostObject<Link>(doc, ObjectType.CircuitLink);
			var start = HostObject<Element>(doc, ObjectType.StructureElement);
			var end = HostObject<Element>(doc, ObjectType.StructureElement);
			var wire = HostObject<Element>(doc, ObjectType.StructureElement);
			Host.SnapLink((void*)link.HandleForGet, (void*)start.HandleForGet, 1);
			Host.SnapLink((void*)link.HandleForGet, (void*)end.HandleForGet, 2);

			LinkTerminalPoint[] points = link.GetAllSnapPoints().ToArray();
			Assert.Equal(new[] { 1, 2 }, points.Select(p => p.GetPort()));
			Assert.Same(end, points[1].GetObject());

			link.AddWireConnectionInfo(wire, start, end);
			Assert.Same(end, link.GetWireConnectionInfo(0, false).End);
			Assert.Null(link.GetWireConnectionInfo(1, false));
			Assert.Same(start, link.GetWireConnectionInfo(wire, false).Start);
			Assert.Equal(new ModelObject[] { wire }, link.GetAllLinkedObjects());
		}
	}
}
