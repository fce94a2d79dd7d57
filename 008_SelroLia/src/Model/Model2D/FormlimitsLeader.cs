using System;
using System.Runtime.InteropServices;
using System.Security;

using SelroLia.Model;

namespace SelroLia.Model.Model2D {
    #region FormlimitsLeader

    /// <summary>
    /// Represents a leader of a form tolerance in the 2D model.
    /// </summary>
    public partial class FormlimitsLeader : Object2D, IModelObjectWithLayer {
        /// <summary>
        /// Represents a style for font-related attributes.
        /// </summary>
        private FontStyle repFontStyle;

        /// <summary>
        /// This is an internal constructor for the FormlimitsLeader class.
        /// It initializes a new instance of the FormlimitsLeader class with
        /// the provided handle and boolean flag, and calls the base class's
        /// constructor to initialize its state.
        /// </summary>
        /// <param name="Handle">Used to store the unique identifier of the
        /// formlimits leader.</param>
        /// <param name="fAddToContainer">Used to determine whether or not
        /// to add the formlimits leader to the container.</param>
        internal FormlimitsLeader(
            IntPtr Handle,
            [MarshalAs(UnmanagedType.U1)]bool fAddToContainer
            )
            : base(Handle, fAddToContainer) {
        }

        /// <summary>
        /// Constructs a new instance of the FormlimitsLeader class from the
        /// given handle without adding it to the container.
        /// </summary>
        /// <param name="Handle">Used to store a handle to a FormlimitsLeader
        /// object.</param>
        internal FormlimitsLeader(
            IntPtr Handle
            )
            : base(Handle, false) {
        }

        /// <summary>
        /// Takes an `IntPtr` parameter called `Handle` and creates a new
        /// instance of `FormlimitsLeader` with the given handle, returning
        /// `null` if the handle is null.
        /// </summary>
        /// <param name="Handle">Used to create a new instance of the
        /// `FormlimitsLeader` class.</param>
        /// <returns>An instance of the `FormlimitsLeader` class, or null
        /// if the handle is null.</returns>
        internal static unsafe FormlimitsLeader Create(IntPtr Handle) {
            // A null handle yields null rather than a wrapper around a null pointer.
            if ((void*)(Handle) == null) {
                return null;
            }
            return new FormlimitsLeader(Handle);
        }

        /// <summary>
        /// Returns the page the object belongs to.
        /// </summary>
        /// <returns>The `Page` type.</returns>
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

                // The number comes from the object handle, and the other two values come from the
                // read style.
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
                TOLER_ARROW_STYLE* TolerArrowStyle;

                // Validated before the write-side style is fetched.
                CheckObject(value);

				// The arrow style is cast to the basic style so the shared level setter can be
				// used.
				TolerArrowStyle = (TOLER_ARROW_STYLE*)styleForSet;

				Module1.pwj(
                    (BASIC_STYLE*)TolerArrowStyle,
                    value.IntValue,
                    value.VarIndex
                    );

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Represents the font style used to render text.
        /// </summary>
        /// <returns>An instance of the FontStyle class.</returns>
        public FontStyle FontStyle {
            get {
                if (repFontStyle == null) {
                    // Created on first use and then reused on every later call.
                    repFontStyle = new FontStyle(this);
                }
                return repFontStyle;
            }
        }

        /// <summary>
        /// Returns a pointer to the TOLERARROW structure of the object for
        /// reading.
        /// </summary>
        /// <returns>A pointer to a `TOLERARROW` structure.</returns>
        internal unsafe TOLERARROW* repGet {
            get {
                // Callers must keep this wrapper reachable while they use the returned pointer.
                TOLERARROW* Result = (TOLERARROW*)((IntPtr)HandleForGet);
                GC.KeepAlive(this);
                return Result;
            }
        }

        /// <summary>
        /// Returns a pointer to the TOLERARROW structure of the object for
        /// writing.
        /// </summary>
        /// <returns>A pointer to a `TOLERARROW` structure.</returns>
        internal unsafe TOLERARROW* repSet {
            get {
                TOLERARROW* Result = (TOLERARROW*)((IntPtr)HandleForSet);
                GC.KeepAlive(this);
                return Result;
            }
        }
    }

    #endregion FormlimitsLeader
}
