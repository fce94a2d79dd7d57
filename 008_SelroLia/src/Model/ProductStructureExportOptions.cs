/*
 * Base for the CSV and Excel export settings: grouping, target file and the silent flag.
 * GroupingUID is Guid.Empty and FilePath is null until set.
 */
using System;

namespace SelroLia.Model
{
	public abstract class ProductStructureExportOptions
	{
		private Guid m_groupingUID;
		private string m_filePath;
		private bool m_silent;

		public Guid GroupingUID
		{
			get
			{
				return m_groupingUID;
			}
			set
			{
				m_groupingUID = value;
			}
		}

		public string FilePath
		{
			get
			{
				return m_filePath;
			}
			set
			{
				m_filePath = value;
			}
		}

		public bool Silent
		{
			get
			{
				return m_silent;
			}
			set
			{
				m_silent = value;
			}
		}

		/// <summary>
		/// Shared by both exporters; None comes first, so it is the value of an unset field.
		/// </summary>
		public enum DecimalDelimiterType
		{
			None,
			Point,  // "."
			Comma   // ","

		}
	}
}
