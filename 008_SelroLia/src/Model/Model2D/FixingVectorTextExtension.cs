/*
 * Static helpers that read and write one text item of a fixing vector, chosen by its index iText.
 * Every public method first fetches that item as a LineText through one of two private lookups,
 * which differ only in using the vector's repGet or repSet handle. The alignment getters pass the
 * stored value through TextExtension.convert, which mirrors left and right and top and bottom. The
 * font getter and setter copy fields one by one between FontOptions and the text's FontStyle and
 * colour.
 */
using System;
using SelroLia.Model.Model2D;
using SelroLia.Drawing;

namespace SelroLia.Model.Model2D
{
    public partial class FixingVectorTextExtension
    {
        public static TextExtension.HorizontalAlignment GetTextHorizontalAlignment(FixingVector fixingVector, int iText)
        {
            // Goes through TextExtension.convert, so the result is mirrored: a stored
            // TextHorizontalAlignment.Left comes back as HorizontalAlignment.Right. Center stays
            // Center, and any other stored value throws ArgumentException.
            return TextExtension.convert(GetTextForGet(fixingVector, iText).HorizontalAlignment);
        }

        public static TextExtension.VerticalAlignment GetTextVerticalAlignment(FixingVector fixingVector, int iText)
        {
            // Mirrored as well: a stored Bottom gives Top, Center gives Middle and Top gives
            // Bottom.
            return TextExtension.convert(GetTextForGet(fixingVector, iText).VerticalAlignment);
        }

        public static SelroLia.Drawing.Point GetTextOffset(FixingVector fixingVector, int iText)
        {
            // Each coordinate comes from its own lookup through the writing handle. When there is
            // no text at iText, the member access throws NullReferenceException.
            SelroLia.Drawing.Point ptItem = new SelroLia.Drawing.Point();
            ptItem.Y = GetTextForSet(fixingVector, iText).AbsY;
            ptItem.X = GetTextForSet(fixingVector, iText).AbsX;
            return ptItem;
        }

        public static string GetTextValue(FixingVector fixingVector, int iText)
        {
            return GetTextForGet(fixingVector, iText).TextValue;
        }

        public static void SetTextValue(FixingVector fixingVector, int iText, string val)
        {
            GetTextForSet(fixingVector, iText).TextValue = val;
        }

        public static void SetTextFont(FixingVector fixingVector, int iText, FontOptions font)
        {
            // The font is only written when a LineText exists at iText. Otherwise the call does
            // nothing and reports nothing.
            LineText txt = GetTextForSet(fixingVector, iText);
            if (txt != null)
            {
                txt.FontStyle.FontName = font.Name;
                txt.FontStyle.FontNameVariable = font.FontNameVariable;
                txt.FontStyle.Size = font.Size;
                txt.FontStyle.Interval = font.LineInterval;
                txt.FontStyle.Tilt = font.Angle;
                txt.FontStyle.Spacing = font.CharacterInterval;
                txt.FontStyle.Extension = font.CharacterExtension;
                txt.FontStyle.LineWidth = font.LineThickness;
                // The colour is cast to int from font.Color.Value before it is stored on the text
                // itself, not on its FontStyle.
                txt.Color = (int)font.Color.Value;
            }
        }

        public static FontOptions GetTextFont(FixingVector fixingVector, int iText)
        {
            // When no text exists at iText, this freshly constructed FontOptions is returned with
            // its default values.
            FontOptions font = new FontOptions();
            LineText txt = GetTextForGet(fixingVector, iText);
            if (txt != null)
            {
                font.Name = txt.FontStyle.FontName;
                font.FontNameVariable = txt.FontStyle.FontNameVariable;
                font.Size = txt.FontStyle.Size;
                font.LineInterval = txt.FontStyle.Interval;
                font.Angle = txt.FontStyle.Tilt;
                font.CharacterInterval = txt.FontStyle.Spacing;
                font.CharacterExtension = txt.FontStyle.Extension;
                font.LineThickness = txt.FontStyle.LineWidth;
                font.Color = txt.Color;
            }

            return font;
        }

        /// <summary>
        /// The fixing vector's text at the index, or null when it has none there.
        /// </summary>
        static unsafe LineText GetTextForGet(FixingVector fixingVector, int iText)
        {
            // The "as" cast yields null when the native handle does not resolve to a LineText.
            return ModelObject.FromHandle((IntPtr)NativeMethods.GetFixingVectorText(fixingVector.repGet, iText)) as LineText;
        }

        /// <summary>
        /// As GetTextForGet, taken through the fixing vector's handle for writing.
        /// </summary>
        static unsafe LineText GetTextForSet(FixingVector fixingVector, int iText)
        {
            return ModelObject.FromHandle((IntPtr)NativeMethods.GetFixingVectorText(fixingVector.repSet, iText)) as LineText;
        }
    }
}
