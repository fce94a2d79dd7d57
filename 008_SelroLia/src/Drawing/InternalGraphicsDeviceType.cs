namespace SelroLia.Drawing
{
    /// <summary>
    /// Перечисление различных типов графических устройств
    /// </summary>
    internal enum InternalGraphicsDeviceType
    {
        /// <summary>
        /// Only Default is 0; the other device kinds are 1 to 3.
        /// </summary>
        Default = 0, // Default
        Print = 1, // Принтер
        Export = 2, // Экспрортер в изображение
        Mark = 3, // Поиск координат при выборе элемента
    }
}
