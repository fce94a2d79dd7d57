/*
 * Turns a native text handle into the LineText, MultilineText, ParagraphText or CopyText wrapper
 * that matches the object's subtype, and gives LineText the handle constructor this needs.
 */
using System;

namespace SelroLia.Model.Model2D
{
    public abstract partial class Text
    {
        /// <summary>
        /// Picks the managed wrapper class from the native text kind; a null handle yields null.
        /// </summary>
        internal static unsafe Text Create(IntPtr Handle)
        {
            CTFObject* text = (CTFObject*)(void*)Handle;
            if (null == text)
                return null;

            // A subtype that none of the cases lists falls through to the null return below.
            switch ((TextType)NativeMethods.GetObjectSubType(text))
            {
                case TextType.LineText:
                    return new LineText(Handle);
                case TextType.MultilineText:
                    return new MultilineText(Handle);
                case TextType.ParagraphText:
                    return new ParagraphText(Handle);
                case TextType.CopyText:
                    return new CopyText(Handle);
            }
            return null;
        }
    }

    public partial class LineText
    {
        internal LineText(IntPtr Handle) : base(Handle) { }
    }
}
