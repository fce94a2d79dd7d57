/*
 * Edits the native rich document behind a multiline or paragraph text inside an edit session, and
 * builds the native hyperlink records those edits insert. BeginEdit only sets isEditing; the text,
 * hyperlink, object, font and table-cell edits first check it and raise EditModeNotSet otherwise,
 * and most of them end by calling Update. The MultilineText and ParagraphText overrides of Update
 * redraw at once when repAutoUpdate is set, and otherwise only set repUpdateNeeded, which EndEdit
 * later flushes. Each hyperlink property class fills a native HyperlinkProperties record from its
 * own fields when InsertHyperlink asks for it.
 */
using System;
using System.Runtime.InteropServices;

namespace SelroLia.Model.Model2D
{
    public abstract partial class RichText
    {
        /// <summary>
        /// The text's rich document: the same native object seen as a rich document.
        /// </summary>
        unsafe internal new Rich.Document* repGet
        {
            get
            {
                // The handle comes through HandleForGet and the same native pointer is
                // reinterpreted as a Rich.Document; KeepAlive holds this wrapper reachable until
                // the pointer has been taken.
                void* tmp = (void*)HandleForGet;
                GC.KeepAlive(this);
                return (Rich.Document*)tmp;
            }
        }

        unsafe internal new Rich.Document* repSet
        {
            get
            {
                // Same as repGet but through HandleForSet, the handle used by the members that
                // change the document.
                void* tmp = (void*)HandleForSet;
                GC.KeepAlive(this);
                return (Rich.Document*)tmp;
            }
        }

        /// <summary>
        /// Opens an edit session; the edit members may be called until EndEdit.
        /// </summary>
        public void BeginEdit()
        {
            // Only the flag is set and nothing native is touched, so calling it twice still leaves
            // one session, which the first EndEdit closes.
            isEditing = true;
        }

        /// <summary>
        /// Closes the edit session. A refresh deferred while AutoUpdate was off runs here.
        /// </summary>
        public void EndEdit()
        {
            // Calling EndEdit without an open session raises EditModeNotSet.
            if (!isEditing)
                CallError(ErrorCode.EditModeNotSet);
            // A refresh deferred by Update is flushed by switching repAutoUpdate on, so the Update
            // overrides take their redraw path; AutoUpdate stays on afterwards.
            if (repUpdateNeeded)
            {
                repAutoUpdate = true;
                Update();
                // Cleared only after the redraw, so if Update throws the flag still records the
                // pending refresh.
                repUpdateNeeded = false;
            }
            isEditing = false;
        }

        public void InsertText(string text)
        {
            // A null literal can bind only to the CharFormat? overload, so the text is inserted
            // with no explicit format.
            InsertText(text, null);
        }

        public void InsertText(string text, CharFormat format)
        {
            // The cast selects the private nullable overload; without it this call would resolve
            // to itself and recurse.
            InsertText(text, (CharFormat?)format);
        }

        private unsafe void InsertText(string text, CharFormat? format)
        {
            if (!isEditing)
                CallError(ErrorCode.EditModeNotSet);
            // A false result from the native insert raises InsertTextOperationFailed before any
            // refresh.
            if (!Module1.RichInsertText(repSet, text, format))
                CallError(ErrorCode.InsertTextOperationFailed);
            Update();
        }

        public unsafe void InsertHyperlink(HyperlinkProperties properties)
        {
            if (!isEditing)
                CallError(ErrorCode.EditModeNotSet);
            Rich.Document* doc = repSet;
            // rpn is called with the document and the Hyperlink kind before anything is inserted;
            // false raises InsertTextOperationFailed.
            if (!Module1.rpn(doc, Rich.InsObjectType.Hyperlink))
                CallError(ErrorCode.InsertTextOperationFailed);
            // A new native properties record is filled by the subclass's GetNativeProperties
            // override, and the pointer that override returns is what gets inserted.
            Rich.HyperlinkProperties* native = Module1.RichNewHyperlink();
            Module1.RichInsertItem(doc, Rich.InsObjectType.Hyperlink, properties.GetNativeProperties(native, Document.GetDocument()));
            Update();
        }

        internal RichObject InsertFragment()
        {
            // Callers set the returned object's FileLink to give the fragment its file.
            return InsertObject(Rich.InsObjectType.Fragment);
        }

        internal RichObject InsertImage()
        {
            return InsertObject(Rich.InsObjectType.Picture);
        }

        /// <summary>
        /// Shared by InsertFragment and InsertImage: the same session check and rpn test as
        /// InsertHyperlink, but no properties are passed, and the inserted item is returned wrapped
        /// in a RichObject so that its file can be set afterwards.
        /// </summary>
        private unsafe RichObject InsertObject(Rich.InsObjectType kind)
        {
            if (!isEditing)
                CallError(ErrorCode.EditModeNotSet);
            Rich.Document* doc = repSet;
            if (!Module1.rpn(doc, kind))
                CallError(ErrorCode.InsertTextOperationFailed);
            RichObject result = new RichObject(Module1.RichInsertItem(doc, kind, null));
            Update();
            return result;
        }

        internal void CallError(ErrorCode error, string message)
        {
            // Never returns. Example: CallError(ErrorCode.BadPosition, null) throws with the
            // message "BadPosition".
            throw new InvalidOperationException(message ?? error.ToString());
        }

        internal unsafe Position GetPosition(Rich.Position* position)
        {
            int character, table, cell;
            // The native call splits the position into a character offset and, for a position in a
            // table, the table and cell indexes.
            Module1.RichGetPosition(repGet, position, out character, out table, out cell);
            GC.KeepAlive(this);
            // A negative table index marks a position outside any table: table -1 with character
            // 12 gives Position(12).
            return table < 0 ? new Position(character) : new Position(character, table, cell);
        }

        /// <summary>
        /// The character offset of the main text at which the table stands.
        /// </summary>
        internal unsafe int GetTablePosition(Table table)
        {
            return Module1.RichTableOffset(table.NativeTable);
        }

        private unsafe void SetDefaultFont(String name, double size, UInt32 color, bool defaultItalic, Rich.CharFormat* format)
        {
            if (!isEditing)
                CallError(ErrorCode.EditModeNotSet);
            Module1.RichSetDefaultFont(format, name, size, color, defaultItalic);
            Update();
        }

        internal unsafe void GetRichObjectPosition(IntPtr cell, UInt32 character, Rich.Position* r_pos)
        {
            // Fills r_pos, which the caller allocates and owns, from a cell view handle and a
            // character offset within that cell.
            Module1.RichSetPosition(r_pos, (Rich.CellView*)cell, character);
        }

        /// <summary>
        /// An object inserted in a rich text (a fragment or a picture), given its file afterwards.
        /// </summary>
        internal sealed class RichObject
        {
            private readonly IntPtr repItem;

            internal RichObject(IntPtr item)
            {
                repItem = item;
            }

            internal unsafe FileLink FileLink
            {
                set
                {
                    // Write-only: the item's link is looked up from the stored pointer and passed
                    // to omh together with the value's Ref.
                    Module1.omh(Module1.RichItemLink((void*)repItem), value.Ref);
                }
            }
        }
    }

    public partial class MultilineText
    {
        internal override unsafe void Update()
        {
            // While AutoUpdate is off the refresh is only remembered; AutoUpdate or EndEdit runs it.
            if (!repAutoUpdate)
            {
                repUpdateNeeded = true;
                return;
            }
            // The refresh runs on the write handle; KeepAlive keeps this wrapper reachable until
            // the native call has finished with its handle.
            Module1.rpo(repSet, 0, true, false);
            GC.KeepAlive(this);
        }
    }

    public partial class ParagraphText
    {
        internal override unsafe void Update()
        {
            if (!repAutoUpdate)
            {
                repUpdateNeeded = true;
                return;
            }
            // Same deferral and refresh as MultilineText.Update.
            Module1.rpo(repSet, 0, true, false);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Формат символов текста
    /// </summary>
    public struct CharFormat
    {
        public string FontName;
        public double Size;
        public int Color;
        public bool Bold;
        public bool Italic;
        public bool Underline;
    }

    public enum SizeMode
    {
        Exact,
        Minimum,
        Auto
    }

    /// <summary>
    /// The values 1, 2 and 4 combine; DimensionHyperlinkProperties passes the combination's
    /// ToString, so Value | Text becomes "Value, Text".
    /// </summary>
    [Flags]
    public enum DimensionHyperlinkTextFlags
    {
        Value = 1,
        Tolerance = 2,
        Text = 4
    }

    public partial struct Table
    {
        public int CellCount
        {
            get
            {
                unsafe
                {
                    // The native count is cast to int, and SetCellWidth checks cell indexes
                    // against it.
                    return (int)NativeTable->GetCellsCount();
                }
            }
        }

        public void SetCursorPosition(UInt32 cell, UInt32 position)
        {
            unsafe
            {
                if (!repText.isEditing)
                    repText.CallError(RichText.ErrorCode.EditModeNotSet);
                // The position is allocated natively, filled from the cell and character, used to
                // place the cursor, and freed at the end.
                Rich.Position* pos = Module1.RichNewPosition();
                GetRichObjectPosition(cell, position, pos);
                Rich.Document* doc = repText.repGet;
                Module1.rqq(Module1.rhr(doc), pos, true);
                Module1.roe(Module1.rht(doc), false, false);
                Module1.RichFreePosition(pos);
            }
        }

        public void SetSelection(IntPtr cell1Handle, IntPtr cell2Handle)
        {
            unsafe
            {
                if (!repText.isEditing)
                    repText.CallError(RichText.ErrorCode.EditModeNotSet);
                // Selects the cells from the first cell view to the second; unlike the cell-width
                // edit, no Update follows.
                Module1.RichSelectCells(repText.repGet, (Rich.CellView*)cell1Handle, (Rich.CellView*)cell2Handle);
            }
        }

        public void SetCellWidth(UInt32 cell, double width, ColumnSizeMode mode)
        {
            unsafe
            {
                if (!repText.isEditing)
                    repText.CallError(RichText.ErrorCode.EditModeNotSet);
                // Valid indexes run from 0 to CellCount - 1: with 4 cells, cell 4 raises
                // BadPosition.
                if (cell >= CellCount)
                    repText.CallError(RichText.ErrorCode.BadPosition);
                Module1.RichSetCellWidth(NativeTable->GetCell((int)cell), width, mode);
                repText.Update();
            }
        }

        public int GetCellTextLength(IntPtr cellHandle)
        {
            unsafe
            {
                // Only reads the cell handle, so it needs no edit session.
                return Module1.RichCellTextLength((Rich.CellView*)cellHandle);
            }
        }
    }

    public sealed partial class UriHyperlinkProperties
    {
        internal override unsafe Rich.HyperlinkProperties* GetNativeProperties(Rich.HyperlinkProperties* p0, CTfw32Doc* document)
        {
            // The URI is passed as its AbsoluteUri string.
            return Module1.RichSetHyperlink(p0, Text, Uri.AbsoluteUri);
        }
    }

    public sealed partial class FileHyperlinkProperties
    {
        internal override unsafe Rich.HyperlinkProperties* GetNativeProperties(Rich.HyperlinkProperties* p0, CTfw32Doc* document)
        {
            return Module1.RichSetHyperlink(p0, Text, FileName);
        }
    }

    public sealed partial class MacroHyperlinkProperties
    {
        internal override unsafe Rich.HyperlinkProperties* GetNativeProperties(Rich.HyperlinkProperties* p0, CTfw32Doc* document)
        {
            return Module1.RichSetHyperlink(p0, Text, MacroName);
        }
    }

    public sealed partial class ObjectCollectionHyperlinkProperties
    {
        public ObjectCollectionHyperlinkProperties(System.Collections.Generic.ICollection<ModelObject> objects, string text)
        {
            Objects = objects;
            Text = text;
        }

        internal override unsafe Rich.HyperlinkProperties* GetNativeProperties(Rich.HyperlinkProperties* p0, CTfw32Doc* document)
        {
            // The read handle of each object is collected in the collection's order; an empty
            // collection gives an empty list.
            System.Collections.Generic.List<IntPtr> handles = new System.Collections.Generic.List<IntPtr>();
            foreach (ModelObject obj in Objects)
                handles.Add(obj.HandleForGet);
            return Module1.RichSetHyperlink(p0, Text, handles);
        }
    }

    public sealed partial class DimensionHyperlinkProperties
    {
        internal override unsafe Rich.HyperlinkProperties* GetNativeProperties(Rich.HyperlinkProperties* p0, CTfw32Doc* document)
        {
            // The record gets the flags' text in place of a display text, together with the
            // dimension's handle.
            return Module1.RichSetHyperlink(p0, TextFlags.ToString(), Dimension.HandleForGet);
        }
    }

    public sealed partial class PageHyperlinkProperties
    {
        internal override unsafe Rich.HyperlinkProperties* GetNativeProperties(Rich.HyperlinkProperties* p0, CTfw32Doc* document)
        {
            // The page handle and Rectangle are passed together as one tuple.
            return Module1.RichSetHyperlink(p0, Text, Tuple.Create(Page.HandleForGet, Rectangle));
        }
    }
}
