// Stand-in for the maker's PDM framework (not served here), written from its callers in 004_PdmApi.
namespace SelroLia.PdmFramework.CadPresenter.Model
{
    public class AssemblyItem
    {
    }
}
