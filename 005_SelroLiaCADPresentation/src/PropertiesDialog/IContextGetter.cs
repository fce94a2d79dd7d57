using SelroLia.Configuration;

namespace SelroLia.CAD.Presentation.PropertiesDialog
{
    /// <summary>
    /// An object shown in the property grid that knows the options context it was built for.
    /// </summary>
    public interface IContextGetter
    {
        OptionsContext Context { get; set; }
    }
}
