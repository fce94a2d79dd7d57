namespace SelroLia.CAD.Presentation.Utils
{
    /// <summary>
    /// Tells whether a value passes.
    /// </summary>
    public interface IFilter<T>
    {
        bool Match(T value);
    }
}
