/*
 * Wraps a native multiline text object, exposing its anchor point coordinates and its linked
 * geometric node. Each setter validates the argument with CheckObject, takes the writable native
 * pointer from TextForSet, passes the values to native helpers, then calls Update. The Node getter
 * reads through TextForGet and maps the returned native pointer back to a managed object with
 * ModelObject.FromHandle.
 */
using System;
using System.Runtime.InteropServices;


namespace SelroLia.Model.Model2D
{
    /// <summary>
    /// Многострочный текст
    /// </summary>
    public partial class MultilineText : RichText
    {
        #region Constructor

        internal MultilineText(IntPtr Handle, [MarshalAs(UnmanagedType.U1)] bool fAddToContainer)
            : base(Handle, fAddToContainer)
        { }

        internal MultilineText(IntPtr Handle)
            : base(Handle)
        { }

        #endregion // Constructor

        /// <inheritdoc />
        public override TextType SubType
        {
            get { return TextType.MultilineText; }
        }

        #region Properties

        /// <summary>
        /// Координата X точки привязки
        /// </summary>
        public unsafe Parameter X
        {
            set
            {
                CheckObject(value);

                TFMultilineText* obj = TextForSet;

                // Keeps this wrapper from being collected until the raw pointer has been obtained.
                GC.KeepAlive(this);

                // Both the parameter's variable index and its value are written.
                Module1.qzr(Module1.rmv((TFTEXT*)obj), value.VarIndex);
                Module1.nwe(Module1.rmv((TFTEXT*)obj), value.Value);

                Update();
            }
        }

        /// <summary>
        /// Координата Y точки привязки
        /// </summary>
        public unsafe Parameter Y
        {
            set
            {
                CheckObject(value);

                TFMultilineText* obj = TextForSet;

                GC.KeepAlive(this);

                Module1.qzq(Module1.rmv((TFTEXT*)obj), value.VarIndex);
                Module1.nwc(Module1.rmv((TFTEXT*)obj), value.Value);

                Update();
            }
        }

        /// <summary>
        /// Геометрический объект, с которым связан текст
        /// </summary>
        public unsafe Node Node
        {
            get
            {
                TFMultilineText* obj = TextForGet;

                GC.KeepAlive(this);

                KNOT* res = Module1.rdv(Module1.rrr((TFTEXT*)obj), Module1.lsn((CTFObject*)obj));
                // A null native pointer yields null. Otherwise the handle is resolved to its
                // wrapper, and the cast throws if that wrapper is not a Node.
                return res != null ? (Node)ModelObject.FromHandle((IntPtr)res) : null;
            }
            set
            {
                CheckObject((ModelObject)value);

                TFMultilineText* obj = TextForSet;

                GC.KeepAlive(this);

                // A null node sends -1 in place of the value computed from the node's repGet
                // pointer.
                Module1.qfj(Module1.rmv((TFTEXT*)obj), value != null ? Module1.lsa((FlatObject*)value.repGet) : -1);

                Update();

                GC.KeepAlive(this);
            }
        }

        #endregion // Properties

        #region Internal properties

        internal unsafe TFMultilineText* TextForGet
        {
            get
            {
                void* res = (void*)HandleForGet;

                GC.KeepAlive(this);

                return (TFMultilineText*)res;
            }
        }

        /// <summary>
        /// Same as TextForGet except the pointer comes from HandleForSet; the setters use this one.
        /// </summary>
        internal unsafe TFMultilineText* TextForSet
        {
            get
            {
                void* res = (void*)HandleForSet;

                GC.KeepAlive(this);

                return (TFMultilineText*)res;
            }
        }

        #endregion // Internal properties
    }
}
