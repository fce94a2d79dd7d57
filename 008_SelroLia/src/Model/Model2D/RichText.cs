/*
 * Base for editable rich text objects that drives a native rich-text document through the handles
 * repGet (for reading) and repSet (for writing) and calls on Module1. Most editing members first
 * check isEditing and report EditModeNotSet through CallError. Members that change content call
 * Update afterwards, and the AutoUpdate setter runs one pending Update when updating is switched
 * back on. Tables form a native chain that Module1.mgt walks one table at a time; index lookups
 * and FindFirst position ordering are built on that chain. Many members end with
 * GC.KeepAlive(this), so the object is not finalized while a native call still uses its handle.
 * Nested option, data, cursor and error types follow, then ParagraphText, the concrete multi-line
 * text with its frame types and overflow policies.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace SelroLia.Model.Model2D
{
    public abstract partial class RichText : Text
    {
        /// <summary>
        /// Edit-mode flag. Most editing members test it first and call CallError with
        /// EditModeNotSet when it is false.
        /// </summary>
        internal bool isEditing = false;
		/// <summary>
		/// Backing flag for AutoUpdate, initially on.
		/// </summary>
		private protected bool repAutoUpdate = true;
        /// <summary>
        /// Marks a refresh still owed. The AutoUpdate setter clears it after running Update when
        /// updating is switched back on.
        /// </summary>
        private protected bool repUpdateNeeded = false;

        /// <summary>
        /// Implemented by derived types. Called after each content change in this class, and by the
        /// AutoUpdate setter.
        /// </summary>
        internal abstract void Update();

        internal RichText(IntPtr Handle, [MarshalAs(UnmanagedType.U1)] bool fAddToContainer) : base(Handle, fAddToContainer) { }
        internal RichText(IntPtr Handle) : base(Handle) { }

        public
        bool AutoUpdate
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return repAutoUpdate;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Changing AutoUpdate requires edit mode.
                if (!isEditing) CallError(ErrorCode.EditModeNotSet);
                // Acts only on a real change. Switching on while repUpdateNeeded is set runs
                // Update once and clears the flag. Switching off only stores false.
                if (repAutoUpdate != value) {
                    repAutoUpdate = value;
                    if (value && repUpdateNeeded) {
                        Update();
                        repUpdateNeeded = false;
                    }
                }
            }
        }

        public void InsertParagraph()
        {
            if (!isEditing)
                CallError(ErrorCode.EditModeNotSet);
            // Any selection is collapsed before the paragraph mark is inserted.
            Deselect();
            // A paragraph break is the single carriage-return character "\r".
            InsertText("\r");
        }

        public void InsertParagraph(CharFormat format)
        {
            if (!isEditing)
                CallError(ErrorCode.EditModeNotSet);
            Deselect();
            InsertText("\r", format);
        }

        /// <summary>
        /// Вставка указанного количества символов перехода на новую строку
        /// </summary>
        /// <param name="count">Количество вставляемых символов перехода на новую строку</param>
        public void InsertParagraphs(uint count)
        {
            if (!isEditing)
            {
                CallError(ErrorCode.EditModeNotSet);
            }

            // A count of zero inserts nothing. Unlike InsertParagraph, no Deselect is done first.
            // Counts above int.MaxValue cannot pass the cast and string constructor.
            if (count > 0)
            {
                // All breaks go in as one string, for example count 3 gives "\r\r\r".
                InsertText(new string('\r', (int)count));
            }
        }

        /// <summary>
        /// Вставка указанного количества символов перехода на новую строку с указанным форматом
        /// </summary>
        /// <param name="count">Количество вставляемых символов перехода на новую строку</param>
        /// <param name="format">Формат текста</param>
        public void InsertParagraphs(uint count, CharFormat format)
        {
            if (!isEditing)
            {
                CallError(ErrorCode.EditModeNotSet);
            }

            if (count > 0)
            {
                InsertText(new string('\r', (int)count), format);
            }
        }

        public unsafe bool ShowVariableNames
        {
            [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = Module1.rhv(repGet);
				// Keeps this object reachable until the native read through its handle has
				// returned.
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
                Rich.Document* doc = repSet;
                // The setter writes the flag through the writing handle, then makes a second
                // native call, rpo, on the same document.
                Module1.rhw(doc, value);
                Module1.rpo(doc, 0, true, false);
				GC.KeepAlive(this);
			}
        }

        public void InsertFragment(FileLink link)
        {
            // Inserts through the parameterless overload and assigns the link to the object it
            // returns.
            InsertFragment().FileLink = link;
            GC.KeepAlive(this);
        }

        public void InsertImage(FileLink link)
        {
            InsertImage().FileLink = link;
            GC.KeepAlive(this);
        }

        public unsafe void InsertCommonSymbol(CommonSymbol symbol)
        {
            if (!isEditing)
                CallError(ErrorCode.EditModeNotSet);
            Deselect();
            // Every case below first asks rpn whether that object type can be inserted here and
            // reports InsertTextOperationFailed if not. It then inserts with rpp. The three Symbol
            // cases pass a symbol code, and the other cases pass zero.
            Rich.Document* doc = repSet;
            switch (symbol)
            {
                case CommonSymbol.Diameter:
                    if (!Module1.rpn(doc, Rich.InsObjectType.Symbol)) CallError(ErrorCode.InsertTextOperationFailed);
                    Module1.rpp(doc, Rich.InsObjectType.Symbol, 99, 0);
                    break;
                case CommonSymbol.Degree:
                    if (!Module1.rpn(doc, Rich.InsObjectType.Symbol)) CallError(ErrorCode.InsertTextOperationFailed);
                    Module1.rpp(doc, Rich.InsObjectType.Symbol, 100, 0);
                    break;
                case CommonSymbol.PlusMinus:
                    if (!Module1.rpn(doc, Rich.InsObjectType.Symbol)) CallError(ErrorCode.InsertTextOperationFailed);
                    Module1.rpp(doc, Rich.InsObjectType.Symbol, 112, 0);
                    break;
                case CommonSymbol.NotBreakingOffSpace:
                    if (!Module1.rpn(doc, Rich.InsObjectType.InhibitWrap)) CallError(ErrorCode.InsertTextOperationFailed);
                    Module1.rpp(doc, Rich.InsObjectType.InhibitWrap, 0, 0);
                    break;
                case CommonSymbol.NotBreakingOffHyphen:
                    if (!Module1.rpn(doc, Rich.InsObjectType.InhibitHyphen)) CallError(ErrorCode.InsertTextOperationFailed);
                    Module1.rpp(doc, Rich.InsObjectType.InhibitHyphen, 0, 0);
                    break;
                case CommonSymbol.LineBreak:
                    if (!Module1.rpn(doc, Rich.InsObjectType.LineBreak)) CallError(ErrorCode.InsertTextOperationFailed);
                    Module1.rpp(doc, Rich.InsObjectType.LineBreak, 0, 0);
                    break;
                case CommonSymbol.PageBreak:
                    if (!Module1.rpn(doc, Rich.InsObjectType.PageBreak)) CallError(ErrorCode.InsertTextOperationFailed);
                    Module1.rpp(doc, Rich.InsObjectType.PageBreak, 0, 0);
                    break;
            }

            // Runs even when symbol matches no case and nothing was inserted.
            Update();
        }

        public unsafe void InsertSymbol(UInt32 code, [MarshalAs(UnmanagedType.U1)] bool fIgnoreFontAngularity)
        {
            if (!isEditing)
                CallError(ErrorCode.EditModeNotSet);
            // Insertability is checked through the reading handle, and the insert goes through the
            // writing handle. No Deselect is done here.
            if (!Module1.rpn(repGet, Rich.InsObjectType.Symbol)) CallError(ErrorCode.InsertTextOperationFailed);
            Rich.Document* doc = repSet;
            // The flag is added to the code: code 0x41 becomes 0x241 when font angularity is
            // ignored and 0x141 otherwise. Codes of 0x100 or more overlap the flag bits.
            int sflag = fIgnoreFontAngularity ? 0x200 : 0x100;
            Module1.rpp(doc, Rich.InsObjectType.Symbol, (uint)(sflag + code), 0);
            Update();
        }

        public unsafe void InsertIndex(string upper, string lower)
        {
            if (!isEditing)
            {
                CallError(ErrorCode.EditModeNotSet);
            }

            // The same RaiseLower check is used here and in InsertFraction.
            if (!Module1.rpn(repGet, Rich.InsObjectType.RaiseLower))
            {
                CallError(ErrorCode.InsertTextOperationFailed);
            }

            // Builds the markup "<<upper^lower>>": upper "2" and lower "i" give "<<2^i>>". A null
            // part is left out, so two nulls give "<<^>>".
            string str = "<<";
            if (upper != null)
            {
                str += upper;
            }
            str += "^";
            if (lower != null)
            {
                str += lower;
            }
            str += ">>";

            InsertText(str);
        }

        public unsafe void InsertFraction(string upper, string lower)
        {
            if (!isEditing)
            {
                CallError(ErrorCode.EditModeNotSet);
            }

            if (!Module1.rpn(repGet, Rich.InsObjectType.RaiseLower))
            {
                CallError(ErrorCode.InsertTextOperationFailed);
            }

            // Same markup as InsertIndex but with "~" as separator: "1" and "2" give "<<1~2>>".
            string str = "<<";
            if (upper != null)
            {
                str += upper;
            }
            str += "~";
            if (lower != null)
            {
                str += lower;
            }
            str += ">>";

            InsertText(str);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool InsertTextWithHyperlinks(string text)
        {
            if (!isEditing)
            {
                CallError(ErrorCode.EditModeNotSet);
            }

            // The selection is collapsed even when the text turns out to be empty.
            Deselect();

            // Null or empty text inserts nothing and returns false. Otherwise the native helper's
            // result is returned.
            if ((text != null) && (text.Length != 0))
            {
                return Module1.InsertHtmlAnchorsIntoRichText(this, text);
            }

			GC.KeepAlive(this);
			return false;
        }

        public void Delete(uint count)
        {
            if (!isEditing)
            {
                CallError(ErrorCode.EditModeNotSet);
            }

            Deselect();

            // Zero deletes nothing. Each pass calls Delete(), which runs its own Update, so count
            // 3 gives three native deletes and three updates.
            if (count > 0)
            {
                do
                {
                    Delete();
                    count--;
                }
                while (count != 0);
            }
        }

        public unsafe void Delete()
        {
            if (!isEditing)
            {
                CallError(ErrorCode.EditModeNotSet);
            }
            // A single native Delete command. Failure is reported as DeleteOperationFailed, and
            // Update runs afterwards either way.
            if (!Module1.rog(repSet, Rich.Document.Command.Delete, 0))
            {
                CallError(ErrorCode.DeleteOperationFailed);
            }
            Update();
        }

        public unsafe void ClearAll()
        {
            if (!isEditing)
            {
                CallError(ErrorCode.EditModeNotSet);
            }
            Rich.Document* doc = repSet;
            // The result of SelectAll is ignored.
            Module1.rog(doc, Rich.Document.Command.SelectAll, 0);
            var c = Module1.rof(doc);
            // Because of short-circuiting, the delete is attempted only when rof returned true.
            // Either a false rof or a failed delete reports DeleteOperationFailed.
            if (!(c && Module1.rog(doc, Rich.Document.Command.Delete, 0)))
                CallError(ErrorCode.DeleteOperationFailed);
            Update();
        }

        public unsafe void GetSelection(Position* begining, Position* end)
        {
            if (!isEditing)
            {
                CallError(ErrorCode.EditModeNotSet);
            }

            // The selection object is read through the reading handle, and the results are written
            // through the caller's pointers, which must be valid.
            Rich.Selection* selection = Module1.rht(repGet);

            // When riw reports true, both outputs get a default Position.
            if (Module1.riw(selection))
            {
                *begining = new Position();
                *end = new Position();
				GC.KeepAlive(this);
            }
            else
            {
                // The beginning comes from the cursor and the end from the anchor. They are not
                // reordered, so the beginning can lie after the end.
                Rich.Position* positionCursor = Module1.riu(selection);
                Rich.Position* positionAnchor = Module1.riv(selection);

                Position positionBegining = GetPosition(positionCursor);
                *begining = positionBegining;

                Position positionEnd = GetPosition(positionAnchor);
                *end = positionEnd;
            }
        }

        public unsafe void SelectAll()
        {
            if (!isEditing)
            {
                CallError(ErrorCode.EditModeNotSet);
            }

            // The command's result is ignored, so a failed select-all is not reported.
            Module1.rog(repSet, Rich.Document.Command.SelectAll, 0);

            GC.KeepAlive(this);
        }

        public unsafe void Deselect()
        {
            if (!isEditing)
            {
                CallError(ErrorCode.EditModeNotSet);
            }

            Rich.Document* doc = repGet;
            // Does nothing when riw reports the selection as empty. Otherwise it hands the cursor
            // and the selection's anchor position to rqq, then calls roe on the selection and rqp
            // on the document, each with false.
            if (!Module1.riw(Module1.rht(doc)))
            {
                Rich.Cursor* cursor = Module1.rhr(doc);
                Rich.Position* position = Module1.riv(Module1.rht(doc));
                Module1.rqq(cursor, position, true);
                Module1.roe(Module1.rht(doc), false, false);
                Module1.rqp(doc, false);
            }

            GC.KeepAlive(this);
        }

        public unsafe double GetDefaultFontSize()
        {
			if (!isEditing)
			{
				CallError(ErrorCode.EditModeNotSet);
			}
			double result = Module1.rhi(repGet);
			GC.KeepAlive(this);
			return result;
        }

        public unsafe void SetDefaultFont(String name, double size, UInt32 color, [MarshalAs(UnmanagedType.U1)] bool defaultItalic)
        {
			// No edit-mode check here. Forwards to the five-argument overload with the value rhk
			// returns for the writing handle.
			SetDefaultFont(name, size, color, defaultItalic, Module1.rhk(repSet));
			GC.KeepAlive(this);
        }

        public unsafe Position CursorPosition
        {
            get
            {
				if (!isEditing)
				{
					CallError(ErrorCode.EditModeNotSet);
				}

				Rich.Document* doc = repGet;
				Rich.Cursor* cursor = Module1.rhr(doc);
				// The cursor's native position is turned into a Position by GetPosition.
				Rich.Position* pos = Module1.ris(cursor);

				Position result = GetPosition(pos);

				GC.KeepAlive(this);

				return result;
            }
        }

        public unsafe Table GetTableByIndex(UInt32 index)
        {
            if (!isEditing)
            {
                CallError(ErrorCode.EditModeNotSet);
            }

            Table result;
            // GetRichTableByIndex walks the table chain and reports BadPosition when the index is
            // past the last table. The returned Table keeps both the native table and this text.
            result.NativeTable = GetRichTableByIndex(index);
            result.repText = this;
            return result;
        }

        public unsafe Table? GetFirstTable()
        {
            Rich.Table* table;

            Table? result = null;

            // Passing null asks mgt for the first table. A null answer means there are no tables,
            // and the result stays null.
            table = Module1.mgt(repGet, true, null);

            if (table != null)
            {
                Table t;
                t.NativeTable = table;
                t.repText = this;
                result = t;
            }

            GC.KeepAlive(this);

            return result;
        }

        public unsafe Table? GetNextTable(Table table)
        {
            Rich.Table* nextTable;

            Table? result = null;

            // Passes the given table as the previous one. A null answer means it was the last.
            // Looping GetFirstTable then GetNextTable until null visits every table in chain
            // order.
            nextTable = Module1.mgt(repGet, true, table.NativeTable);

            if (nextTable != null)
            {
                Table t;
                t.NativeTable = nextTable;
                t.repText = this;
                result = t;
            }

            GC.KeepAlive(this);

            return result;
        }

        public unsafe bool TableOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = Module1.luc(repGet);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// Update runs even when the native change failed, and only then is the failure
				// reported as Unknown.
				bool fRes = Module1.rno(repSet, value, true);
				Update();
				if (!fRes)
					CallError(ErrorCode.Unknown);
			}
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool TrySetTableOnly([MarshalAs(UnmanagedType.U1)] bool tableOnly)
        {
            // Same native call and Update as the TableOnly setter, but failure is returned instead
            // of being reported.
            bool result = Module1.rno(repSet, tableOnly, true);
            Update();
            return result;
        }

        public unsafe double CurrIndexScale
        {
            get
			{
				// Neither scale property checks edit mode. Reads and writes go straight to the
				// native document.
				double result = Module1.rhq(repGet);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.rhp(repSet, value);
				GC.KeepAlive(this);
			}
        }

        public unsafe double CurrFractionScale
        {
            get
			{
				double result = Module1.rho(repGet);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.rhn(repSet, value);
				GC.KeepAlive(this);
			}
        }

        public unsafe FileLink ProductStructureFile
        {
            get
			{
				// Looks up the text's product-structure link reference natively and resolves it
				// through the container's manager.
				TFTEXT* text = (TFTEXT*)HandleForGet;
				FileLinkRef* fileLinkRef = Module1.rnl(text);
				FileLink result = Container.Manager.GetFileLink((IntPtr)fileLinkRef);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// Null is rejected with ArgumentNullException before any native call. Otherwise
				// omh receives the text's link reference and value.Ref.
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				TFTEXT* text = (TFTEXT*)HandleForSet;
				FileLinkRef* _fileLink = value.Ref;
				Module1.omh(Module1.rnl(text), _fileLink);
				GC.KeepAlive(this);
			}
        }

        public unsafe FileLink ReportPrototypeFile
        {
            get
			{
				TFTEXT* text = (TFTEXT*)HandleForGet;
				// Same pattern as ProductStructureFile, using the report-prototype link reference.
				FileLinkRef* fileLinkRef = Module1.rnk(text);
				FileLink result = Container.Manager.GetFileLink((IntPtr)fileLinkRef);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// Null is rejected here too. Otherwise omh receives this link's reference and
				// value.Ref.
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				TFTEXT* text = (TFTEXT*)HandleForSet;
				FileLinkRef* _fileLink = value.Ref;
				Module1.omh(Module1.rnk(text), _fileLink);
				GC.KeepAlive(this);
			}
        }

        /// <summary>
        /// Orders two positions: 0 when equal, 1 when p1 comes first, 2 when p2 comes first. Inside
        /// the same table only Character is compared. Different tables compare by table index, so
        /// the lower index comes first.
        /// </summary>
        internal int FindFirst(Position p1, Position p2)
        {
            int result;

            if ((!p1.InTable()) && (!p2.InTable()))
            {
                int pos1 = p1.Character;
                int pos2 = p2.Character;

                if (pos1 == pos2)
                {
					GC.KeepAlive(this);
					return (0);
                }

                // Ties were handled above, so here 5 against 3 gives 2 and 3 against 5 gives 1.
                if (pos1 >= pos2)
                {
                    result = 2;
                }
                else
                {
                    result = 1;
                }
            }
            else
            {
                if (p1.InTable() && p2.InTable())
                {
                    int index1 = p1.Table.Index;
                    int index2 = p2.Table.Index;

                    if (index1 == index2)
                    {
                        int pos1 = p1.Character;
                        int pos2 = p2.Character;

                        if (pos1 == pos2)
                        {
							GC.KeepAlive(this);
							return (0);
                        }

                        if (pos1 >= pos2)
                        {
                            result = 2;
                        }
                        else
                        {
                            result = 1;
                        }
                    }
                    else
                    {
                        if (index1 >= index2)
                        {
                            result = 2;
                        }
                        else
                        {
                            result = 1;
                        }
                    }
                }
                else
                {
                    if (p1.InTable())
                    {
                        // p1 is in a table and p2 is not. p2's Character is compared with the
                        // table's start found by GetTablePosition. With the table at 10, p2 at 10
                        // or later gives 1 and p2 at 4 gives 2.
                        int a = p2.Character;

                        Table table = GetTableByIndex((uint)p1.Table.Index);
                        int b = GetTablePosition(table);

                        if (a >= b)
                        {
                            result = 1;
                        }
                        else
                        {
                            result = 2;
                        }
                    }
                    else
                    {
                        if (p2.InTable())
                        {
                            // The mirror case: p1 outside, p2 in a table. With the table at 10, p1
                            // at 12 gives 2 and p1 at 4 gives 1.
                            int a = p1.Character;

                            Table table = GetTableByIndex((uint)p2.Table.Index);
                            int b = GetTablePosition(table);

                            if (a >= b)
                            {
                                result = 2;
                            }
                            else
                            {
                                result = 1;
                            }
                        }
                        else
                        {
                            // Reached only if neither position reports InTable at this point.
                            result = (-1);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Zero-based. Takes index+1 steps along the chain, each passing the previous table to mgt.
        /// Index 2 calls mgt three times: null gives the first table, the first gives the second,
        /// and the second gives the third.
        /// </summary>
        internal unsafe Rich.Table* GetRichTableByIndex(UInt32 index)
        {
            Rich.Table* table, currTable;

            UInt32 cnt;

            Rich.Document* doc = repGet;
            currTable = null;
            cnt = index + 1;
            do
            {
                table = Module1.mgt(doc, true, currTable);
                if (table == null)
                {
                    // The chain ended before the index was reached.
                    CallError(ErrorCode.BadPosition);
                }
                currTable = table;
                cnt--;
            }
            while (cnt > 0);

            return table;
        }

        internal unsafe int GetTableIndex(Rich.Table* table)
        {
            Rich.Table* currTable;

            // Starts at -1 so that the final increment turns a match on the first table into 0.
            int result = (-1);

            if (table == null)
            {
                return (-1);
            }

            Rich.Document* doc = repGet;
            // A null table and a document without tables both give -1.
            currTable = Module1.mgt(doc, true, null);
            if (currTable != null)
            {
                do
                {
                    // A match stops the walk. Each table passed before it adds one, and the check
                    // after the loop adds one more, so the third table gives -1+2+1 = 2.
                    if (currTable == table)
                    {
                        break;
                    }
                    result++;
                    currTable = Module1.mgt(doc, true, currTable);
                }
                while (currTable != null);
				if (currTable != null)
				{
					result++;
				}
            }

			GC.KeepAlive(this);
			return result;
        }

        internal void CallError(ErrorCode error)
        {
            // Forwards with null as the second argument.
            CallError(error, null);
        }

        /// <summary>
        /// Options for inserting an object into the text. Defaults: scale 1.0 relative to font
        /// size, no colour override, colour 0 and no vertical offset. The setters store values
        /// without checking them.
        /// </summary>
        public class InsertObjectOptions
        {
            private double scale = 1.0;
            private SelroLia.Model.Model2D.RichText.ScaleRelativeType scaleRelativeType = ScaleRelativeType.FontSize;
            private bool isColor = false;
            private int color = 0;
            private double verticalOffset = 0.0;

            public double Scale
            {
                get
                {
                    return scale;
                }
                set
                {
                    scale = value;
                }
            }

            public SelroLia.Model.Model2D.RichText.ScaleRelativeType ScaleRelativeType
            {
                get
                {
                    return scaleRelativeType;
                }
                set
                {
                    scaleRelativeType = value;
                }
            }

            public bool IsColor
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    return isColor;
                }
                [param: MarshalAs(UnmanagedType.U1)]
                set
                {
                    isColor = value;
                }
            }

            public int Color
            {
                get
                {
                    return color;
                }
                set
                {
                    color = value;
                }
            }

            public double VerticalOffset
            {
                get
                {
                    return verticalOffset;
                }
                set
                {
                    verticalOffset = value;
                }
            }
        }

        /// <summary>
        /// Container for text, raw bytes and a document. Text starts empty, and Data and Document
        /// start null. There is no validation.
        /// </summary>
        public class EditData
        {
            private String text = String.Empty;
            private byte[] data = null;
            private Document document = null;

            public string Text
            {
                get
                {
                    return text;
                }
                set
                {
                    text = value;
                }
            }

            public byte[] Data
            {
                get
                {
                    return data;
                }
                set
                {
                    data = value;
                }
            }

            public Document Document
            {
                get
                {
                    return document;
                }
                set
                {
                    document = value;
                }
            }
        }

        /// <summary>
        /// Describes what lies at a cursor position: the position itself, the kind of object there,
        /// its character, its page and the index of its text frame.
        /// </summary>
        public struct CursorInfo
        {
            /// <summary>
            /// Values are explicit, so reordering the members does not change their numbers.
            /// </summary>
            public enum ObjectType
            {
                ParagraphDelimiter = 0,
                LineBreak = 1,
                Tab = 2,
                Char = 3,
                PageBreak = 4
            }

            public Position Position;
            public ObjectType Object;
            public string Character;
            public Page Page;
            public int TextRectangleIndex;
        }

        /// <summary>
        /// Codes passed to CallError. The numbers are explicit, from 0 through 11.
        /// </summary>
        internal enum ErrorCode
        {
            EditModeNotSet = 0,
            InsertTextOperationFailed = 1,
            DeleteOperationFailed = 2,
            SelectOperationFailed = 3,
            CreateTableOperationFailed = 4,
            BadPosition = 5,
            InsertColumnsOperationFailed = 6,
            InsertRowsOperationFailed = 7,
            MergeCellsOperationFailed = 8,
            SplitCellOperationFailed = 9,
            BadRectangleIndex = 10,
            Unknown = 11
        }

        /// <summary>
        /// Used by InsertObjectOptions, where FontSize is the default.
        /// </summary>
        public enum ScaleRelativeType
        {
            FontSize,
            ObjectSize
        }
    }

    /// <summary>
    /// Многострочный текст
    /// </summary>
    public partial class ParagraphText : RichText
    {
        /// <summary>
        /// Passes the handle to the base constructor that takes no container flag.
        /// </summary>
        internal ParagraphText(IntPtr Handle) : base(Handle) { }

        /// <summary>
        /// Рамка текста
        /// </summary>
        public struct TextRectangle
        {
            /// <summary>
            /// Вертикальное выравнивание внутри рамки
            /// </summary>
            public enum VerticalAlignment
            {
                ///<summary>
                /// Выравнивание по умолчанию
                ///</summary>
                Default = -1,

                ///<summary>
                /// Выравнивание по верхнему краю рамки текста
                ///</summary>
                Top = 0,

                ///<summary>
                /// Выравнивание по центру рамки текста
                ///</summary>
                Center = 1,

                ///<summary>
                /// Выравнивание по нижнему краю рамки текста
                ///</summary>
                Bottom = 2
            }

            /// <summary>
            /// Точка на координатной плоскости
            /// </summary>
            public struct Point
            {
                /// <summary>
                /// Абцисса точки в координатах текста
                /// </summary>
                public double X;

                /// <summary>
                /// Ордината точки в координатах текста
                /// </summary>
                public double Y;

                /// <summary>
                /// Узел, к которому привязана точка
                /// </summary>
                public Node Node;

                public Point(double x, double y, Node node)
                {
                    X = x;
                    Y = y;
                    Node = node;
                }

                /// <summary>
                /// Leaves the point without a node.
                /// </summary>
                public Point(double x, double y)
                {
                    X = x;
                    Y = y;
                    Node = null;
                }
            }

            /// <summary>
            /// Левая точка рамки
            /// </summary>
            public Point LeftPoint;

            /// <summary>
            /// Правая точка
            /// </summary>
            public Point RightPoint;

            /// <summary>
            /// Страница, на которой находится
            /// </summary>
            public Page Page;

            /// <summary>
            /// Угол наклона относительно горизонтальной прямой
            /// </summary>
            public double Angle;

            /// <summary>
            /// Вертикальное выравнивание
            /// </summary>
            public VerticalAlignment VAlignment;

            /// <summary>
            /// Создание рамки текста
            /// </summary>
            /// <param name="left">Левая точка (с привязкой к узлу)</param>
            /// <param name="right">Правая точка</param>
            /// <param name="page">Страница</param>
            /// <param name="angle">Угол наклона</param>
            public TextRectangle(Point left, Point right, Page page, double angle)
            {
                // VAlignment is set to Top, not Default. A default-constructed TextRectangle also
                // gets Top, because 0 is Top.
                LeftPoint = left;
                RightPoint = right;
                Page = page;
                Angle = angle;
                VAlignment = VerticalAlignment.Top;
            }
        }

        /// <summary>
        /// Действия при удалении лишней рамки
        /// </summary>
        public enum EmptyRectAction
        {
            /// <summary>
            /// Спрашивать
            /// </summary>
            AlwaysAsk,

            /// <summary>
            /// Ничего не делать
            /// </summary>
            Leave,

            /// <summary>
            /// Удалять рамку
            /// </summary>
            DeleteRectOnly,

            /// <summary>
            /// Удалять рамку и лист, если он пуст
            /// </summary>
            DeleteRectWithPage
        }

        /// <summary>
        /// Действия при отсутствии места для добавления текста
        /// </summary>
        public enum FitHeightAction
        {
            /// <summary>
            /// Спрашивать
            /// </summary>
            AlwaysAsk,

            /// <summary>
            /// Ничего не делать
            /// </summary>
            Ignore,

            /// <summary>
            /// Расширение за нижнюю границу рамки
            /// </summary>
            EnlargeDown,

            /// <summary>
            /// Расширение за верхнюю границу рамки
            /// </summary>
            EnlargeUp,

            ///<summary>
            /// Создание новой рамки на новой странице
            ///</summary>
            CreateOnNewPage,

            /// <summary>
            /// Создание новой рамки на следующей странице
            /// </summary>
            CreateOnNextPage,

            /// <summary>
            /// Создание новой рамки на текущей странице
            /// </summary>
            CreateOnCurrentPage
        }

        /// <summary>
        /// Действия при отсутствии места для добавления текста
        /// </summary>
        public enum FitWidthAction
        {
            /// <summary>
            /// Спрашивать
            /// </summary>
            AlwaysAsk,

            /// <summary>
            /// Ничего не делать
            /// </summary>
            Ignore,

            /// <summary>
            /// Расширение по правой линии границы
            /// </summary>
            EnlargeRight,

            /// <summary>
            /// Расширение по левой линии границы
            /// </summary>
            EnlargeLeft
        }

        /// <summary>
        /// Fixed for this class: always TextType.ParagraphText.
        /// </summary>
        public override TextType SubType
        {
            get
            {
                return TextType.ParagraphText;
            }
        }

        internal unsafe TFParagraphText* TextForGet
        {
            get
			{
				// The same handle, viewed as a paragraph-text pointer. KeepAlive only covers this
				// getter, so code that uses the pointer afterwards must keep the object alive
				// itself.
				TFParagraphText* result = (TFParagraphText*)(IntPtr)HandleForGet;
				GC.KeepAlive(this);
				return result;
			}
        }

        internal unsafe TFParagraphText* TextForSet
        {
            get
			{
				// The writing-handle counterpart of TextForGet, with the same lifetime caveat.
				TFParagraphText* result = (TFParagraphText*)(IntPtr)HandleForSet;
				GC.KeepAlive(this);
				return result;
			}
        }
    }
}
