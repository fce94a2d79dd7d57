using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using SelroLia.Model.Data.ProductStructure;

namespace SelroLia.Model
{
	public partial class ProductStructure
	{
		public override ObjectType GroupType => ObjectType.ProductStruct;

		/// <summary>
		/// Every row element of the structure, in the order the structure holds them.
		/// </summary>
		public unsafe ICollection<RowElement> GetAllRowElements()
		{
			var result = new List<RowElement>();
			foreach (IntPtr row in Module1.PsGetRows(GetPS(false)))
				result.Add(Module1.ModelObjectFromPointer<RowElement>((CTFObject*)row));
			GC.KeepAlive(this);
			return result;
		}

		public unsafe RowElement AddElement()
		{
			RowElement result = Module1.ModelObjectFromPointer<RowElement>(Module1.PsAddRow(GetPS(true)));
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// The columns of the scheme, in column order.
		/// </summary>
		internal List<ColumnInfo> GetColumnInfos()
		{
			var result = new List<ColumnInfo>();
			Scheme scheme = GetScheme();
			if (scheme != null)
				foreach (ParameterDescriptor parameter in scheme.Parameters)
					result.Add(new ColumnInfo { Name = parameter.Name, ID = parameter.UID });
			return result;
		}

		/// <summary>
		/// The native scheme is the XML its settings are saved to; it is read into a new Scheme.
		/// </summary>
		static Scheme SchemeFromNative(string schemeXml)
		{
			if (string.IsNullOrEmpty(schemeXml))
				return null;
			var document = new XmlDocument();
			document.LoadXml(schemeXml);
			var scheme = new Scheme();
			return scheme.XMLDeserialize(document.DocumentElement) ? scheme : null;
		}

		/// <summary>
		/// Groups the row elements by the grouping chosen by ID or, when the ID is empty, by index
		/// (-1 for the first); the rows are ordered by the grouping's sort rules.
		/// </summary>
		ICollection<RowElementGroup> getRowElementGroups(Guid groupingID, int groupingIndex)
		{
			Scheme scheme = GetScheme();
			if (scheme == null)
				return new List<RowElementGroup>();

			Groupings groupings = scheme.ProdStructProps.Groupings;
			Grouping grouping = null;
			if (groupingID != Guid.Empty)
			{
				foreach (Grouping g in groupings)
					if (g.UID == groupingID)
						grouping = g;
			}
			else if (Math.Max(groupingIndex, 0) < groupings.Count)
				grouping = groupings[Math.Max(groupingIndex, 0)];
			if (grouping == null)
				throw new ArgumentOutOfRangeException(groupingID != Guid.Empty ? "groupingID" : "groupingIndex");

			var rows = new List<RowElement>(GetAllRowElements());
			var order = new List<RowElement>(rows);
			order.Sort((a, b) =>
			{
				foreach (SortRuleItem rule in grouping.SortRules)
				{
					int c = CompareCells(rule, a.GetCellText(rule.ParamID), b.GetCellText(rule.ParamID));
					if (c != 0)
						return c;
				}
				return rows.IndexOf(a).CompareTo(rows.IndexOf(b));
			});

			// A column marked group-by splits the rows into one group per value, in the order the
			// values first come; without one all rows form one group named after the grouping.
			ParameterDescriptor groupBy = null;
			foreach (ParameterDescriptor parameter in scheme.Parameters)
				if (groupBy == null && parameter.GroupByColum)
					groupBy = parameter;

			var result = new List<RowElementGroup>();
			var byName = new Dictionary<string, RowElementGroup>();
			foreach (RowElement row in order)
			{
				string name = groupBy != null ? row.GetCellText(groupBy.UID) ?? string.Empty : grouping.Name;
				RowElementGroup group;
				if (!byName.TryGetValue(name, out group))
				{
					group = new RowElementGroup(name, new List<RowElementGroup.Item>(), new List<RowElement>());
					byName.Add(name, group);
					result.Add(group);
				}
				var cells = new Dictionary<Guid, RowElementGroup.MergedCellValue>();
				foreach (ParameterDescriptor parameter in scheme.Parameters)
					cells[parameter.UID] = new RowElementGroup.MergedCellValue(row.GetCellText(parameter.UID), row.GetCellUnit(parameter.UID));
				group.Items.Add(new RowElementGroup.Item(new List<RowElement> { row }, cells, new List<RowElementGroup>()));
				group.RowElements.Add(row);
			}
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Compares two cell texts by one sort rule; empty values go first or last as the rule says.
		/// </summary>
		static int CompareCells(SortRuleItem rule, string a, string b)
		{
			bool emptyA = string.IsNullOrEmpty(a), emptyB = string.IsNullOrEmpty(b);
			if (emptyA || emptyB)
				return emptyA == emptyB ? 0 : (emptyA == rule.fEmptyRecordToBegin ? -1 : 1);

			int c;
			double x, y;
			bool numeric = rule.compareType == SortRuleItem.CompareType.ctNumeric || rule.compareType == SortRuleItem.CompareType.ctMixedNumeric;
			if (numeric && double.TryParse(a, NumberStyles.Float, CultureInfo.InvariantCulture, out x) && double.TryParse(b, NumberStyles.Float, CultureInfo.InvariantCulture, out y))
				c = x.CompareTo(y);
			else
				c = string.CompareOrdinal(a, b);
			return rule.fAscending ? c : -c;
		}

		/// <summary>
		/// Version groups are computed by the kernel from the versions the structure was made for.
		/// </summary>
		unsafe VersionGroupingResult getVersionGroups(Guid groupingID, VersionGroupingType type)
		{
			VersionGroupingResult result = Module1.PsGetVersionGroups(GetPS(false), groupingID, type);
			GC.KeepAlive(this);
			return result;
		}
	}
}
