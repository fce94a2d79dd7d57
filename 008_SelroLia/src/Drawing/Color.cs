/*
 * Names sixteen colors, numbered 0 to 15 in declaration order with no display attributes, so
 * reordering them renumbers every later color.
 */
namespace SelroLia.Drawing
{
    /// <summary>
    /// Перечисление различных цветов
    /// </summary>
    public enum Color
    {
        Black,
        Blue,
        Green,
        Cyan,
        Red,
        Magenta,
        Brown,
        LightGray,
        DarkGray,
        LightBlue,
        LightGreen,
        LightCyan,
        LightRed,
        LightMagenta,
        Yellow,
        White,
    }
}
