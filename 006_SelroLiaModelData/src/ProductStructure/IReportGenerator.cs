using System;
using System.Xml;

namespace SelroLia.Model.Data.ProductStructure
{
    /// <summary>
    /// A report plugin: ReportGeneratorWrapper creates the first public class implementing this
    /// interface from the assembly it names, and keeps the plugin's own settings in its
    /// "Properties" element.
    /// </summary>
    public interface IReportGenerator : ICloneable
    {
        bool IsEqualToGenerator(IReportGenerator other);
        void XMLSerializeProperties(XmlWriter writer);
        void XMLDeserializeProperties(XmlElement element);
    }

    /// <summary>
    /// Saved as an int in the "ContentType" attribute; 0 is the value of a new wrapper.
    /// </summary>
    public enum ReportContentType
    {
    }

    /// <summary>
    /// Saved as an int in the "HierarchyType" attribute; 0 is the value of a new wrapper.
    /// </summary>
    public enum ReportHierarchyType
    {
    }
}
