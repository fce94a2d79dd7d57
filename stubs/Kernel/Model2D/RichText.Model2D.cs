// Stand-in for the host CAD program's native kernel: rich texts. The rich document of a text object (a Rich.Document*
// is the text's own block) keeps its characters, the objects inserted among them (symbols, breaks, hyperlinks,
// fragments, pictures, each standing as one character), its tables with their cells, the cursor and the selection
// anchor, and the values set on it. Layout and rendering are the kernel's work: a refresh only counts itself.
using System;
using System.Collections.Generic;
using System.Text;
using SelroLia.Model.Model2D;

/// <summary>A place in a rich document: a character of the main text, or of a table's cell.</summary>
internal sealed class HostRichPos
{
	public IntPtr Table;
	public int Cell = -1;
	public int Char;

	public void Set(HostRichPos p) { Table = p.Table; Cell = p.Cell; Char = p.Char; }
	public bool Same(HostRichPos p) { return Table == p.Table && Cell == p.Cell && Char == p.Char; }
}

/// <summary>An object standing as one character of a rich text.</summary>
internal sealed class HostRichItem
{
	public Rich.InsObjectType Kind;
	public uint Code;
	public object Data;
	public IntPtr Block;
}

internal sealed class HostRichTable
{
	public IntPtr Doc;
	public int Offset;
	public int Columns;
	public List<IntPtr> Cells = new List<IntPtr>();
}

internal sealed class HostRichCell
{
	public IntPtr Table;
	public StringBuilder Text = new StringBuilder();
	public double Width = -1;
	public ColumnSizeMode WidthMode;
	public IntPtr Param;
}

internal sealed class HostRichDoc
{
	public StringBuilder Text = new StringBuilder();
	/// <summary>The inserted objects by the place of the character standing for them in the main text.</summary>
	public List<KeyValuePair<int, HostRichItem>> Items = new List<KeyValuePair<int, HostRichItem>>();
	/// <summary>Runs inserted with a format: start, length, format.</summary>
	public List<Tuple<int, int, CharFormat>> Formats = new List<Tuple<int, int, CharFormat>>();
	public List<IntPtr> Tables = new List<IntPtr>();
	public IntPtr CursorPos, AnchorPos, Cursor, Selection, DefaultFormat;
	/// <summary>The kind of cells the next InsertCells/ErasePath works on: true for columns.</summary>
	public bool ColumnWise;
	public int Refreshes;

	public HostRichPos Pos { get { return Host.Data<HostRichPos>(CursorPos); } }
	public HostRichPos Anchor { get { return Host.Data<HostRichPos>(AnchorPos); } }
	public bool SelectionEmpty { get { return Pos.Same(Anchor); } }

	/// <summary>The characters of the flow the position is in.</summary>
	public StringBuilder Flow(HostRichPos p)
	{
		if (p.Table == IntPtr.Zero)
			return Text;
		HostRichTable t = Host.Data<HostRichTable>(p.Table);
		return Host.Data<HostRichCell>(t.Cells[p.Cell]).Text;
	}

	/// <summary>Removes the characters [from, to) of the main text, with their objects and runs.</summary>
	void RemoveMain(int from, int to)
	{
		Text.Remove(from, to - from);
		Items.RemoveAll(i => i.Key >= from && i.Key < to);
		for (int i = 0; i < Items.Count; i++)
			if (Items[i].Key >= to)
				Items[i] = new KeyValuePair<int, HostRichItem>(Items[i].Key - (to - from), Items[i].Value);
		foreach (IntPtr t in Tables)
		{
			HostRichTable table = Host.Data<HostRichTable>(t);
			if (table.Offset >= to)
				table.Offset -= to - from;
		}
	}

	/// <summary>Deletes the selection, or the character after the cursor; false when there is nothing to delete.</summary>
	public bool Delete()
	{
		HostRichPos p = Pos, a = Anchor;
		if (!SelectionEmpty)
		{
			if (p.Table != a.Table || p.Cell != a.Cell)
			{
				// A selection over cells empties the selected cells.
				HostRichTable t = Host.Data<HostRichTable>(p.Table);
				for (int i = Math.Min(p.Cell, a.Cell); i <= Math.Max(p.Cell, a.Cell); i++)
					Host.Data<HostRichCell>(t.Cells[i]).Text.Clear();
				p.Char = 0;
				a.Set(p);
				return true;
			}
			int from = Math.Min(p.Char, a.Char), to = Math.Max(p.Char, a.Char);
			if (p.Table == IntPtr.Zero)
				RemoveMain(from, to);
			else
				Flow(p).Remove(from, to - from);
			p.Char = from;
			a.Set(p);
			return true;
		}
		StringBuilder flow = Flow(p);
		if (p.Char >= flow.Length)
			return false;
		if (p.Table == IntPtr.Zero)
			RemoveMain(p.Char, p.Char + 1);
		else
			flow.Remove(p.Char, 1);
		return true;
	}

	/// <summary>Puts the characters in at the cursor, in place of the selection; the cursor goes after them.</summary>
	public int Insert(string s)
	{
		if (!SelectionEmpty)
			Delete();
		HostRichPos p = Pos;
		int at = p.Char;
		Flow(p).Insert(at, s);
		if (p.Table == IntPtr.Zero)
		{
			for (int i = 0; i < Items.Count; i++)
				if (Items[i].Key >= at)
					Items[i] = new KeyValuePair<int, HostRichItem>(Items[i].Key + s.Length, Items[i].Value);
			foreach (IntPtr t in Tables)
			{
				HostRichTable table = Host.Data<HostRichTable>(t);
				if (table.Offset > at)
					table.Offset += s.Length;
			}
		}
		p.Char += s.Length;
		Anchor.Set(p);
		return at;
	}
}

namespace Rich
{
	internal enum InsObjectType
	{
		Symbol,
		LineBreak,
		PageBreak,
		InhibitWrap,
		InhibitHyphen,
		RaiseLower,
		Hyperlink,
		Fragment,
		Picture
	}

	internal unsafe partial struct Document
	{
		internal enum Command
		{
			Delete,
			SelectAll
		}

		HostRichDoc Data { get { fixed (Document* self = &this) return Host.RichDoc(self); } }

		/// <summary>Asks for column insertion; the next InsertCells inserts columns.</summary>
		internal bool InsertColumns() { Data.ColumnWise = true; return true; }

		internal bool InsertRows() { Data.ColumnWise = false; return true; }

		internal bool EraseColumns() { Data.ColumnWise = true; return true; }

		/// <summary>Rows are erased from the selected cell: refused when the cursor is not in a table.</summary>
		internal bool EraseRows() { HostRichDoc d = Data; d.ColumnWise = false; return d.Pos.Table != IntPtr.Zero; }

		/// <summary>How many rows or columns the selection covers.</summary>
		internal EraseWidth GetEraseWidth()
		{
			HostRichDoc d = Data;
			HostRichPos p = d.Pos, a = d.Anchor;
			if (p.Table == IntPtr.Zero || p.Table != a.Table)
				return new EraseWidth { Width = 1 };
			int columns = Host.Data<HostRichTable>(p.Table).Columns;
			int w = d.ColumnWise ? Math.Abs(p.Cell % columns - a.Cell % columns) : Math.Abs(p.Cell / columns - a.Cell / columns);
			return new EraseWidth { Width = (uint)w + 1 };
		}

		internal void SelectAll(IntPtr context)
		{
			fixed (Document* self = &this)
				Module1.rog(self, Command.SelectAll, 0);
		}

		/// <summary>Cells can be merged when the selection runs over two or more cells of one table.</summary>
		internal bool MergeCells()
		{
			HostRichDoc d = Data;
			return d.Pos.Table != IntPtr.Zero && d.Pos.Table == d.Anchor.Table && d.Pos.Cell != d.Anchor.Cell;
		}

		/// <summary>The texts of the selected cells are joined in the first; the others are left empty.</summary>
		internal void MergeCellsExecute(IntPtr context)
		{
			HostRichDoc d = Data;
			HostRichTable t = Host.Data<HostRichTable>(d.Pos.Table);
			int first = Math.Min(d.Pos.Cell, d.Anchor.Cell), last = Math.Max(d.Pos.Cell, d.Anchor.Cell);
			StringBuilder into = Host.Data<HostRichCell>(t.Cells[first]).Text;
			for (int i = first + 1; i <= last; i++)
			{
				StringBuilder text = Host.Data<HostRichCell>(t.Cells[i]).Text;
				into.Append(text.ToString());
				text.Clear();
			}
			d.Pos.Cell = first;
			d.Pos.Char = into.Length;
			d.Anchor.Set(d.Pos);
		}
	}

	internal struct EraseWidth
	{
		internal uint Width;

		internal uint GetRichWidth() { return Width; }
	}

	internal unsafe partial struct Table
	{
		HostRichTable Data { get { fixed (Table* self = &this) return Host.Data<HostRichTable>(self); } }

		internal bool IsColumn() { return Data.Columns > 0; }

		internal uint GetColumnsCount() { return (uint)Data.Columns; }

		internal uint GetCellsCount() { return (uint)Data.Cells.Count; }

		internal CellView* GetCell(int index)
		{
			List<IntPtr> cells = Data.Cells;
			return index >= 0 && index < cells.Count ? (CellView*)cells[index] : null;
		}
	}

	internal unsafe partial struct CellView
	{
		HostRichCell Data { get { fixed (CellView* self = &this) return Host.Data<HostRichCell>(self); } }

		/// <summary>Puts count new columns (or rows, as the document was asked) before or after this cell's.</summary>
		internal void InsertCells(bool before, uint count, bool select, IntPtr context)
		{
			HostRichCell cell = Data;
			HostRichTable t = Host.Data<HostRichTable>(cell.Table);
			HostRichDoc d = Host.RichDoc((void*)t.Doc);
			int index, rows = t.Cells.Count / t.Columns;
			fixed (CellView* self = &this)
				index = t.Cells.IndexOf((IntPtr)self);
			if (d.ColumnWise)
			{
				int column = index % t.Columns + (before ? 0 : 1);
				for (int r = rows - 1; r >= 0; r--)
					for (int i = 0; i < count; i++)
						t.Cells.Insert(r * t.Columns + column, Host.NewRichCell(cell.Table));
				t.Columns += (int)count;
			}
			else
			{
				int row = index / t.Columns + (before ? 0 : 1);
				for (int i = 0; i < count * t.Columns; i++)
					t.Cells.Insert(row * t.Columns, Host.NewRichCell(cell.Table));
			}
		}

		/// <summary>Erases width columns (or rows) from this cell's on.</summary>
		internal void ErasePath(uint width, bool a, bool b)
		{
			HostRichCell cell = Data;
			HostRichTable t = Host.Data<HostRichTable>(cell.Table);
			HostRichDoc d = Host.RichDoc((void*)t.Doc);
			int index, rows = t.Cells.Count / t.Columns;
			fixed (CellView* self = &this)
				index = t.Cells.IndexOf((IntPtr)self);
			if (d.ColumnWise)
			{
				int column = index % t.Columns, n = Math.Min((int)width, t.Columns - column);
				for (int r = rows - 1; r >= 0; r--)
					t.Cells.RemoveRange(r * t.Columns + column, n);
				t.Columns -= n;
			}
			else
			{
				int row = index / t.Columns, n = Math.Min((int)width, rows - row);
				t.Cells.RemoveRange(row * t.Columns, n * t.Columns);
			}
			d.Pos.Table = IntPtr.Zero;
			d.Pos.Cell = -1;
			d.Pos.Char = t.Offset;
			d.Anchor.Set(d.Pos);
		}

		internal void SetParamVoid(void* data) { Data.Param = (IntPtr)data; }
	}

	internal unsafe partial struct Position { }
	internal unsafe partial struct Cursor { }
	internal unsafe partial struct Selection { }
	internal unsafe partial struct HyperlinkProperties { }
	internal unsafe partial struct CharFormat { }
	internal unsafe partial struct MetafileProperties { }
	internal unsafe partial struct TextParagraphItem { }
	internal unsafe partial struct ParaFormat { }

	namespace ip { internal unsafe partial struct DataItem { } }
	namespace io { internal unsafe partial struct DataItem { } }
}

internal static unsafe partial class Host
{
	/// <summary>The rich document of a text block, made on first use with its cursor, selection and default format.</summary>
	internal static HostRichDoc RichDoc(void* text)
	{
		HostRichDoc d = Field<HostRichDoc>(text, "rich");
		if (d == null)
		{
			d = new HostRichDoc();
			d.CursorPos = Alloc(16, new HostRichPos());
			d.AnchorPos = Alloc(16, new HostRichPos());
			d.Cursor = Alloc(16, d);
			d.Selection = Alloc(16, d);
			d.DefaultFormat = Alloc(16, null);
			SetField(text, "rich", d);
		}
		return d;
	}

	internal static IntPtr NewRichCell(IntPtr table) { return Alloc(16, new HostRichCell { Table = table }); }

	/// <summary>Puts an empty table of columns x rows in the text at the character offset.</summary>
	internal static Rich.Table* NewRichTable(void* text, int offset, int columns, int rows)
	{
		HostRichDoc d = RichDoc(text);
		HostRichTable t = new HostRichTable { Doc = (IntPtr)text, Offset = offset, Columns = columns };
		IntPtr block = Alloc(16, t);
		for (int i = 0; i < columns * rows; i++)
			t.Cells.Add(NewRichCell(block));
		int at = 0;
		while (at < d.Tables.Count && Data<HostRichTable>(d.Tables[at]).Offset <= offset)
			at++;
		d.Tables.Insert(at, block);
		return (Rich.Table*)block;
	}
}

internal static unsafe partial class Module1
{
	static HostRichDoc RichOf(Rich.Cursor* cursor) { return Host.Data<HostRichDoc>(cursor); }

	/// <summary>Whether an object of the kind may be put at the cursor: none goes in a cell selection over cells.</summary>
	internal static bool rpn(Rich.Document* doc, Rich.InsObjectType kind)
	{
		HostRichDoc d = Host.RichDoc(doc);
		return d.Pos.Table == d.Anchor.Table && d.Pos.Cell == d.Anchor.Cell;
	}

	/// <summary>Puts an object of the kind (a symbol with its code) at the cursor.</summary>
	internal static void rpp(Rich.Document* doc, Rich.InsObjectType kind, uint code, int data)
	{
		Host.Data<HostRichItem>(RichInsertItem(doc, kind, null)).Code = code;
	}

	/// <summary>Puts an object at the cursor as one character; gives its block (data: a hyperlink's properties).</summary>
	internal static IntPtr RichInsertItem(Rich.Document* doc, Rich.InsObjectType kind, void* data)
	{
		HostRichDoc d = Host.RichDoc(doc);
		HostRichItem item = new HostRichItem { Kind = kind, Data = data != null ? Host.Data<object>(data) : null };
		item.Block = Host.Alloc(16, item);
		bool main = d.Pos.Table == IntPtr.Zero || !d.SelectionEmpty && d.Anchor.Table == IntPtr.Zero;
		int at = d.Insert("\uFFFC");
		if (main)
			d.Items.Add(new KeyValuePair<int, HostRichItem>(at, item));
		return item.Block;
	}

	/// <summary>The file link of an inserted fragment or picture, made on first use.</summary>
	internal static FileLinkRef* RichItemLink(void* item)
	{
		HostRichItem i = Host.Data<HostRichItem>(item);
		if (!(i.Data is IntPtr))
			i.Data = (IntPtr)NativeMethods.NewFileLink(null);
		return (FileLinkRef*)(IntPtr)i.Data;
	}

	internal static Rich.HyperlinkProperties* RichNewHyperlink() { return (Rich.HyperlinkProperties*)Host.Alloc(16, new object[2]); }

	/// <summary>Keeps a hyperlink's shown text and its target (an address, a file, a macro, objects, a page).</summary>
	internal static Rich.HyperlinkProperties* RichSetHyperlink(Rich.HyperlinkProperties* properties, string text, object target)
	{
		object[] p = Host.Data<object[]>(properties);
		p[0] = text;
		p[1] = target;
		return properties;
	}

	/// <summary>Makes the link name the file the other names.</summary>
	internal static void omh(FileLinkRef* link, FileLinkRef* from)
	{
		HostFileLink l = Host.Data<HostFileLink>(link), f = Host.Data<HostFileLink>(from);
		l.Path = f.Path;
		l.Embedded = f.Embedded;
	}

	/// <summary>Puts the characters at the cursor; false when the selection runs over cells.</summary>
	internal static bool RichInsertText(Rich.Document* doc, string text, CharFormat? format)
	{
		HostRichDoc d = Host.RichDoc(doc);
		if (!rpn(doc, Rich.InsObjectType.Symbol) && !d.SelectionEmpty)
			return false;
		int at = d.Insert(text ?? string.Empty);
		if (format.HasValue && d.Pos.Table == IntPtr.Zero)
			d.Formats.Add(Tuple.Create(at, (text ?? string.Empty).Length, format.Value));
		return true;
	}

	internal static bool rhv(Rich.Document* doc) { return Host.Field<bool>(doc, "showVariableNames"); }
	internal static void rhw(Rich.Document* doc, bool value) { Host.SetField(doc, "showVariableNames", value); }

	/// <summary>Refreshes the text's layout: the kernel's work, counted only.</summary>
	internal static void rpo(Rich.Document* doc, int from, bool all, bool redraw) { Host.RichDoc(doc).Refreshes++; }

	internal static bool rog(Rich.Document* doc, Rich.Document.Command command, int data)
	{
		HostRichDoc d = Host.RichDoc(doc);
		switch (command)
		{
			case Rich.Document.Command.Delete:
				return d.Delete();
			case Rich.Document.Command.SelectAll:
				// Selects the whole flow the cursor is in.
				d.Anchor.Set(d.Pos);
				d.Anchor.Char = 0;
				d.Pos.Char = d.Flow(d.Pos).Length;
				return true;
		}
		return false;
	}

	/// <summary>Whether the selection may be deleted: the text is not read-only.</summary>
	internal static bool rof(Rich.Document* doc) { return !Host.Field<bool>(doc, "readOnly"); }

	internal static Rich.Selection* rht(Rich.Document* doc) { return (Rich.Selection*)Host.RichDoc(doc).Selection; }
	internal static Rich.Cursor* rhr(Rich.Document* doc) { return (Rich.Cursor*)Host.RichDoc(doc).Cursor; }
	internal static bool riw(Rich.Selection* selection) { return Host.Data<HostRichDoc>(selection).SelectionEmpty; }
	internal static Rich.Position* riu(Rich.Selection* selection) { return (Rich.Position*)Host.Data<HostRichDoc>(selection).CursorPos; }
	internal static Rich.Position* riv(Rich.Selection* selection) { return (Rich.Position*)Host.Data<HostRichDoc>(selection).AnchorPos; }
	internal static Rich.Position* ris(Rich.Cursor* cursor) { return (Rich.Position*)RichOf(cursor).CursorPos; }

	/// <summary>Moves the cursor to the position.</summary>
	internal static void rqq(Rich.Cursor* cursor, Rich.Position* position, bool update) { RichOf(cursor).Pos.Set(Host.Data<HostRichPos>(position)); }

	/// <summary>Clears the selection: the anchor comes to the cursor.</summary>
	internal static void roe(Rich.Selection* selection, bool a, bool b) { HostRichDoc d = Host.Data<HostRichDoc>(selection); d.Anchor.Set(d.Pos); }

	internal static void rqp(Rich.Document* doc, bool redraw) { }

	internal static double rhi(Rich.Document* doc) { return Host.Field<double>(Host.RichDoc(doc).DefaultFormat.ToPointer(), "size"); }
	internal static Rich.CharFormat* rhk(Rich.Document* doc) { return (Rich.CharFormat*)Host.RichDoc(doc).DefaultFormat; }

	internal static void RichSetDefaultFont(Rich.CharFormat* format, string name, double size, uint color, bool italic)
	{
		Host.SetField(format, "name", name);
		Host.SetField(format, "size", size);
		Host.SetField(format, "color", color);
		Host.SetField(format, "italic", italic);
	}

	/// <summary>The table after the given one (the first for null) in the text's order, or null.</summary>
	internal static Rich.Table* mgt(Rich.Document* doc, bool all, Rich.Table* table)
	{
		List<IntPtr> tables = Host.RichDoc(doc).Tables;
		int next = table == null ? 0 : tables.IndexOf((IntPtr)table) + 1;
		return next > 0 || table == null ? (next < tables.Count ? (Rich.Table*)tables[next] : null) : null;
	}

	internal static bool luc(Rich.Document* doc) { return Host.Field<bool>(doc, "tableOnly"); }

	/// <summary>Makes the text hold tables only: refused while it holds other characters.</summary>
	internal static bool rno(Rich.Document* doc, bool value, bool update)
	{
		HostRichDoc d = Host.RichDoc(doc);
		if (value && (d.Tables.Count == 0 || d.Text.Length > 0))
			return false;
		Host.SetField(doc, "tableOnly", value);
		return true;
	}

	internal static double rhq(Rich.Document* doc) { return Host.Field<double>(doc, "indexScale", 1.0); }
	internal static void rhp(Rich.Document* doc, double value) { Host.SetField(doc, "indexScale", value); }
	internal static double rho(Rich.Document* doc) { return Host.Field<double>(doc, "fractionScale", 1.0); }
	internal static void rhn(Rich.Document* doc, double value) { Host.SetField(doc, "fractionScale", value); }

	/// <summary>The text's product-structure and report-prototype file links, made on first use.</summary>
	internal static FileLinkRef* rnl(TFTEXT* text) { return TextLink(text, "productStructureFile"); }
	internal static FileLinkRef* rnk(TFTEXT* text) { return TextLink(text, "reportPrototypeFile"); }

	static FileLinkRef* TextLink(TFTEXT* text, string name)
	{
		IntPtr link = Host.Field<IntPtr>(text, name);
		if (link == IntPtr.Zero)
			Host.SetField(text, name, link = (IntPtr)NativeMethods.NewFileLink(null));
		return (FileLinkRef*)link;
	}

	/// <summary>A place of a rich text as the API counts it: character, table index, cell index.</summary>
	internal static void RichGetPosition(Rich.Document* doc, Rich.Position* position, out int character, out int table, out int cell)
	{
		HostRichPos p = Host.Data<HostRichPos>(position);
		character = p.Char;
		table = p.Table == IntPtr.Zero ? -1 : Host.RichDoc(doc).Tables.IndexOf(p.Table);
		cell = p.Cell;
	}

	/// <summary>Fills the position with the character of the cell (a null cell: of the main text).</summary>
	internal static void RichSetPosition(Rich.Position* position, Rich.CellView* cell, uint character)
	{
		HostRichPos p = Host.Data<HostRichPos>(position);
		if (cell == null)
		{
			p.Table = IntPtr.Zero;
			p.Cell = -1;
		}
		else
		{
			p.Table = Host.Data<HostRichCell>(cell).Table;
			p.Cell = Host.Data<HostRichTable>(p.Table).Cells.IndexOf((IntPtr)cell);
		}
		p.Char = (int)character;
	}

	internal static Rich.Position* RichNewPosition() { return (Rich.Position*)Host.Alloc(16, new HostRichPos()); }

	internal static void RichFreePosition(Rich.Position* position) { Host.Free(position); }

	internal static int RichTableOffset(Rich.Table* table) { return Host.Data<HostRichTable>(table).Offset; }

	internal static int RichCellTextLength(Rich.CellView* cell) { return Host.Data<HostRichCell>(cell).Text.Length; }

	internal static void RichSetCellWidth(Rich.CellView* cell, double width, ColumnSizeMode mode)
	{
		HostRichCell c = Host.Data<HostRichCell>(cell);
		c.Width = width;
		c.WidthMode = mode;
	}

	/// <summary>The selection runs from the anchor at the start of the first cell to the cursor at the end of the last.</summary>
	internal static void RichSelectCells(Rich.Document* doc, Rich.CellView* first, Rich.CellView* last)
	{
		HostRichDoc d = Host.RichDoc(doc);
		RichSetPosition((Rich.Position*)d.AnchorPos, first, 0);
		RichSetPosition((Rich.Position*)d.CursorPos, last, (uint)Host.Data<HostRichCell>(last).Text.Length);
	}
}
