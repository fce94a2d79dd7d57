using System;
using System.Runtime.InteropServices;
using System.Security;

using SelroLia.Model;

namespace SelroLia.Model.Model2D {
    #region LeaderNote

    /// <summary>
    /// Represents a leader (annotation) note in the 2D model.
    /// </summary>
    public partial class LeaderNote : Object2D, IModelObjectWithLayer {
        /// <summary>
        /// Represents the style of the font.
        /// </summary>
        private FontStyle repFontStyle;

        /// <summary>
        /// This is an internal constructor for the LeaderNote class. It
        /// initializes a new instance of the LeaderNote class with the 
        /// provided handle and adds it to the container based on the 
        /// given boolean flag.
        /// </summary>
        /// <param name="Handle">Used to store the unique identifier of
        /// the LeaderNote object being created.</param>
        /// <param name="fAddToContainer">Used to determine whether or not
        /// the leader note should be added to the 2D container.</param>
        internal LeaderNote(
            IntPtr Handle,
            [MarshalAs(UnmanagedType.U1)]bool fAddToContainer
            )
            : base(Handle, fAddToContainer) {
        }

        /// <summary>
        /// Initializes an instance of the LeaderNote class and associates
        /// it with the specified handle.
        /// </summary>
        /// <param name="Handle">Used to create an instance of the LeaderNote
        /// class from the given handle.</param>
        internal LeaderNote(
            IntPtr Handle
            )
            : base(Handle, false) {
        }

        /// <summary>
        /// Takes an IntPtr handle and returns a new instance of LeaderNote.
        /// </summary>
        /// <param name="Handle">Used to create a new LeaderNote object.</param>
        /// <returns>An instance of LeaderNote.</returns>
        internal static LeaderNote Create(IntPtr Handle) {
            return new LeaderNote(Handle);
        }

        /// <summary>
        /// Retrieves the attachment type for a specified point number.
        /// </summary>
        /// <param name="point_num">Used to determine the attachment type
        /// of a given point.</param>
        /// <returns>LeaderNoteAttachmentType.Absolute.</returns>
        internal LeaderNoteAttachmentType GetAttachmentType(int point_num) {
            return LeaderNoteAttachmentType.Absolute;
        }

        /// <summary>
        /// Retrieves the group type of a LeaderNote object.
        /// </summary>
        /// <returns>An ObjectType enumeration value representing a leader note.</returns>
        public override ObjectType GroupType {
            get {
                return ObjectType.LeaderNote;
            }
        }

        /// <summary>
        /// Returns the type of the attachment for the leader.
        /// </summary>
        /// <returns>LeaderNoteAttachmentType.Absolute.</returns>
        public LeaderNoteAttachmentType LeaderAttachmentType {
            get {
                return LeaderNoteAttachmentType.Absolute;
            }
        }

        /// <summary>
        /// Returns the type of attachment that is used for
        /// displaying a leader note on an arrow.
        /// </summary>
        /// <returns>The LeaderNoteAttachmentType enum value Absolute.</returns>
        public LeaderNoteAttachmentType ArrowAttachmentType {
            get {
                return LeaderNoteAttachmentType.Absolute;
            }
        }

        /// <summary>
        /// Returns a string containing the text attached to an arrow
        /// annotation, or null if there is no such text.
        /// </summary>
        /// <returns>A string containing the text on an arrow.</returns>
        public unsafe string TextOnArrow {
            get {
                TFArrow* LNote_Arr;

                // The arrow is looked up through the note's leader; a note without an arrow yields
                // null here and the text readers below are skipped.
                LNote_Arr = Module1.qzn(
                    Module1.lst(
                        (INSCR*)((IntPtr)HandleForGet)
                        )
                    );

                // KeepAlive must run on this early return too, so the wrapper is not collected
                // while the native handle was still in use above.
                if (LNote_Arr == null) {
                    GC.KeepAlive(this);
                    return null;
                }

                // The arrow text is read only after the null check, because the native accessors
                // are given the arrow pointer directly.
                string Result = Module1.ReadAtlString(
                    Module1.mtx(
                        Module1.mtq(LNote_Arr)
                        )
                    );

                // Keeps the wrapper reachable until the native string has been copied into a
                // managed string.
                GC.KeepAlive(this);
                return Result;
            }
        }

        /// <summary>
        /// Returns the text placed under the leader line.
        /// </summary>
        /// <returns>A string containing the text under the leader
        /// line.</returns>
        public unsafe string TextUnderLeader {
            get {
                // Unlike the arrow texts, this one has no null check: the text is read straight
                // from the note itself.
                string Result = Module1.ReadAtlString(
                    Module1.mtx(
                        Module1.qxu((INSCR*)((IntPtr)HandleForGet))
                        )
                    );

                GC.KeepAlive(this);
                return Result;
            }
            set {
                Module1.SetText((INSCR*)((IntPtr)HandleForSet), "textUnderLeader", value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Returns the text positioned below an arrow annotation in a
        /// drawing. If no text is present, it returns null.
        /// </summary>
        /// <returns>The text that is located directly below an arrow in
        /// a drawing. It returns null if there is no text associated with
        /// the arrow.</returns>
        public unsafe string TextUnderArrow {
            get {
                TFArrow* LNote_Arr;

                // Same lookup as TextOnArrow; only the final accessor differs, reading the text
                // under the arrow instead of on it.
                LNote_Arr = Module1.qzn(
                    Module1.lst(
                        (INSCR*)((IntPtr)HandleForGet)
                        )
                    );
                // A missing arrow yields null rather than an empty string, so callers can tell "no
                // arrow" apart from "empty text".
                if (LNote_Arr == null) {
                    GC.KeepAlive(this);
                    return null;
                }

                string Result = Module1.ReadAtlString(
                    Module1.mtx(
                        Module1.mts(LNote_Arr)
                        )
                    );

                GC.KeepAlive(this);
                return Result;
            }
        }

        /// <summary>
        /// Gets or sets the own size of an arrow.
        /// </summary>
        /// <returns>The own size value represented in the arrow.</returns>
        public unsafe double ArrowOwnSize {
            get {
                double Result;

                // Reads go through HandleForGet and writes through HandleForSet; the same split is
                // kept in every accessor of these classes.
                Result = Module1.qxp((INSCR*)((IntPtr)HandleForGet));

                GC.KeepAlive(this);
                return Result;
            }
            set {
                // The value goes to the native object unchanged; no range check is made on the
                // managed side.
                Module1.qxr(
                    (INSCR*)((IntPtr)HandleForSet),
                    value
                    );
                // Called after the native write so the wrapper stays alive for the whole call.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the height of an arrow.
        /// </summary>
        /// <returns>A double representing the height of the arrow.</returns>
        public unsafe double ArrowOwnHeight {
            get {
                double Result;

                Result = Module1.qxq((INSCR*)((IntPtr)HandleForGet));

                GC.KeepAlive(this);
                return Result;
            }
            set {
                // The value goes to the native object unchanged; no range check is made on the
                // managed side.
                Module1.qxs(
                    (INSCR*)((IntPtr)HandleForSet),
                    value
                    );
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Returns the number of leaders in the multiple leader of the
        /// note.
        /// </summary>
        /// <returns>The number of leaders in the multiple leader.</returns>
        public unsafe int MultipleLeaderCount {
            get {
                int Result;

                // The native count is narrowed to int before it is returned.
                Result = (int)Module1.qya(
                    Module1.qxv((INSCR*)((IntPtr)HandleForGet))
                    );

                GC.KeepAlive(this);
                return Result;
            }
        }

        /// <summary>
        /// Clears the multiple leader of the note.
        /// </summary>
        public unsafe void ClearMultipleLeader() {
            // The write handle is used because this clears the native multiple leader in place.
            Module1.qyc(
                Module1.qxv((INSCR*)((IntPtr)HandleForSet))
                );
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the page the note belongs to.
        /// </summary>
        /// <returns>The Page of the object.</returns>
        public override Page Page {
            get {
                return base.Page;
            }
        }

        /// <summary>
        /// Gets or sets the level of the object.
        /// </summary>
        /// <returns>The level as a `Parameter` object.</returns>
        public unsafe Parameter Level {
            get {
                BASIC_STYLE* BStyle;

                // The level is built from three sources: the number comes from the object handle,
                // and the other two values come from the read style.
                BStyle = (BASIC_STYLE*)(styleForGet);
                Parameter Result = new Parameter(
                    Module1.lsn((CTFObject*)((IntPtr)HandleForGet)),
                    Module1.pwk(BStyle),
                    Module1.pwl(BStyle)
                    );

                GC.KeepAlive(this);
                return Result;
            }
            set {
                INSCR_STYLE_EXT* InscrStyleExt;

                // Checked before styleForSet is taken, so a rejected value leaves the style
                // untouched.
                CheckObject(value);

                // The write-side style is typed for notes; it is cast to the shared basic style so
                // the common level setter can be used.
                InscrStyleExt = (INSCR_STYLE_EXT*)styleForSet;

                // Only IntValue and VarIndex are written; the value read by lsn in the getter is
                // not set here.
                Module1.pwj(
                    (BASIC_STYLE*)InscrStyleExt,
                    value.IntValue,
                    value.VarIndex
                    );

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Returns the font style of an object.
        /// </summary>
        /// <returns>An instance of the FontStyle class, which contains
        /// information about the font used to draw the object.</returns>
        public FontStyle FontStyle {
            get {
                // Created on first use and then reused, so each call on one note returns the same
                // FontStyle instance.
                if (repFontStyle == null) {
                    repFontStyle = new FontStyle(this);
                }
                return repFontStyle;
            }
        }

        /// <summary>
        /// Returns the weld that is parent to the current note.
        /// </summary>
        /// <returns>A Weld object, or null if the note has no parent
        /// weld.</returns>
        public unsafe Weld ParentWeld {
            get {
                Weld Result;

                // A handle that does not resolve to a Weld gives null because of the "as" cast.
                Result = ModelObject.FromHandle((IntPtr)(Module1.qzy(
                    (INSCR*)((IntPtr)HandleForGet)
                    ))) as Weld;

                GC.KeepAlive(this);
                return Result;
            }
        }

        /// <summary>
        /// Returns a pointer to the INSCR structure of the object for
        /// reading.
        /// </summary>
        /// <returns>A pointer to an INSCR structure.</returns>
        internal unsafe INSCR* repGet {
            get {
                // The pointer is handed out after KeepAlive; callers must keep this wrapper alive
                // for as long as they use the pointer.
                INSCR* Result = (INSCR*)((IntPtr)HandleForGet);
                GC.KeepAlive(this);
                return Result;
            }
        }

        /// <summary>
        /// Returns a pointer to an INSCR structure.
        /// </summary>
        /// <returns>A pointer to an INSCR structure.</returns>
        internal unsafe INSCR* repSet {
            get {
                INSCR* Result = (INSCR*)((IntPtr)HandleForSet);
                GC.KeepAlive(this);
                return Result;
            }
        }
    }

    #endregion LeaderNote

    #region RoughnessSymbol

    /// <summary>
    /// Represents a roughness symbol in the 2D model.
    /// </summary>
    public partial class RoughnessSymbol : Object2D, IModelObjectWithLayer {
        /// <summary>
        /// Represents the font style used to render text.
        /// </summary>
        private FontStyle repFontStyle;

        /// <summary>
        /// This is a constructor for the RoughnessSymbol class. It takes
        /// an IntPtr representing the symbol's handle
        /// and a boolean indicating whether to add it to the container,
        /// and it calls the base constructor to initialize the object.
        /// </summary>
        /// <param name="Handle">Used to store a unique identifier for
        /// the roughness symbol.</param>
        /// <param name="fAddToContainer">Used to determine whether or not
        /// the roughness symbol should be added to the container.</param>
        internal RoughnessSymbol(
            IntPtr Handle,
            [MarshalAs(UnmanagedType.U1)]bool fAddToContainer
            )
            : base(Handle, fAddToContainer) {
        }

        /// <summary>
        /// Takes an `IntPtr` parameter representing a handle to a Roughness
        /// Symbol and initializes a new instance of the class with that handle.
        /// </summary>
        /// <param name="Handle">Used to store the handle of the RoughnessSymbol
        /// being created.</param>
        internal RoughnessSymbol(
            IntPtr Handle
            )
            : base(Handle, false) {
        }

        /// <summary>
        /// This is an internal static method for creating a RoughnessSymbol
        /// instance from an IntPtr handle.
        /// </summary>
        /// <param name="Handle">Used to create a new RoughnessSymbol instance.</param>
        /// <returns>A new instance of the RoughnessSymbol class.</returns>
        internal static RoughnessSymbol Create(IntPtr Handle) {
            // No null-handle check is made here, unlike the Create methods of the tolerance
            // classes.
            return new RoughnessSymbol(Handle);
        }

        /// <summary>
        /// Retrieves the group type of the object.
        /// </summary>
        /// <returns>The type of the roughness symbol, which is ObjectType.RoughnessSymbol.</returns>
        public override ObjectType GroupType {
            get {
                return ObjectType.RoughnessSymbol;
            }
        }

        /// <summary>
        /// Retrieves the page that an object is associated with.
        /// </summary>
        /// <returns>An instance of the `Page` class.</returns>
        public override Page Page {
            get {
                return base.Page;
            }
        }

        /// <summary>
        /// Gets or sets the level of the object.
        /// </summary>
        /// <returns>The level as a `Parameter` object.</returns>
        public unsafe Parameter Level {
            get {
                BASIC_STYLE* BStyle;

                // The level is read the same way as for LeaderNote: the number comes from the
                // object handle, and the other two values come from the read style.
                BStyle = (BASIC_STYLE*)(styleForGet);
                Parameter Result = new Parameter(
                    Module1.lsn((CTFObject*)((IntPtr)HandleForGet)),
                    Module1.pwk((BASIC_STYLE*)BStyle),
                    Module1.pwl((BASIC_STYLE*)BStyle)
                    );

                GC.KeepAlive(this);
                return Result;
            }
            set {
                ROUGHNESS_STYLE_EXT* RStyle;

                // Checked before the write-side style is fetched, so a rejected value changes
                // nothing.
                CheckObject(value);

                RStyle = (ROUGHNESS_STYLE_EXT*)styleForSet;

                // The roughness style is cast to the basic style so the shared level setter can be
                // used.
                Module1.pwj(
                    (BASIC_STYLE*)RStyle,
                    value.IntValue,
                    value.VarIndex
                    );

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Represents the font style of an object.
        /// </summary>
        /// <returns>An instance of the FontStyle class.</returns>
        public FontStyle FontStyle {
            get {
                // Created lazily and cached for the lifetime of the wrapper.
                if (repFontStyle == null) {
                    repFontStyle = new FontStyle(this);
                }
                return repFontStyle;
            }
        }

        /// <summary>
        /// Returns a pointer to the ROUGHNESS structure of the object for
        /// reading.
        /// </summary>
        /// <returns>A pointer to a ROUGHNESS structure.</returns>
        internal unsafe ROUGHNESS* repGet {
            get {
                // The pointer stays valid only while this wrapper and its native object exist.
                ROUGHNESS* Result = (ROUGHNESS*)((IntPtr)HandleForGet);
                GC.KeepAlive(this);
                return Result;
            }
        }

        /// <summary>
        /// Returns a pointer to the ROUGHNESS structure of the object for
        /// writing.
        /// </summary>
        /// <returns>A pointer to a ROUGHNESS structure.</returns>
        internal unsafe ROUGHNESS* repSet {
            get {
                ROUGHNESS* Result = (ROUGHNESS*)((IntPtr)HandleForSet);
                GC.KeepAlive(this);
                return Result;
            }
        }

        /// <summary>
        /// Describes the height parameters of a roughness symbol.
        /// </summary>
        /// <returns>A HeightParameters structure containing parameter type,
        /// minimum, maximum or nominal, and deviation values.</returns>
        public struct HeightParameters {
            /// <summary>
            /// All values except the type are kept as strings, as they appear in the symbol text,
            /// not as parsed numbers.
            /// </summary>
            public RoughnessHeightParameterType ParameterType;
            public string Minimum;
            public string MaximumOrNominal;
            public string Deviation;
            public string BasicLength;
        }

        /// <summary>
        /// Describes the parameters for relative length.
        /// </summary>
        /// <returns>RelativeLengthParameters, which contains properties for
        /// specifying minimum, maximum or nominal values, deviation, and a
        /// parameter type.</returns>
        public struct RelativeLengthParameters {
            /// <summary>
            /// Same layout as HeightParameters, except that the last string is p instead of a basic
            /// length.
            /// </summary>
            public RoughnessRelativeLengthType ParameterType;
            public string Minimum;
            public string MaximumOrNominal;
            public string Deviation;
            public string p;
        }

        /// <summary>
        /// Describes the step parameters of a roughness symbol.
        /// </summary>
        /// <returns>StepParameters with parameter type, minimum,
        /// maximum/nominal, deviation, and basic length values.</returns>
        public struct StepParameters {
            /// <summary>
            /// Same field layout as HeightParameters, with a step parameter type instead.
            /// </summary>
            public RoughnessStepParameterType ParameterType;
            public string Minimum;
            public string MaximumOrNominal;
            public string Deviation;
            public string BasicLength;
        }
    }

    #endregion RoughnessSymbol
}
