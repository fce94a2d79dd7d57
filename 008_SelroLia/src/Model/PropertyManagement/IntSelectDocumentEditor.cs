namespace SelroLia.Model.PropertyManagement
{
    /// <summary>
    /// Supplies the choices for an integer property from the document the object is in.
    /// </summary>
    public abstract class IntSelectDocumentEditor
    {
    }
}
