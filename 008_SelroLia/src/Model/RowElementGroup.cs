/*
 * Result tree of grouping row elements. A group has a name, items and its row elements. Each item
 * holds its merged elements, merged cell values keyed by parameter Guid, and child groups, so
 * groups can nest to any depth. Constructors store the lists they are given, and the getters
 * return those same instances.
 */
using System;
using System.Collections.Generic;

namespace SelroLia.Model
{
	public class RowElementGroup
	{
		private string m_name;
		private List<Item> m_items;
		private List<RowElement> m_rowElems;

		internal RowElementGroup(string name, List<Item> items, List<RowElement> rowElems)
		{
			m_name = name;
			m_items = items;
			m_rowElems = rowElems;
		}

		public string Name
		{
			get
			{
				return m_name;
			}
		}

		public List<Item> Items
		{
			get
			{
				return m_items;
			}
		}


		public List<RowElement> RowElements
		{
			get
			{
				return m_rowElems;
			}
		}

		public class MergedCellValue
		{
			private string val;
			private SelroLia.Model.Units.Unit unit;

			public MergedCellValue(string value, SelroLia.Model.Units.Unit unit)
			{
				val = value;
				this.unit = unit;
			}

			/// <summary>
			/// Leaves the value and unit null until the properties are set.
			/// </summary>
			public MergedCellValue()
			{
			}

			#region Properties

			public string Value
			{
				get { return val; }
				set { val = value; }
			}

			public SelroLia.Model.Units.Unit Unit
			{
				get { return unit; }
				set { unit = value; }
			}
			#endregion

			#region Convert Methods

			public static implicit operator string(MergedCellValue val)
			{
				// A null instance converts to null instead of throwing, so
				// (string)(MergedCellValue)null is null.
				return val?.val;
			}

			#endregion
		}
		public class Item
		{
			private List<RowElementGroup> m_childGroups;
			private List<RowElement> m_mergedElements;
			private Dictionary<Guid, MergedCellValue> m_mergedCells;

			internal Item(List<RowElement> mergedElements, Dictionary<Guid, MergedCellValue> mergedCells, List<RowElementGroup> childGroups)
			{
				m_mergedElements = mergedElements;
				m_mergedCells = mergedCells;
				m_childGroups = childGroups;
			}

			public List<RowElement> MergedElements
			{
				get
				{
					return m_mergedElements;
				}
			}

			public Dictionary<Guid, MergedCellValue> MergedCells
			{
				get
				{
					return m_mergedCells;
				}
			}

			public List<RowElementGroup> ChildGroups
			{
				get
				{
					return m_childGroups;
				}
			}
		}
	}
}
