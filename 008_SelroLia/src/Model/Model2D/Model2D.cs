/*
 * Wraps a native rich-text table in the Table struct, and defines option types for tables,
 * hyperlinks and spreadsheet export. A Table holds a raw pointer to the native table and the
 * RichText that owns it. Its members check edit mode through that RichText, validate cell indices,
 * turn them into native cells through NativeTable, and then call the native document or the
 * RichText. Structural edits finish with Update. Row and column deletion and merging act on the
 * current selection, so SetSelection runs before the native command. The hyperlink classes
 * validate each value in its setter.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SelroLia.Model.Model2D
{
	using SelroLia.CAD.Strings;
	using SelroLia.Drawing;
	using SelroLia.Model;

	public partial struct Table
	{
		/// <summary>
		/// Describes the shape of a new table. The unsigned counts are cast to int, so a value such
		/// as 3 stays 3, but counts above int.MaxValue wrap to negative numbers.
		/// </summary>
		public struct CreationSettings
		{
			public CreationSettings(UInt32 c,UInt32 r,double w)
			{
				Columns = (int)c;
				Rows = (int)r;
				ColumnsWidth = w;
			}
			public CreationSettings(UInt32 c,UInt32 r)
			{
				Columns = (int)c;
				Rows = (int)r;
				// -1 marks that no column width was given, as opposed to an explicit width.
				ColumnsWidth = -1;
			}
			public int Columns,Rows;
			public double ColumnsWidth;
		}
		public enum TableHAlign
		{
			Left,Center,Right
		}

		public enum TextDirection
		{
			Normal,
			BottomToTop,
			TopToBottom,
			Overwinded,
		}

		public enum TextVAlign
		{
			Top,Center,Bottom
		}

		public struct VertHorParams
		{
			public double Vertical,Horizontal;
		}

		public struct Border
		{
			public enum BorderType
			{
				Top,
				InternalVertical,
				Bottom,
				Left,
				InternalHorizontal,
				Right,
				Count,
			}

			/// <summary>
			/// DefaultColor chooses between Color and the table's default border colour, which is
			/// held in CellProperties.DefaultBorderColor.
			/// </summary>
			public bool Visible,DefaultColor;
			public int Color;
			public double Width;
			public BorderType Type;
		}

		/// <summary>
		/// Holds one set of table, row and cell formatting values; Borders stays null until
		/// Initialize runs.
		/// </summary>
		public struct CellProperties
		{
			public TableHAlign TableHAlign;
			public double TableLeftOffset;
			public VertHorParams HalfCellSpace;
			public VertHorParams DefaultFields;
			public Border[] Borders;

			public int DefaultBorderColor;
			public double DefaultBorderWidth;

			public double RowHeight;
			public SizeMode RowHeightMode;
			public double RowHeightParameter;
			public bool RowWrap;
			public bool RowFromNewRect;
			public double CellWidth;
			public ColumnSizeMode CellWidthMode;

			public TextVAlign CellTextVAlign;
			public TextDirection TextDirection;

			/// <summary>
			/// When this is set, DefaultFields is meant to apply instead of Fields.
			/// </summary>
			public bool useDefaultFields;
			public VertHorParams Fields;
			
			public bool FillCell;
			public int CellFillColor;

			public bool TableOnly;

			/// <summary>
			/// Allocates one Border per BorderType below Count, which is six entries, and gives
			/// each entry the type equal to its index. For example, Borders[3].Type is Left, so
			/// callers can look up a border by casting its BorderType to int. All other Border
			/// fields stay at their default values.
			/// </summary>
			internal void Initialize()
			{
				Borders = new Border[(int)Border.BorderType.Count];
				int i = 0;
				do
				{
					Borders[i].Type = (Border.BorderType)i;
					++i;
				}
				while(i < (int)Border.BorderType.Count);
			}

		}

		public enum InsertProperties
		{
			Before,
			After
		}

		/// <summary>
		/// Wraps an existing native table without copying it. The Table is only valid while that
		/// native table and the given RichText stay alive.
		/// </summary>
		internal unsafe Table(Rich.Table *table,RichText text)
		{
			unsafe
			{
				NativeTable = table;
			}
			this.repText = text;
		}



		/// <summary>
		/// Returns the native column count when the native table reports columns. Otherwise it
		/// returns UInt32.MaxValue cast to int, which in an unchecked context is -1.
		/// </summary>
		public int ColumnCount
		{
			get
			{
				unsafe
				{
					if(!repText.isEditing)
						repText.CallError(RichText.ErrorCode.EditModeNotSet);
					UInt32 res;
					if(NativeTable->IsColumn())
						res = NativeTable->GetColumnsCount();
					else
						res = UInt32.MaxValue;
					return (int)res;
				}
			}
		}

		/// <summary>
		/// Returns the native cell pointer for a cell index as an IntPtr. Valid indices run from 0
		/// to CellCount - 1.
		/// </summary>
		public IntPtr GetCellHandle(UInt32 cell)
		{
			unsafe
			{
				if(!repText.isEditing)
					repText.CallError(RichText.ErrorCode.EditModeNotSet);

				if(cell >= CellCount)
					repText.CallError(RichText.ErrorCode.BadPosition);
				IntPtr i = new IntPtr(NativeTable->GetCell((int)cell));
				return i;
			}
		}

		/// <summary>
		/// The cell index chooses the native cell where the insertion starts.
		/// InsertProperties.Before becomes true for InsertCells and After becomes false. The insert
		/// runs only if the read-side document's InsertColumns check succeeds; otherwise the
		/// failure is reported through CallError. Update runs on both paths.
		/// </summary>
		public void InsertColumns( UInt32 count,
								   UInt32 cell,
								   InsertProperties props)
		{
			unsafe
			{
				if(!repText.isEditing)
					repText.CallError(RichText.ErrorCode.EditModeNotSet);

				if(cell>=CellCount)
					repText.CallError(RichText.ErrorCode.BadPosition);

				if(repText.repGet->InsertColumns())
				{
					Rich.CellView *start = NativeTable->GetCell((int)cell);
					byte b = (byte)((props==InsertProperties.Before) ? 1:0);
					start->InsertCells( b != 0,count,false,IntPtr.Zero);
				}
				else
					repText.CallError(RichText.ErrorCode.InsertColumnsOperationFailed);

				repText.Update();
			}
		}
		
		/// <summary>
		/// Follows the same steps as InsertColumns, but the native check is InsertRows, and a
		/// failure reports InsertRowsOperationFailed.
		/// </summary>
		public void InsertRows( UInt32 count,
								UInt32 cell,
								InsertProperties props)
		{
			unsafe
			{
				if(!repText.isEditing)
					repText.CallError(RichText.ErrorCode.EditModeNotSet);

				if(cell>=CellCount)
					repText.CallError(RichText.ErrorCode.BadPosition);

				if(repText.repGet->InsertRows())
				{
					Rich.CellView *start = NativeTable->GetCell((int)cell);
					byte b = (byte)((props==InsertProperties.Before) ? 1:0);
					start->InsertCells( b != 0,count,false,IntPtr.Zero);
				}
				else
					repText.CallError(RichText.ErrorCode.InsertRowsOperationFailed);

				repText.Update();
			}
		}

		/// <summary>
		/// Selects only the given cell so that the document's EraseColumns check applies to its
		/// column. The document then supplies an erase width, and ErasePath removes that width
		/// starting at the cell.
		/// </summary>
		public void DeleteColumn(UInt32 cell)
		{
			unsafe
			{
				if(!repText.isEditing)
					repText.CallError(RichText.ErrorCode.EditModeNotSet);

				if(cell>=CellCount)
					repText.CallError(RichText.ErrorCode.BadPosition);

				Rich.Document *doc = repText.repSet;
				SetSelection(cell,cell);
				if(doc->EraseColumns())
				{
					UInt32 width = doc->GetEraseWidth().GetRichWidth();
					Rich.CellView *from = NativeTable->GetCell((int)cell);
					
					from->ErasePath(width,false,false);
				}
				else
					repText.CallError(RichText.ErrorCode.DeleteOperationFailed);

				repText.Update();
			}
		}

		/// <summary>
		/// Follows the same select, check and ErasePath steps as DeleteColumn, but uses the
		/// document's EraseRows check.
		/// </summary>
		public void DeleteRow(UInt32 cell)
		{
			unsafe
			{
				if(!repText.isEditing)
					repText.CallError(RichText.ErrorCode.EditModeNotSet);

				if(cell>=CellCount)
					repText.CallError(RichText.ErrorCode.BadPosition);

				Rich.Document *doc = repText.repSet;
				SetSelection(cell,cell);
				if(doc->EraseRows())
				{
					UInt32 width = doc->GetEraseWidth().GetRichWidth();
					Rich.CellView *from = NativeTable->GetCell((int)cell);
					from->ErasePath(width,false,false);
				}
				else
					repText.CallError(RichText.ErrorCode.DeleteOperationFailed);
				repText.Update();
			}
		}

		/// <summary>
		/// Places the cursor at the character position inside the cell, then inserts the text at
		/// that cursor through the RichText.
		/// </summary>
		public void InsertText(UInt32 cell,UInt32 position,string text)
		{
			unsafe
			{
				if(!repText.isEditing)
					repText.CallError(RichText.ErrorCode.EditModeNotSet);

				SetCursorPosition(cell,position);
				repText.InsertText(text);
			}
		}
		public void InsertText(UInt32 cell,
							    UInt32 position,
								string text,
								CharFormat format)
		{
			unsafe
			{
				if(!repText.isEditing)
					repText.CallError(RichText.ErrorCode.EditModeNotSet);

				SetCursorPosition(cell,position);
				repText.InsertText(text,format);
			}
		}
		/// <summary>
		/// Returns the RichText's result for inserting the text with hyperlinks at the cell
		/// position.
		/// </summary>
		public bool InsertTextWithHyperlinks(UInt32 cell,
								UInt32 position,
								string text)
		{
			unsafe
			{
				if(!repText.isEditing)
					repText.CallError(RichText.ErrorCode.EditModeNotSet);

				SetCursorPosition(cell,position);
				return repText.InsertTextWithHyperlinks(text);
			}
		}

		/// <summary>
		/// Resolves both cell indices to native cells and reports BadPosition if either is null. It
		/// then forwards them as begin and end handles to the handle-based SetSelection. Both
		/// indices may name the same cell, which selects one cell.
		/// </summary>
		public void SetSelection(UInt32 cell1,UInt32 cell2)
		{
			unsafe
			{
				if(!repText.isEditing)
					repText.CallError(RichText.ErrorCode.EditModeNotSet);

				Rich.CellView *begin = NativeTable->GetCell((int)cell1);
				Rich.CellView *end   = NativeTable->GetCell((int)cell2);

				if(begin==null || end==null)
					repText.CallError(RichText.ErrorCode.BadPosition);

				IntPtr p1 = new IntPtr(end);
				IntPtr p2 = new IntPtr(begin);
				SetSelection(p2,p1);
			}
		}

		/// <summary>
		/// Moves the cursor to cell 0, offset 0, before running the document's select-all command
		/// with a zero argument.
		/// </summary>
		public void SelectAll()
		{
			unsafe
			{
				if(!repText.isEditing)
					repText.CallError(RichText.ErrorCode.EditModeNotSet);

				Rich.Document *doc = repText.repSet;
				SetCursorPosition(0,0);
				doc->SelectAll(IntPtr.Zero);	
			}
		}

		/// <summary>
		/// Merges whatever cells are currently selected. The native MergeCells check must pass
		/// before MergeCellsExecute runs.
		/// </summary>
		public void MergeCells()
		{
			unsafe
			{
				if(!repText.isEditing)
					repText.CallError(RichText.ErrorCode.EditModeNotSet);
			
				Rich.Document *doc = repText.repSet;
				if(doc->MergeCells())
				{
					doc->MergeCellsExecute(IntPtr.Zero);
				}
				else
					repText.CallError(RichText.ErrorCode.MergeCellsOperationFailed);
				repText.Update();
			}
		}

		/// <summary>
		/// Selects the range between the two cell handles, then merges it.
		/// </summary>
		public void MergeCells(IntPtr cell1Handle,IntPtr cell2Handle)
		{
			unsafe
			{
				if(!repText.isEditing)
					repText.CallError(RichText.ErrorCode.EditModeNotSet);

				SetSelection(cell1Handle,cell2Handle);
				MergeCells();
			}
		}
		public void MergeCells(uint cell1,uint cell2)
		{
			unsafe
			{
				if(!repText.isEditing)
					repText.CallError(RichText.ErrorCode.EditModeNotSet);

				SetSelection(cell1,cell2);
				MergeCells();
			}
		}

		/// <summary>
		/// Uses ColumnSizeMode.Exact as the default sizing mode.
		/// </summary>
		public void SetCellWidth(UInt32 cell,double width)
		{
			SetCellWidth(cell,width,ColumnSizeMode.Exact);
		}

		/// <summary>
		/// Selects the whole table and deletes the selection through the RichText. It then clears
		/// both fields, so no member can be used on this value afterwards; other copies of the
		/// struct keep their own field values.
		/// </summary>
		public unsafe void Delete()
		{
			if(!repText.isEditing)
				repText.CallError(RichText.ErrorCode.EditModeNotSet);

			SelectAll();
			repText.Delete();
			NativeTable = null;
			repText = null;
		}

		/// <summary>
		/// Unlike the editing members, this checks only the cell range and not edit mode. It then
		/// measures the text through the handle-based overload.
		/// </summary>
		public int GetCellTextLength(UInt32 cell)
		{
			unsafe
			{
				if(cell>=CellCount)
					repText.CallError(RichText.ErrorCode.BadPosition);
				IntPtr p2 = new IntPtr(NativeTable->GetCell((int)cell));					
				return GetCellTextLength(p2);
			}
		}

		/// <summary>
		/// Attaches the caller's raw pointer to the native cell as its parameter data.
		/// </summary>
		public void SetCellData(UInt32 cell,IntPtr data)
		{
			unsafe
			{
				if(!repText.isEditing)
					repText.CallError(RichText.ErrorCode.EditModeNotSet);

				if(cell >= CellCount)
					repText.CallError(RichText.ErrorCode.BadPosition);
				Rich.CellView *cview = NativeTable->GetCell((int)cell);
				void *data_void = data.ToPointer();
				cview->SetParamVoid(data_void);
			}
		}

		/// <summary>
		/// Translates a cell index and character offset into a native position. The RichText writes
		/// the result through r_pos.
		/// </summary>
		internal unsafe void GetRichObjectPosition(UInt32 cell,UInt32 character,Rich.Position *r_pos)
		{
			unsafe
			{
				if(cell >= CellCount)
					repText.CallError(RichText.ErrorCode.BadPosition);
				Rich.CellView *cview = NativeTable->GetCell((int)cell);
				repText.GetRichObjectPosition(new IntPtr(cview),character,r_pos);
			}
		}
		
		/// <summary>
		/// Native table pointer that every member dereferences. It is set to null by Delete.
		/// </summary>
		internal unsafe Rich.Table *NativeTable;
		/// <summary>
		/// Supplies the edit-mode flag, error reporting, the native document pointers and Update.
		/// </summary>
		internal RichText repText;
    }

	public abstract class HyperlinkProperties
	{
		internal HyperlinkProperties()
		{}

		/// <summary>
		/// Each concrete subclass converts its settings into native hyperlink properties for the
		/// given native document.
		/// </summary>
		internal abstract unsafe Rich.HyperlinkProperties* GetNativeProperties(Rich.HyperlinkProperties* p0,CTfw32Doc *document);
	}

	public abstract class HyperlinkPropertiesWithUserText : HyperlinkProperties
	{
		/// <summary>
		/// Rejects null and empty text, so a value that was set is never empty.
		/// </summary>
		public string Text
		{
			get { return m_text; }
			set
			{
				if(value==null)
					throw new System.ArgumentNullException("value");
				else if(value.Length==0)
					throw new System.ArgumentException("Hyperlink text must not be empty","value");

				m_text = value;
			}
		}

		private string m_text;
	}

	public sealed partial class UriHyperlinkProperties : HyperlinkPropertiesWithUserText
	{
		/// <summary>
		/// Accepts only absolute URIs; a relative reference causes an ArgumentException.
		/// </summary>
		public System.Uri Uri
		{
			get { return m_uri; }
			set
			{
				if(value==null)
					throw new System.ArgumentNullException("value");
				else if(!value.IsAbsoluteUri)
					throw new System.ArgumentException("Hyperlink URI must be absolute","value");

				m_uri = value;
			}
		}

		private System.Uri m_uri;
	}

	public sealed partial class FileHyperlinkProperties : HyperlinkPropertiesWithUserText
	{
		public string FileName
		{
			get { return m_fileName; }
			set
			{
				if(value==null)
					throw new System.ArgumentNullException("value");
				else if(value.Length==0)
					throw new System.ArgumentException("Hyperlink file name must not be empty","value");

				m_fileName = value;
			}
		}

		private string m_fileName;
	}

	public sealed partial class MacroHyperlinkProperties : HyperlinkPropertiesWithUserText
	{
		public string MacroName
		{
			get { return m_macroName; }
			set
			{
				if(value==null)
					throw new System.ArgumentNullException("value");
				else if(value.Length==0)
					throw new System.ArgumentException("Hyperlink macro name must not be empty","value");

				m_macroName = value;
			}
		}

		private string m_macroName;
	}

	public sealed partial class ObjectCollectionHyperlinkProperties : HyperlinkPropertiesWithUserText
	{
		/// <summary>
		/// Rejects null; an empty collection is accepted.
		/// </summary>
		public System.Collections.Generic.ICollection<ModelObject> Objects
		{
			get { return m_objects; }
			set
			{
				if(value==null)
					throw new System.ArgumentNullException("value");

				m_objects = value;
			}
		}

		/// <summary>
		/// Starts from a new list with capacity one and adds the object only when it is not null. A
		/// null object therefore gives an empty collection, not an error.
		/// </summary>
		public ObjectCollectionHyperlinkProperties(ModelObject @object,string text) :
			this(new System.Collections.Generic.List<ModelObject>(1),text)
		{
			if(@object!=null)
				m_objects.Add(@object);
			System.GC.KeepAlive(this);
		}

		private System.Collections.Generic.ICollection<ModelObject> m_objects;
	}

	public sealed partial class DimensionHyperlinkProperties : HyperlinkProperties
	{
		public Dimension Dimension
		{
			get { return m_dimension; }
			set
			{
				if(value==null)
					throw new System.ArgumentNullException("value");

				m_dimension = value;
			}
		}

		/// <summary>
		/// A value of zero means no flag is set, and it is rejected.
		/// </summary>
		public DimensionHyperlinkTextFlags TextFlags
		{
			get { return m_textFlags; }
			set
			{
				if(value==0)
					throw new System.ArgumentException("Dimension hyperlink must have at least one text flag set","value");

				m_textFlags = value;
			}
		}

		private Dimension m_dimension;
		private DimensionHyperlinkTextFlags m_textFlags;
	}

	public sealed partial class PageHyperlinkProperties : HyperlinkPropertiesWithUserText
	{
		public Page Page
		{
			get { return m_page; }
			set
			{
				if(value==null)
					throw new System.ArgumentNullException("value");

				m_page = value;
			}
		}

		/// <summary>
		/// Unlike Page, this has no validation, so any rectangle, including the default value, is
		/// stored.
		/// </summary>
		public SelroLia.Drawing.Rectangle Rectangle
		{
			get { return m_rect; }
			set { m_rect = value; }
		}

		private Page m_page;
		private SelroLia.Drawing.Rectangle m_rect;
	}

	/// <summary>
	/// Plain holder for export settings with no validation. DecimalDelimiter starts as None (0),
	/// the field's default value.
	/// </summary>
	public class RichTextExcelExportOptions
	{
		public enum DecimalDelimiterType
		{
			None = 0,
			Point = 1,
			Comma = 2
		}

		public string FilePath
		{
			get { return m_filePath; }
			set { m_filePath = value; }
		}

		public bool Silent
		{
			get { return m_silent; }
			set { m_silent = value; }
		}

		public DecimalDelimiterType DecimalDelimiter
		{
			get { return m_decimalDelimiter; }
			set { m_decimalDelimiter = value; }
		}

		private string m_filePath;
		private bool m_silent;
		private DecimalDelimiterType m_decimalDelimiter;
	}
}
