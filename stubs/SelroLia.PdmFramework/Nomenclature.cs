// Stand-in for the maker's PDM framework (not served here), written from its callers in 004_PdmApi.
using System;

namespace SelroLia.PdmFramework.Nomenclature
{
    /// <summary>
    /// Identifies a CAD object inside a nomenclature (product structure) item.
    /// </summary>
    public interface ICADObjectIdentifier : IEquatable<ICADObjectIdentifier>, IComparable<ICADObjectIdentifier>
    {
    }

    public class NomenclatureTreeNode
    {
    }
}
