using System.Collections.Generic;
using System.Xml.Serialization;

// The tables a tooltip's extended text can hold, written as <Table ...><Cell ...>text</Cell></Table>.
namespace SelroLia.CAD.Presentation.StdCmd.FormattedHint
{
	/// <summary>Where a table goes: above the extended text or below it.</summary>
	public enum Placement
	{
		Bottom,
		Top
	}

	public enum Alignment
	{
		Default,
		Left,
		Center,
		Right
	}

	public enum VAlignment
	{
		Default,
		Top,
		Center,
		Bottom
	}

	public enum FontWeight
	{
		Default,
		Normal,
		Bold
	}

	public enum FontSize
	{
		Default,
		Normal,
		Big
	}

	/// <summary>
	/// A table of a formatted hint. Rows and Columns give its least size; cells may lie beyond.
	/// </summary>
	[XmlRoot( "Table" )]
	public class Table
	{
		[XmlAttribute]
		public Placement Placement { get; set; }

		[XmlAttribute]
		public Alignment Alignment { get; set; }

		[XmlAttribute]
		public VAlignment VAlignment { get; set; }

		[XmlAttribute]
		public FontWeight FontWeight { get; set; }

		[XmlAttribute]
		public FontSize FontSize { get; set; }

		[XmlAttribute]
		public int Rows { get; set; }

		[XmlAttribute]
		public int Columns { get; set; }

		[XmlElement( "Cell" )]
		public List<Cell> Cells { get; set; } = new List<Cell>();
	}

	/// <summary>
	/// A cell of a table: its text and its place; its own formatting wins over the table's.
	/// </summary>
	public class Cell
	{
		[XmlAttribute]
		public int Row { get; set; }

		[XmlAttribute]
		public int Column { get; set; }

		[XmlAttribute]
		public Alignment Alignment { get; set; }

		[XmlAttribute]
		public VAlignment VAlignment { get; set; }

		[XmlAttribute]
		public FontWeight FontWeight { get; set; }

		[XmlAttribute]
		public FontSize FontSize { get; set; }

		[XmlText]
		public string Value { get; set; }
	}
}
