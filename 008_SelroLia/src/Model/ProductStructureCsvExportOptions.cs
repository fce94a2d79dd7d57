/*
 * Export settings for CSV output, adding text, field and decimal delimiter choices to the base
 * options. Every value is a plain field with no checks. Because both Default members equal 0, a
 * new instance already holds the default text and field delimiters.
 */
using System;
using System.Collections.Generic;

namespace SelroLia.Model
{
	public class ProductStructureCsvExportOptions : ProductStructureExportOptions
	{
		public enum TextDelimiterType
		{
			None = 0,
			SingleQuote = 1,//"'"
			DoubleQuote = 2,//"\"",
			/// <summary>
			/// Default is an alias of None, value 0, which is also what an unset field holds.
			/// </summary>
			Default = TextDelimiterType.None
		}

		public enum FieldDelimiterType
		{
			SemiColon = 0,  // ";"
			Colon = 1,      // ":"
			Comma = 2,      // ","
			Space = 3,      // " "
			Tab = 4,        // "\t"   tabulation
			/// <summary>
			/// Default is an alias of SemiColon, value 0, so an unset field already means
			/// semicolon.
			/// </summary>
			Default = FieldDelimiterType.SemiColon
		}

		private bool m_onlyVisibleColumns;
		private bool m_exportHierarchyInfo;
		private DecimalDelimiterType m_decimalDelimiter;
		private TextDelimiterType m_textDelimiter;
		private FieldDelimiterType m_fieldDelimiter;
		/// <summary>
		/// Null until assigned, since no constructor creates a list.
		/// </summary>
		private List<Guid> m_selectedColumns;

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

		public TextDelimiterType TextDelimiter
		{
			get
			{
				return m_textDelimiter;
			}
			set
			{
				m_textDelimiter = value;
			}
		}

		public FieldDelimiterType FieldDelimiter
		{
			get
			{
				return m_fieldDelimiter;
			}
			set
			{
				m_fieldDelimiter = value;
			}
		}

		public List<Guid> SelectedColumns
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
	}
}
