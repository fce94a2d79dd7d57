/*
 * Describes one report to produce. It holds identifiers, an assembly name, template and result
 * paths, content and hierarchy types, two option bits packed into one integer, and an optional
 * IReportGenerator loaded from the named assembly. When XMLDeserialize cannot load a generator,
 * the Properties XML is kept as raw text in propsStr and written back by XMLSerialize. Equality
 * and Copy both handle the plain fields and then either the generator or that stored text.
 */
using System;
using System.IO;
using System.Xml;
using System.Diagnostics;
using System.Reflection;

namespace SelroLia.Model.Data.ProductStructure
{
    public class ReportGeneratorWrapper : ICloneable
    {

        /// <summary>
        /// A new instance gets a fresh ID and empty strings for the assembly and the two paths,
        /// while Name is left null.
        /// </summary>
        public ReportGeneratorWrapper()
        {
            this.AssemblyName = string.Empty;
            this.ReportResultPath = string.Empty;
            this.TemplatePath = string.Empty;
            this.ID = Guid.NewGuid();
            this.ReportGenerator = null;
        }

        #region Properties
        public IReportGenerator ReportGenerator { get; set; }
        public Guid ID { get; set; }
        public string AssemblyName { get; set; }

        public string Name { get; set; }
        public string TemplatePath { get; set; }  // полный путь к шаблону
        public string ReportResultPath { get; set; } // если надо сразу сгенерить, то путь

        public Guid GroupingID { get; set; }

        public ReportContentType ContentType { get; set; }
        public ReportHierarchyType HierarchyType { get; set; }

        /// <summary>
        /// Bit values stored in m_flags. Each must be a distinct power of two so that IsFlagSet
        /// tests one flag alone.
        /// </summary>
        [Flags]
        private enum ReportFlags
        {
            OpenAfterCreate = 0x0001,
            RewriteExistingDoc = 0x0002,
        }

        public bool OpenAfterCreate
        {
            get { return this.IsFlagSet(ReportFlags.OpenAfterCreate); }
            set
            {
                if (value)
                    this.SetFlag(ReportFlags.OpenAfterCreate);
                else
                    this.ClearFlag(ReportFlags.OpenAfterCreate);
            }
        }

        public bool RewriteExistingDoc
        {
            get { return this.IsFlagSet(ReportFlags.RewriteExistingDoc); }
            set
            {
                if (value)
                    this.SetFlag(ReportFlags.RewriteExistingDoc);
                else
                    this.ClearFlag(ReportFlags.RewriteExistingDoc);
            }
        }

        /// <summary>
        /// Holds the bits for OpenAfterCreate and RewriteExistingDoc and is saved as the integer
        /// Flags attribute.
        /// </summary>
        private int m_flags;
        /// <summary>
        /// Holds the raw inner XML of the Properties element and is used only while no generator is
        /// loaded.
        /// </summary>
        private string propsStr;

        private bool IsFlagSet(ReportFlags flag)
        {
            // Example: with m_flags = 3, both flags test true. After ClearFlag(OpenAfterCreate),
            // m_flags is 2 and only RewriteExistingDoc is set.
            return (m_flags & (int)flag) == (int)flag;
        }

        private void SetFlag(ReportFlags flag)
        {
            m_flags |= (int)flag;
        }

        private void ClearFlag(ReportFlags flag)
        {
            m_flags &= ~(int)flag;
        }

        #endregion

        #region comparing
        public static bool operator ==(ReportGeneratorWrapper left, ReportGeneratorWrapper right)
        {
            if (Object.ReferenceEquals(left, right))
                return true;
            if (((object)left == null) && (object)right == null)
                return true;

            if (((object)left == null) && ((object)right != null) || ((object)left != null) && ((object)right == null))
                return false;

            // Comparing m_flags directly covers both boolean options at once. ID is part of the
            // comparison, so two wrappers with identical settings but different IDs are not equal.
            if (left.AssemblyName != right.AssemblyName
                || left.Name != right.Name
                || left.ReportResultPath != right.ReportResultPath
                || left.TemplatePath != right.TemplatePath
                || left.m_flags != right.m_flags
                || left.ContentType != right.ContentType
                || left.HierarchyType != right.HierarchyType
                || left.ID != right.ID
                || left.GroupingID != right.GroupingID)
                return false;

            // A generator on only one side makes the wrappers unequal. When neither side has one,
            // the stored property texts decide.
            if (left.ReportGenerator != null && right.ReportGenerator != null)
            {
                return left.ReportGenerator.IsEqualToGenerator(right.ReportGenerator);
            }
            else if (left.ReportGenerator == null && right.ReportGenerator == null)
            {
                return String.Equals(left.propsStr, right.propsStr);
            }

            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public static bool operator !=(ReportGeneratorWrapper left, ReportGeneratorWrapper right)
        {
            return !(left == right);
        }
        #endregion
        #region serieialization


        public void XMLSerialize(XmlWriter writer)
        {
            writer.WriteStartElement("ReportGeneratorWrapper");
            // GUIDs are written in the hyphenated "D" format, and ContentType and HierarchyType as
            // their integer values.
            writer.WriteAttributeString("ID", this.ID.ToString("D"));
            writer.WriteAttributeString("GroupingID", this.GroupingID.ToString("D"));
            writer.WriteAttributeString("AssemblyName", this.AssemblyName);
            writer.WriteAttributeString("Name", this.Name);
            writer.WriteAttributeString("TemplatePath", this.TemplatePath);
            writer.WriteAttributeString("ReportResultPath", this.ReportResultPath);

            // flags
            writer.WriteAttributeString("Flags", this.m_flags.ToString());
            writer.WriteAttributeString("ContentType", ((int)this.ContentType).ToString());
            writer.WriteAttributeString("HierarchyType", ((int)this.HierarchyType).ToString());

            // properties
            writer.WriteStartElement("Properties");
            {
                // A loaded generator writes its own properties. Otherwise the stored text is
                // parsed again so that it goes out as XML markup.
                if (this.ReportGenerator != null)
                {
                    ReportGenerator.XMLSerializeProperties(writer);
                }
                else if (propsStr != null)
                {
                    // Only the document's root element is written. Text that does not parse as a
                    // single-rooted document, such as several sibling elements or plain text, is
                    // written as escaped string content instead.
                    try
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(propsStr);
                        xmlDoc.DocumentElement.WriteTo(writer);
                    }
                    catch (XmlException ex)
                    {
                        Trace.WriteLine(ex.Message);
                        writer.WriteString(propsStr);
                    }
                }
            }
            writer.WriteEndElement();

            writer.WriteEndElement();
        }

        public bool XMLDeserialize(XmlElement element)
        {
            if (element.Name != "ReportGeneratorWrapper")
                return false;

            // An ID that reads as Guid.Empty is ignored, so the ID already set, such as the one
            // from the constructor, is kept.
            Guid guid = TFXmlHelper.ReadGuidAttribute(element, "ID");

            if (guid != Guid.Empty)
                ID = guid;

            GroupingID = TFXmlHelper.ReadGuidAttribute(element, "GroupingID");
            AssemblyName = element.GetAttribute("AssemblyName");
            Name = element.GetAttribute("Name");
            TemplatePath = element.GetAttribute("TemplatePath");
            ReportResultPath = element.GetAttribute("ReportResultPath");

            // flags
            m_flags = TFXmlHelper.ReadIntAttribute(element, "Flags", 0);
            ContentType = (ReportContentType)TFXmlHelper.ReadIntAttribute(element, "ContentType", 0);
            HierarchyType = (ReportHierarchyType)TFXmlHelper.ReadIntAttribute(element, "HierarchyType", 0);

            // properties
            XmlElement propElem = element["Properties"];
            // Without a Properties child the read returns false, after the attributes above have
            // already been applied.
            if (propElem == null)
                return false;

            // The generator is loaded before the properties are read, because only a loaded
            // generator parses them. Without one, the properties are kept as the element's
            // InnerXml.
            LoadReportGenerator();
            if (ReportGenerator != null)
            {
                ReportGenerator.XMLDeserializeProperties(propElem);
            }
            else
            {
                propsStr = propElem.InnerXml;
            }

            return true;
        }

        /// <summary>
        /// Loads at most once: a generator that is already set is kept even if AssemblyName has
        /// changed since.
        /// </summary>
        private bool LoadReportGenerator()
        {
            if (this.ReportGenerator != null)
                return true;
            this.ReportGenerator = LoadReportGenerator(this.AssemblyName);
            return this.ReportGenerator != null;
        }

        /// <summary>
        /// A name with no directory part is loaded by assembly name. A path is loaded from file,
        /// and only if the file exists. The first exported concrete class that implements
        /// IReportGenerator is instantiated, and any exception during loading or creation ends in
        /// null.
        /// </summary>
        public static IReportGenerator LoadReportGenerator(string assemName)
        {
            IReportGenerator reportGenerator = null;

            try
            {
                Assembly assembly = null;
                if (string.IsNullOrWhiteSpace(Path.GetDirectoryName(assemName)))
                {
                    assembly = Assembly.Load(assemName);
                }
                else
                {
                    if (!File.Exists(assemName))
                    {
                        return reportGenerator;
                    }
                    assembly = Assembly.LoadFrom(assemName);
                }

                Type[] typs = assembly.GetExportedTypes();
                foreach (Type t in typs)
                {
                    // The order of GetExportedTypes decides which class is used when an assembly
                    // exports several generators.
                    if (typeof(IReportGenerator).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract)
                    {
                        // CreateInstance uses the public parameterless constructor. A type without
                        // one makes the call throw, and the catch turns that into null.
                        reportGenerator = assembly.CreateInstance(t.FullName) as IReportGenerator;
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }

            return reportGenerator;
        }

        #endregion

        public ReportGeneratorWrapper Copy()
        {
            ReportGeneratorWrapper wrp = new ReportGeneratorWrapper();
            wrp.ID = this.ID;
            wrp.GroupingID = this.GroupingID;
            wrp.Name = this.Name;
            wrp.AssemblyName = this.AssemblyName;
            wrp.ReportResultPath = this.ReportResultPath;
            wrp.TemplatePath = this.TemplatePath;
            wrp.m_flags = m_flags;
            wrp.ContentType = this.ContentType;
            wrp.HierarchyType = this.HierarchyType;
            // The generator is cloned so the copy does not share it. propsStr is copied only when
            // there is no generator, which matches how equality treats the two cases.
            if (this.ReportGenerator != null)
                wrp.ReportGenerator = this.ReportGenerator.Clone() as IReportGenerator;
            else
                wrp.propsStr = this.propsStr;
            return wrp;
        }

        public object Clone()
        {
            return Copy();
        }
    }
}
