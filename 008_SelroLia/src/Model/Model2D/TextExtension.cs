/*
 * Converts between this module's alignment enums and the TextVerticalAlignment and
 * TextHorizontalAlignment types used on texts. Each conversion mirrors the direction: Left and
 * Right swap, Top and Bottom swap, and Center or Middle stays centred. Applying the forward and
 * reverse overloads one after the other returns the value you started with for VerticalAlignment
 * and HorizontalAlignment. VerticalAlignment2 has only a forward conversion. Every overload throws
 * ArgumentException for a value its switch does not list.
 */
using System;
using SelroLia.Drawing;
using SelroLia.Model.Model2D;

namespace SelroLia.Model.Model2D
{
    /// <summary>
    /// Holds only nested enums and static conversions. It has no state.
    /// </summary>
    public class TextExtension
    {
        // Вертикальное выравнивание
        public enum VerticalAlignment
        {
            Top,    // По верхней линии
            Middle, // По центру
            Bottom, // По нижней линии
        }

        // Вертикальное выравнивание
        public enum VerticalAlignment2
        {
            /// <summary>
            /// The explicit values 0 and 2 leave 1 unused, and there is no middle member. A value
            /// cast from 1 makes convert throw.
            /// </summary>
            Top = 0,    // По верхней линии
            Bottom = 2  // По нижней линии
        }

        // Горизонтальное выравнивание
        public enum HorizontalAlignment
        {
            Left,   // По левой линии
            Center, // По центру
            Right   // По правой линии
        }

        /// <summary>
        /// Only the two listed members map: Top gives Bottom and Bottom gives Top.
        /// </summary>
        public static TextVerticalAlignment convert(VerticalAlignment2 vA)
        {
            switch (vA)
            {
                case VerticalAlignment2.Top:
                    return TextVerticalAlignment.Bottom;
                case VerticalAlignment2.Bottom:
                    return TextVerticalAlignment.Top;
                default:
                    throw new ArgumentException("Неподдерживаемое выравнивание");
            }
        }

        /// <summary>
        /// Middle is the only value that keeps its meaning. Top and Bottom swap, for example Top
        /// gives TextVerticalAlignment.Bottom.
        /// </summary>
        public static TextVerticalAlignment convert(VerticalAlignment vA)
        {
            switch (vA)
            {
                case VerticalAlignment.Top:
                    return TextVerticalAlignment.Bottom;
                case VerticalAlignment.Middle:
                    return TextVerticalAlignment.Center;
                case VerticalAlignment.Bottom:
                    return TextVerticalAlignment.Top;
                default:
                    throw new ArgumentException("Неподдерживаемое выравнивание");
            }
        }

        /// <summary>
        /// Left and Right swap, so Left gives TextHorizontalAlignment.Right. Center maps to Center.
        /// </summary>
        public static TextHorizontalAlignment convert(HorizontalAlignment hA)
        {
            switch (hA)
            {
                case HorizontalAlignment.Left:
                    return TextHorizontalAlignment.Right;
                case HorizontalAlignment.Center:
                    return TextHorizontalAlignment.Center;
                case HorizontalAlignment.Right:
                    return TextHorizontalAlignment.Left;
                default:
                    throw new ArgumentException("Неподдерживаемое выравнивание");
            }
        }

        /// <summary>
        /// The reverse of the VerticalAlignment overload: Bottom gives Top, so
        /// convert(convert(Top)) is Top again.
        /// </summary>
        public static VerticalAlignment convert(TextVerticalAlignment vA)
        {
            switch (vA)
            {
                case TextVerticalAlignment.Bottom:
                    return VerticalAlignment.Top;
                case TextVerticalAlignment.Center:
                    return VerticalAlignment.Middle;
                case TextVerticalAlignment.Top:
                    return VerticalAlignment.Bottom;
                default:
                    throw new ArgumentException("Неподдерживаемое выравнивание");
            }
        }

        /// <summary>
        /// The reverse of the HorizontalAlignment overload: TextHorizontalAlignment.Left gives
        /// HorizontalAlignment.Right.
        /// </summary>
        public static HorizontalAlignment convert(TextHorizontalAlignment hA)
        {
            switch (hA)
            {
                case TextHorizontalAlignment.Left:
                    return HorizontalAlignment.Right;
                case TextHorizontalAlignment.Center:
                    return HorizontalAlignment.Center;
                case TextHorizontalAlignment.Right:
                    return HorizontalAlignment.Left;
                default:
                    throw new ArgumentException("Неподдерживаемое выравнивание");
            }
        }
    }
}
