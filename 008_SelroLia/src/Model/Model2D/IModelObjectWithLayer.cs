namespace SelroLia.Model
{
    /// <summary>
    /// Marks the model objects that lie on a layer.
    /// </summary>
    public interface IModelObjectWithLayer
    {
    }
}
