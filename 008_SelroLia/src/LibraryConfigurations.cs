namespace SelroLia
{
    /// <summary>
    /// Конфигурации библиотек.
    /// </summary>
    public sealed class LibraryConfigurations
    {
    }
}
