using System;
using System.Runtime.InteropServices;
using System.Security;

using SelroLia.Model;

namespace SelroLia.Model.Model2D {
    #region Formlimits

    /// <summary>
    /// Represents a formlimits object with properties such as fit-view,
    /// font style, node and datum naming.
    /// </summary>
    public partial class Formlimits : Object2D, IModelObjectWithLayer {
        /// <summary>
        /// Represents the font style of an object.
        /// </summary>
        private FontStyle repFontStyle;

        /// <summary>
        /// This is an internal constructor for the Formlimits class,
        /// which is used to create a new instance of the class with
        /// the specified handle and add it to the container if the
        /// fAddToContainer parameter is true.
        /// </summary>
        /// <param name="Handle">Used to identify the formlimits object.</param>
        /// <param name="fAddToContainer">Used to determine whether or not
        /// to add the formlimits object to the container.</param>
        internal Formlimits(
            IntPtr Handle,
            [MarshalAs(UnmanagedType.U1)]bool fAddToContainer
            )
            : base(Handle, fAddToContainer) {
        }

        /// <summary>
        /// This is a constructor for the Formlimits class, which creates
        /// a new instance of the class with a given handle
        /// and initializes it using the base
        /// constructor with the handle and a boolean value indicating that
        /// the object should not be added to the container.
        /// </summary>
        /// <param name="Handle">Used to identify a specific instance of
        /// the Formlimits class.</param>
        internal Formlimits(
            IntPtr Handle
            )
            : base(Handle, false) {
        }

        /// <summary>
        /// Takes a handle and returns a corresponding object of
        /// type `FormlimitsBase` or `FormlimitsSymbol`, or null if the
        /// handle is null.
        /// </summary>
        /// <param name="Handle">Used to create a new instance of the
        /// `Formlimits` class.</param>
        /// <returns>An instance of `Formlimits`.</returns>
        internal static unsafe Formlimits Create(IntPtr Handle) {
            TOLER* TDataAdditions;

            // A null handle yields null before any native call is made on it.
            TDataAdditions = (TOLER*)(Handle);
            if (TDataAdditions == null) {
                return null;
            }

            // The flag read from the native object picks the wrapper: zero gives FormlimitsBase,
            // anything else gives FormlimitsSymbol.
            if ((byte)Module1.qwl(TDataAdditions) == 0) {
                return new FormlimitsBase(Handle);
            }
            return new FormlimitsSymbol(Handle);
        }

        /// <summary>
        /// Returns the group type of the object.
        /// </summary>
        /// <returns>An `ObjectType` enumeration value representing the
        /// type of the shape, which is FormlimitsSymbol.</returns>
        public override ObjectType GroupType {
            get {
                // This base class reports FormlimitsSymbol for every instance; SubType is the
                // member that subclasses may override.
                return ObjectType.FormlimitsSymbol;
            }
        }

        /// <summary>
        /// Returns the subtype of the formlimits object.
        /// </summary>
        /// <returns>An instance of the `FormlimitsType` enum.</returns>
        public virtual FormlimitsType SubType {
            get {
                return FormlimitsType.Undefined;
            }
        }

        /// <summary>
        /// Gets or sets whether auto naming is enabled
        /// for datums.
        /// </summary>
        /// <returns>A boolean value indicating whether automatic naming
        /// is enabled for datums.</returns>
        public unsafe bool AutoNamingDatum {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool Result;

                // The native boolean is marshalled as a one-byte value (U1), both when read and
                // when written.
                Result = Module1.qwx(
                    (TOLER*)((IntPtr)HandleForGet)
                    );

                GC.KeepAlive(this);
                return Result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                Module1.qww(
                    (TOLER*)((IntPtr)HandleForSet),
                    value
                    );
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Fit view types.
        /// </summary>
        public enum FitViewType : int {
            /// <summary>
            /// Horizontal fit view.
            /// </summary>
            Horizontal = 0,

            /// <summary>
            /// Diagonal fit view.
            /// </summary>
            Diagonal = 1,
        }

        /// <summary>
        /// Returns the page the object belongs to.
        /// </summary>
        /// <returns>The `Page` of the object.</returns>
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
                TOLER_STYLE_EXT* TolerStyleExt;

                // Validated before the write-side style is fetched.
                CheckObject(value);

				// The tolerance style is cast to the basic style so the shared level setter can be
				// used.
				TolerStyleExt = (TOLER_STYLE_EXT*)styleForSet;

				Module1.pwj(
                    (BASIC_STYLE*)TolerStyleExt,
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
                // Cached on first use, so each call on one object returns the same instance.
                if (repFontStyle == null) {
                    repFontStyle = new FontStyle(this);
                }
                return repFontStyle;
            }
        }

        /// <summary>
        /// Gets the node the object is attached to.
        /// </summary>
        /// <returns>A Node object, or null if there is no attached
        /// node.</returns>
        public unsafe Node Node {
            get {
                KNOT* KDat;

                KDat = Module1.qwt(
                    (TOLER*)((IntPtr)HandleForGet)
                    );

                // FromHandle is called only for a non-null node pointer; the cast gives null if
                // the handle does not resolve to a Node.
                if (KDat != null) {
                    Node Result;

                    Result = ModelObject.FromHandle((IntPtr)KDat)
                        as Node;

                    GC.KeepAlive(this);
                    return Result;
                }

                GC.KeepAlive(this);
                return null;
            }
        }

        /// <summary>
        /// Returns the attached form limits object (Formlimits) or null
        /// if no such object is attached.
        /// </summary>
        /// <returns>A Formlimits object if found, or null otherwise.</returns>
        public unsafe Formlimits FormlimitsObj {
            get {
                TOLER* Handle = (TOLER*)((IntPtr)HandleForGet);

                // A negative index means nothing is attached; the lookup below is made only for an
                // index of zero or more.
                if (Module1.qws(Handle) < 0) {
                    GC.KeepAlive(this);
                    return null;
                }

                // The attached object is found by index within the container that lsn returns for
                // this object's handle.
                Formlimits Result = ModelObject.FromHandle((IntPtr)(Module1.qxa(
                    Module1.lsn((CTFObject*)(Handle)),
                    Module1.qws(Handle)
                    ))) as Formlimits;

                GC.KeepAlive(this);
                return Result;
            }
        }

        /// <summary>
        /// Returns a pointer to a TOLER structure.
        /// </summary>
        /// <returns>A pointer to a TOLER structure.</returns>
        internal unsafe TOLER* repGet {
            get {
                // Callers must keep this wrapper alive while they use the returned pointer.
                TOLER* Result = (TOLER*)((IntPtr)HandleForGet);
                GC.KeepAlive(this);
                return Result;
            }
        }

        /// <summary>
        /// Returns a pointer to the TOLER structure of the object for
        /// writing.
        /// </summary>
        /// <returns>An unsafe pointer to a TOLER structure.</returns>
        internal unsafe TOLER* repSet {
            get {
                TOLER* Result = (TOLER*)((IntPtr)HandleForSet);
                GC.KeepAlive(this);
                return Result;
            }
        }
    }

    #endregion Formlimits
}
