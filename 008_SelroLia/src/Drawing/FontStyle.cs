namespace SelroLia.Drawing
{
    /// <summary>
    /// Горизонтальные выравнивания текста
    /// </summary>
    public enum FontHorizontalAlignment
    {
        /// <summary>
        /// Horizontal values start at 1, so a zero-initialized field holds no declared member.
        /// </summary>
        Left = 1, // По левой точке вектора базовой линии 
        Center = 2, // По центру вектора базовой линии 
        Right = 3, // По правой точке вектора базовой линии 
    }

    /// <summary>
    /// Стили шрифта
    /// </summary>
    public enum FontStyle
    {
        /// <summary>
        /// The values combine as flags: Bold 1 plus Italic 2 gives BoldItalic 3, although the enum
        /// is not marked with the Flags attribute.
        /// </summary>
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3,
    }

    /// <summary>
    /// Вертикальные выравнивания текста
    /// </summary>
    public enum FontVerticalAlignment
    {
        /// <summary>
        /// Vertical values run from 1 to 5 in order from the lowest line to the highest; 0 is not a
        /// member.
        /// </summary>
        Lower = 1, // По линии нижних букв (без учета подстрочных элементов: p, q, y и др.) 
        Bottom = 2, // По линии нижних букв (с учетом подстрочных элементов: p, q, y и др.) 
        Center = 3, // По середине букв без учета верхнего выступа (d) 
        Top = 4, // По линии верхних букв (без учета верхних элементов: d, l, h и др)
        Upper = 5, // По линии верхних букв (с учетом верхних элементов: d, l, h и др)
    }
}
