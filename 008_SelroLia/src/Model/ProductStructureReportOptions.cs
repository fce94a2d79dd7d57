/*
 * Settings for a product structure report: the selected row elements and the selected grouping.
 */
using System;
using System.Collections.Generic;

namespace SelroLia.Model
{
	public class ProductStructureReportOptions
	{
		private List<ObjectId> m_selectedRowElements;
		private Guid m_selectedGrouping;

		public ProductStructureReportOptions()
		{
			// Created here so the list is non-null unless the setter assigns null.
			m_selectedRowElements = new List<ObjectId>();
		}

		public List<ObjectId> SelectedRowElements
		{
			get
			{
				return m_selectedRowElements;
			}
			set
			{
				m_selectedRowElements = value;
			}
		}

		public Guid SelectedGrouping
		{
			get
			{
				return m_selectedGrouping;
			}
			set
			{
				m_selectedGrouping = value;
			}
		}
	}
}
