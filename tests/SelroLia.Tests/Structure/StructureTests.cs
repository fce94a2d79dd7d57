using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using SelroLia.Model;
using SelroLia.Model.Data.ProductStructure;
using SelroLia.Model.Structure;
using SelroLia.Tests.Core;
using Xunit;

namespace SelroLia.Tests.Structure
{
	public class StructureTests : SessionTest
	{
		static readonly Guid Pos = Guid.NewGuid(), Kind = Guid.NewGuid(), Length = Guid.NewGuid(), Run = Guid.NewGuid();

		/// <summary>The method a structure element type runs (found by Module1.TryLoadStaticMethod).</summary>
		public static object Touch(MethodCallContext context)
		{
			return context.Element;
		}

		static unsafe ProductStructure NewProductStructure(Document doc)
		{
			var scheme = new Scheme { Name = "BOM" };
			scheme.Parameters.Add(new ParameterDescriptor { UID = Pos, Name = "Pos" });
			scheme.Parameters.Add(new ParameterDescriptor { UID = Kind, Name = "Kind", GroupByColum = true });
			var grouping = new Grouping { Name = "By position" };
			grouping.SortRules.Add(new SortRuleItem { ParamID = Pos, compareType = SortRuleItem.CompareType.ctNumeric });
			scheme.ProdStructProps.Groupings.Add(grouping);
			var xml = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(xml))
				scheme.XMLSerialize(writer);
			Host.NewProductStructure((CTfw32Doc*)doc.GetDocument(), "BOM", xml.ToString());
			return doc.GetProductStructures().Single();
		}

		static RowElement AddRow(ProductStructure ps, int pos, string kind)
		{
			RowElement row = ps.AddElement();
			new RowElementCell(row, Pos).Value = pos;
			new RowElementCell(row, Kind).Text = kind;
			return row;
		}

		// A document's product structure is read with its scheme and rows; its groups follow 006's grouping
		// (numeric sort, group-by column), and the BOM is built over the same rows.
		[Fact]
		public void ProductStructureRowsGroupAndFormBom()
		{
			Document doc = Application.NewDocument(false, false);
			ProductStructure ps = NewProductStructure(doc);
			RowElement r10 = AddRow(ps, 10, "Parts"), r2 = AddRow(ps, 2, "Parts"), r5 = AddRow(ps, 5, "Assemblies");

			Assert.Equal(new[] { "Pos", "Kind" }, ps.GetScheme().Parameters.Select(p => p.Name));
			Assert.Equal(new[] { r10, r2, r5 }, ps.GetAllRowElements());
			ICollection<RowElementGroup> groups = ps.GetRowElementGroups(0);
			Assert.Equal(new[] { "Parts", "Assemblies" }, groups.Select(g => g.Name));
			Assert.Equal(new[] { r2, r10 }, groups.First().RowElements);
			Assert.Equal("10", (string)groups.First().Items[1].MergedCells[Pos]);

#pragma warning disable 618
			BOMData bom = doc.BOMData;
			Assert.Equal(3, bom.RecordCount);
			Assert.True(bom.DeleteRecord(0));
			Assert.False(bom.DeleteRecord(5));
			Assert.Equal(new[] { r2, r5 }, ps.GetAllRowElements());
#pragma warning restore 618
		}

		// An element's value is read through its type's parameter name and its info; its type's method runs
		// with a MethodCallContext naming the element.
		[Fact]
		public unsafe void ElementValuesInfoAndMethodRun()
		{
			Document doc = Application.NewDocument(false, false);
			Element elem = NewElement(doc);
			Assert.Equal("12.5", elem["Length"].GetAsString());
			Assert.Equal("Wire", elem.ElementType.Name);

			using (var copy = new ElementInfo())
			{
				copy.CopyDataFromElementInfo(new ElementInfo(Module1.GetInstanceSnapshot(elem.GetInstance(false)), elem));
				Assert.Equal(12.5, copy[Length].GetAsObject());
			}
			Assert.Same(elem, elem.RunMethod(Run, Array.Empty<object>()));
		}

		// The host evaluates an expression over an element's values, read through its ElementInfo; an expression
		// it cannot evaluate comes back as given.
		[Fact]
		public unsafe void ElementInfoEvaluatesExpressionOverValues()
		{
			Document doc = Application.NewDocument(false, false);
			Element elem = NewElement(doc);
			var info = new ElementInfo(Module1.GetInstanceSnapshot(elem.GetInstance(false)), elem);
			Assert.Equal("12.5", info[Length].GetAsString());
			Module1.SetSnapshotValue(Module1.GetInstanceSnapshot(elem.GetInstance(false)), Pos, Host.NewValue("Length*2"));
			Assert.Equal("25", info[Pos].GetExpressionResult());
			Assert.Equal("Length*", info.GetExpressionResult("Length*"));
		}

		// An element's addable links are the document's descriptors whose ends take the element and the object in
		// the direction asked.
		[Fact]
		public unsafe void AddableLinksFollowDescriptorEnds()
		{
			Document doc = Application.NewDocument(false, false);
			Element elem = NewElement(doc), other = NewElement(doc);
			CTFObject* link = Host.NewObject((CTfw32Doc*)doc.GetDocument(), ObjectType.StructureElementLinkDescriptor, 0);
			Host.SetField(link, "left", (IntPtr)Module1.GetInstanceType(elem.GetInstance(false)));
			Host.SetField(link, "right", (IntPtr)Module1.GetInstanceType(other.GetInstance(false)));
			var descriptor = (LinkDescriptor)ModelObject.FromHandle((IntPtr)link);
			Assert.Equal(new[] { descriptor }, elem.GetAddableLinks(other, true));
			Assert.Empty(elem.GetAddableLinks(other, false));
			Assert.Equal(new[] { descriptor }, other.GetAddableLinks(elem));
		}

		static unsafe Element NewElement(Document doc)
		{
			tftypes.DocType* type = Host.NewElementType((CTfw32Doc*)doc.GetDocument(), Guid.NewGuid(), "Wire", null);
			Module1.TypeParameters(type).Add(new HostStructParameter { Id = Length, SystemName = "Length" });
			Module1.TypeMethods(type).Add(new HostMethod { Id = Run, SystemName = "Touch", AssemblyName = typeof(StructureTests).Assembly.Location, TypeName = typeof(StructureTests).FullName, MethodName = "Touch" });
			tftypes.DocInstance* inst = Host.NewElement((CTfw32Doc*)doc.GetDocument(), type);
			Module1.SetSnapshotValue(Module1.GetInstanceSnapshot(inst), Length, Host.NewValue(12.5));
			return (Element)ModelObject.FromHandle((IntPtr)inst);
		}

		// Rules: an info over a deleted element, and a disposed own info, throw ObjectDisposedException; an unknown
		// method, an unknown grouping and an empty version grouping ID are refused; the structure list is read-only.
		[Fact]
		public unsafe void DisposedOwnersAndUnknownSelectorsAreRefused()
		{
			Document doc = Application.NewDocument(false, false);
			Element elem = NewElement(doc);
			var info = new ElementInfo(Module1.GetInstanceSnapshot(elem.GetInstance(false)), elem);
			Assert.Throws<ArgumentException>(() => elem.RunMethod(Guid.NewGuid(), Array.Empty<object>()));
			doc.DeleteObjects(new ObjectArray(elem), new DeleteOptions(true));
			Assert.Throws<ObjectDisposedException>(() => info[Length].GetAsObject());
			var own = new ElementInfo();
			own.Dispose();
			Assert.Throws<ObjectDisposedException>(() => own[Length].GetAsObject());

			ProductStructure ps = NewProductStructure(doc);
			Assert.Throws<ArgumentOutOfRangeException>(() => ps.GetRowElementGroups(Guid.NewGuid()));
			Assert.Throws<ArgumentOutOfRangeException>(() => ps.GetVersionGroups(Guid.Empty));
			Assert.Throws<NotSupportedException>(() => ((ICollection<ProductStructure>)doc.GetProductStructures()).Add(ps));
		}
	}
}
