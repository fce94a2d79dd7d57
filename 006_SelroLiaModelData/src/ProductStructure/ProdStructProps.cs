/*
 * Holds the options for building a product structure: a private bit set of boolean options, a
 * parameter GUID for positions, and four rule objects for grouping, filtering, summation and
 * creation. The constructor goes through Reset, which turns two options on and creates fresh rule
 * objects. Copy and CopyDataFrom move the flags and rules into another instance. Equality compares
 * the flags and the rule objects through their own == operators, and the hash uses only the flags.
 * XMLSerialize writes a ProdStructProps element with the flags, the GUID and one child per rule
 * object, and XMLDeserialize reads those back into the existing rule objects.
 */
using System;
using System.Linq;
using System.Xml;
using SelroLia.Model.Data.ProductStructure;

namespace SelroLia.Model.Data.ProductStructure
{
    public class ProdStructProps : ICloneable
    {
        public ProdStructProps()
        {
            Reset();
	    }

		#region Внутренняя реализация

		/// <summary>
		/// The starting flags are UniteElements and ZonesFromFrags, 0x10 | 0x2 = 0x12 (18); every
		/// other option is off.
		/// </summary>
		private void Reset ()
		{
			m_flags = PropFlags.pfNone;
			UniteElements = true;
			ZonesFromFrags = true;
			Groupings = new Groupings ();
			FilteringRules = new FilteringRules ();
			SummationRules = new SummationRules ();
			CreationRules = new CreationRules ();
		}

		#endregion

		/// <summary>
		/// CopyDataFrom does not copy ParameterForPosition, so Copy sets it separately. A caller
		/// that uses CopyDataFrom alone keeps its own value.
		/// </summary>
		public ProdStructProps Copy ()
		{
			ProdStructProps result = new ProdStructProps ();
			result.CopyDataFrom (this);
			result.ParameterForPosition = ParameterForPosition;
			return result;
		}

		#region ICloneable Members

		public object Clone ()
		{
			return Copy ();
		}

		#endregion

        /// <summary>
        /// A null source leaves this instance unchanged. Groupings and FilteringRules are copied
        /// into the objects this instance already holds, while SummationRules and CreationRules are
        /// replaced by copies of the source's.
        /// </summary>
        public void CopyDataFrom (ProdStructProps source)
        {
            if (null == source)
                return;
            
            m_flags = source.m_flags;
		    Groupings.CopyProperties(source.Groupings);
		    FilteringRules.CopyProperties (source.FilteringRules);
		    SummationRules = source.SummationRules.Copy();
		    CreationRules = source.CreationRules.Copy();
        }


        /// <summary>
        /// ParameterForPosition is not part of equality, so two instances that differ only in that
        /// GUID compare equal.
        /// </summary>
        public static bool operator == (ProdStructProps left, ProdStructProps right)
        {
            if (ReferenceEquals (left, right))
                return true;

            if (null == (object) left)
                return false;

            if (null == (object) right)
                return false;

            return (left.m_flags == right.m_flags) &&
                (left.Groupings == right.Groupings) &&
                (left.FilteringRules == right.FilteringRules) &&
                (left.SummationRules == right.SummationRules) &&
                (left.CreationRules == right.CreationRules);
        }

        public static bool operator != (ProdStructProps left, ProdStructProps right)
        {
            return !(left == right);
        }

        public override bool Equals (object obj)
        {
            if ((null == obj) || !(obj is ProdStructProps))
                return false;
            
            return ((ProdStructProps) obj == this);
        }

        /// <summary>
        /// Hashing by flags alone is consistent with ==, since equal instances must have equal
        /// flags.
        /// </summary>
        public override int GetHashCode ()
        {
            return (int) m_flags;
        }


		#region IXMLSerializable Members

		public void XMLSerialize(XmlWriter writer)
		{
			writer.WriteStartElement("ProdStructProps");

			writer.WriteAttributeString("Flags", ((int)m_flags).ToString());
			writer.WriteAttributeString("ParameterForPosition", this.ParameterForPosition.ToString("D"));

			Groupings.XMLSerialize(writer);
		    FilteringRules.XMLSerialize (writer);
		    SummationRules.XMLSerialize(writer);
		    CreationRules.XMLSerialize(writer);

			writer.WriteEndElement();
        }

		/// <summary>
		/// Returns false if the element is not ProdStructProps. A missing Flags attribute reads as
		/// 0, which turns off the UniteElements and ZonesFromFrags set by the constructor. Missing
		/// rule children leave the current rule objects as they are, and the result is true
		/// whatever the rule objects report.
		/// </summary>
		public bool XMLDeserialize(XmlElement element)
		{
			if (element.Name != "ProdStructProps")
				return false;

			m_flags = (PropFlags)TFXmlHelper.ReadIntAttribute(element, @"Flags", 0);
			ParameterForPosition = TFXmlHelper.ReadGuidAttribute(element, @"ParameterForPosition");

		    // Both GroupingRules and Groupings children feed the same Groupings object, and if
		    // both exist, Groupings is read second. The indexer picks the first child element with
		    // each name.
		    XmlElement groupingRulesElement = element["GroupingRules"];
		    if (null != groupingRulesElement)
		    {
		        Groupings.XMLDeserialize(groupingRulesElement);
		    }
		    XmlElement groupingsElement = element[@"Groupings"];
		    if (null != groupingsElement)
		        Groupings.XMLDeserialize (groupingsElement);

		    XmlElement filteringRulesElement = element["FilteringRules"];
		    if (null != filteringRulesElement)
		    {
		        FilteringRules.XMLDeserialize(filteringRulesElement);
		    }

			XmlElement summationRulesElement = element["SummationRules"];
            if (null != summationRulesElement)
            {
                SummationRules.XMLDeserialize(summationRulesElement);
            }

            XmlElement creationRulesElement = element["CreationRules"];
            if (null != creationRulesElement)
            {
                CreationRules.XMLDeserialize(creationRulesElement);
            }

            return true;
		}


		#endregion

		/// <summary>
		/// Private bit values behind the bool properties. Each is a separate power of two, so
		/// m_flags can hold any combination.
		/// </summary>
		[Flags]
		private enum PropFlags
		{
			pfNone = 0,
			pfLegacySpec = 0x1, //Use the old product structure specification behavior
			pfZonesFromFrags = 0x2, //Populate zone catalog from inserted fragments
			pfExcludeInvisibleElems = 0x4, //Exclude invisible elements
			pfPosInGroupByGreatest = 0x8, //Use position in grouping for elements with greatest quantity only
			pfUniteElements = 0x10, //Unite elements
			pfSortByPostitions = 0x20,	//Sort by position
			pfBackwardsOrder = 0x40, //Reverse elements position
			pfTransferOriginalHierarchy = 0x80, //Transfer original product structure hierarchy
			pfCreateFragHierarchy = 0x100, //Create fragments hierarchy
			pfOneLevelUpdate = 0x200, //Update only one level of fragments
			pfIgnoreFilePathInDocsExport = 0x400, //Ignore file path in documents export
			pfUseParameterForPosition = 0x800, //Use parameter for position
			pfIgnoreOrderWhenUnite = 0x1000, //Ignore order when unite
			pfAmountAutoCorrectionOff = 0x2000, //Don't automatically number elements
		};

		private PropFlags m_flags;

		/// <summary>
		/// Each bool property below reads or writes one bit of m_flags and leaves the others
		/// untouched.
		/// </summary>
		public bool LegacySpec
		{
		    get { return IsFalgSet(PropFlags.pfLegacySpec); }
			set { SetFlag(PropFlags.pfLegacySpec, value);}
        }

		public bool ZonesFromFrags 
        {
		    get { return IsFalgSet(PropFlags.pfZonesFromFrags); }
		    set { SetFlag(PropFlags.pfZonesFromFrags, value); }
		}

		public bool ExcludeInvisibleElems 
        {
		    get { return IsFalgSet(PropFlags.pfExcludeInvisibleElems); }
		    set { SetFlag(PropFlags.pfExcludeInvisibleElems, value); }
		}
		
		public bool PosInGroupByGreatest 
        {
		    get { return IsFalgSet(PropFlags.pfPosInGroupByGreatest); }
		    set { SetFlag(PropFlags.pfPosInGroupByGreatest, value); }
		}

        public bool UniteElements
        {
            get { return IsFalgSet(PropFlags.pfUniteElements); }
            set { SetFlag(PropFlags.pfUniteElements, value); }
        }

		public bool SortByPostitions 
        {
		    get { return IsFalgSet(PropFlags.pfSortByPostitions); }
		    set { SetFlag(PropFlags.pfSortByPostitions, value); }
		}

		public bool BackwardsOrder 
        {
		    get { return IsFalgSet(PropFlags.pfBackwardsOrder); }
		    set { SetFlag(PropFlags.pfBackwardsOrder, value); }
		}

        public bool OneLevelUpdate
        {
            get { return IsFalgSet(PropFlags.pfOneLevelUpdate); }
            set { SetFlag(PropFlags.pfOneLevelUpdate, value); }
        }
		
		public bool IgnoreFilePathInDocsExport 
        {
		    get { return IsFalgSet(PropFlags.pfIgnoreFilePathInDocsExport); }
		    set { SetFlag(PropFlags.pfIgnoreFilePathInDocsExport, value); }
		}

		public bool UseParameterForPosition 
        {
		    get { return IsFalgSet(PropFlags.pfUseParameterForPosition); }
		    set { SetFlag(PropFlags.pfUseParameterForPosition, value); }
		}

		public bool IgnoreOrderWhenUnite 
        {
		    get { return IsFalgSet(PropFlags.pfIgnoreOrderWhenUnite); }
		    set { SetFlag(PropFlags.pfIgnoreOrderWhenUnite, value); }
		}

		public bool AmountAutoCorrectionOff 
        {
		    get { return IsFalgSet(PropFlags.pfAmountAutoCorrectionOff); }
		    set { SetFlag(PropFlags.pfAmountAutoCorrectionOff, value); }
		}

		/// <summary>
		/// Reads true when either hierarchy bit is set, and sets or clears both together. For
		/// example, loaded flags holding only 0x100 read as true, and assigning false then clears
		/// both 0x80 and 0x100.
		/// </summary>
		public bool TransferOriginalHierarchy
		{
			get { return IsFalgSet(PropFlags.pfTransferOriginalHierarchy) || IsFalgSet(PropFlags.pfCreateFragHierarchy); }
			set 
			{
				SetFlag(PropFlags.pfTransferOriginalHierarchy, value);
				SetFlag(PropFlags.pfCreateFragHierarchy, value);
			}
		}

        /// <summary>
        /// Alias of TransferOriginalHierarchy; the two properties always read the same value.
        /// </summary>
        public bool CreateFragHierarchy
		{
			get { return TransferOriginalHierarchy; }
			set { TransferOriginalHierarchy = value; }
		}

		/// <summary>
		/// "Параметр для позиции"
		/// </summary>
		public Guid ParameterForPosition { get; set; }

		/// <summary>
		/// "Группировка"
		/// </summary>
		public Groupings Groupings { get; set; }

		/// <summary>
		/// "Фильтрация"
		/// </summary>
		public FilteringRules FilteringRules { get; set; }

		/// <summary>
		/// Unlike Groupings and FilteringRules, these two objects are swapped for new copies by
		/// CopyDataFrom, so outside references to the old ones stop tracking this instance.
		/// </summary>
		public SummationRules SummationRules { get; set; }
		public CreationRules CreationRules { get; set; }

		/// <summary>
		/// True only if every bit of the mask is set; with pfNone it is always true.
		/// </summary>
		private bool IsFalgSet (PropFlags flag)
		{
			return (m_flags & flag) == flag;
		}

		/// <summary>
		/// bSet defaults to true, so SetFlag(flag) on its own only turns a bit on.
		/// </summary>
		private void SetFlag(PropFlags flag, bool bSet = true)
		{
			if (bSet)
				m_flags |= flag;
			else
				m_flags &= ~flag;
		}

    }
}
