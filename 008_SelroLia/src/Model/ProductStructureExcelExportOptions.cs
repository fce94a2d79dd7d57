/*
 * Export settings for Excel output that add column selection, group headers, hierarchy info and
 * the decimal delimiter to the base options. There is no constructor, so a new instance has every
 * flag false, a null column list and DecimalDelimiterType.None.
 */
using System;
using System.Collections.Generic;

namespace SelroLia.Model
{
	public class ProductStructureExcelExportOptions : ProductStructureExportOptions
	{
		private List<Guid> m_selectedColumns;
		private bool m_onlyVisibleColumns;
		private bool m_exportGroupHeaders;
		private bool m_exportHierarchyInfo;
		private DecimalDelimiterType m_decimalDelimiter;

		public List<Guid>  SelectedColumns
		{
			get
			{
				return m_selectedColumns;
			}
			set
			{
				m_selectedColumns = value;
			}
		}

		public bool OnlyVisibleColumns
		{
			get
			{
				return m_onlyVisibleColumns;
			}
			set
			{
				m_onlyVisibleColumns = value;
			}
		}

		public bool ExportGroupHeaders
		{
			get
			{
				return m_exportGroupHeaders;
			}
			set
			{
				m_exportGroupHeaders = value;
			}
		}

		public bool ExportHierarchyInfo
		{
			get
			{
				return m_exportHierarchyInfo;
			}
			set
			{
				m_exportHierarchyInfo = value;
			}
		}

		public DecimalDelimiterType DecimalDelimiter
		{
			get
			{
				return m_decimalDelimiter;
			}
			set
			{
				m_decimalDelimiter = value;
			}
		}
	}
}
