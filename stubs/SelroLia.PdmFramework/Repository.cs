// Stand-in for the maker's PDM framework (not served here), written from its callers in 004_PdmApi.
using System.Collections.Generic;

namespace SelroLia.PdmFramework.Repository
{
    /// <summary>
    /// A reader of a CAD file that the PDM side asks for the file's links and description.
    /// </summary>
    public interface IFileReader
    {
    }

    public interface IFileLinkCollection
    {
        AbsolutePathCollection Collection { get; }
    }

    public interface IFileType
    {
    }

    public interface IFileDescription
    {
        string Title { get; }

        string FileName { get; }
    }

    public interface INomenclatureDataRepository
    {
    }

    public interface INomenclatureDataExRepository
    {
    }

    public class AbsolutePath
    {
        public AbsolutePath(string path)
        {
            Path = path;
        }

        public string Path { get; }
    }

    public class AbsolutePathCollection : List<AbsolutePath>
    {
    }
}
