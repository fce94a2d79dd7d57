/*
 * Holds the settings of one named parameter: text fields, a value type, a GUID, a packed int of
 * flags, an optional data generator, parent parameter IDs, a list of values, and summation,
 * precision and unit settings. Equality compares every setting field by value, while the hash uses
 * only UID. Copy builds a fresh instance and then overwrites all of it, including UID, from the
 * source, so the result has its own lists and a copied generator. XMLSerialize writes a Parameter
 * element that XMLDeserialize reads back into an existing instance. The bool flag properties all
 * read and write the single m_Flags field through IsFlagSet, SetFlag and ClearFlag.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml;
using SelroLia.Model.Data;

namespace SelroLia.Model.Data.ProductStructure
{
	public class ParameterDescriptor : ICloneable
	{
		#region Внутренняя реализация

		/// <summary>
		/// Bit values stored in m_Flags. Each is a distinct power of two, so several can be
		/// combined, e.g. pdfAux | pdfTreeColumn is 1 | 8 = 9. pdfInvisible has no bool property
		/// here and is reached only through IsFlagSet, SetFlag and ClearFlag.
		/// </summary>
		public enum ParamDescFlags
		{
			pdfNone = 0,
			pdfAux = 1,
			pdfInvisible = 2,
			pdfHiddenColumn = 4,
			pdfTreeColumn = 8,
			pdfGroupByColumn = 0x10,
			pdfSumUpWhenMerged = 0x20,
			pdfIgnoreComparing = 0x40,
			pdfDontShowZeros = 0x80,
			pdfPrecisionForStringOn = 0x100,
			pdfMultiplySumWithParent = 0x200,
		};

		/// <summary>
		/// Value equality: the same reference or two nulls are equal, and exactly one null is not.
		/// Otherwise parent IDs and values must match in count and order, and the scalar settings,
		/// the whole m_Flags word and DataGenerator (through ==) must all match.
		/// </summary>
		public static bool operator == (ParameterDescriptor left, ParameterDescriptor right)
		{
			if (ReferenceEquals (left, right))
				return true;

		    if ((object)left == null && (object)right != null)
		        return false;

            if ((object)left != null && (object)right == null)
                return false;

			// By this point both sides are non-null, so the member accesses below always have an
			// object to read.
			if (left.ParentParams.Count != right.ParentParams.Count)
			{
				return false;
			}

			// Order matters: the same GUIDs listed in a different order make the descriptors
			// unequal.
			for (int i = 0; i < left.ParentParams.Count; i++)
			{
				if (left.ParentParams[i] != right.ParentParams[i])
					return false;
			}

			if (left.ValuesList.Count != right.ValuesList.Count)
				return false;

			for (int i = 0; i < left.ValuesList.Count; i++)
			{
				if (left.ValuesList[i] != right.ValuesList[i])
					return false;
			}

			// UID is part of equality, so two descriptors with identical settings but different
			// GUIDs, such as two separately constructed ones, are unequal.
			return (left.Name == right.Name) &&
				(left.SynonymName == right.SynonymName) &&
				(left.DefaultValue == right.DefaultValue) &&
				(left.Category == right.Category) &&
				(left.UID == right.UID) &&
				(left.ValueType == right.ValueType) &&
				(left.m_Flags == right.m_Flags) &&
				(left.DataGenerator == right.DataGenerator) &&
				(left.ColumnWidth == right.ColumnWidth) &&
				(left.SummationArgument == right.SummationArgument) &&
				(left.SummationType == right.SummationType) &&
				(left.DoubleDisplayPrecision == right.DoubleDisplayPrecision) &&
				(left.UnitIndex == right.UnitIndex);

		}

		public static bool operator != (ParameterDescriptor left, ParameterDescriptor right)
		{
			return !(left == right);
		}

		/// <summary>
		/// Any non-descriptor, including null, gives false; otherwise the overloaded == above
		/// decides.
		/// </summary>
		public override bool Equals (object obj)
		{
			if (!(obj is ParameterDescriptor))
				return false;

			return (obj as ParameterDescriptor) == this;
		}

		/// <summary>
		/// Only UID is hashed, which stays consistent with == because equal descriptors must share
		/// a UID. Changing UID while the object is a dictionary key or set member would make it
		/// unfindable there.
		/// </summary>
		public override int GetHashCode ()
		{
			return UID.GetHashCode ();
		}


		#endregion

		/// <summary>
		/// Every new instance gets a fresh GUID. SynonymName, DataGenerator and ColumnWidth are
		/// left at null, null and 0.
		/// </summary>
		public ParameterDescriptor()
		{
			Name = string.Empty;
			DefaultValue = string.Empty;
			Category = string.Empty;
			UID = Guid.NewGuid();
			ValueType = BomValueType.vtAuto;
			ParentParams = new List<Guid>();
			ValuesList = new ObservableCollection<String>();
			SummationType = ParameterSummationType.Numeric;
			SummationArgument = string.Empty;
			DoubleDisplayPrecision = 6;
			UnitIndex = -1;
		}

		/// <summary>
		/// The constructor's fresh GUID is overwritten by the source UID, so the copy compares
		/// equal to the original under ==.
		/// </summary>
		public ParameterDescriptor Copy()
		{
			var result = new ParameterDescriptor();
			result.CopyProtpertiesFrom(this);
			return result;
		}

	    /// <summary>
	    /// Does nothing when src is null or this same instance; otherwise it replaces every field.
	    /// The lists are copied into new collections and the generator through its own Copy, so
	    /// later edits to those on one side do not reach the other.
	    /// </summary>
	    public void CopyProtpertiesFrom(ParameterDescriptor src)
	    {
            if (ReferenceEquals(src, this) ||
                (null == (object)src))
                return;

            Name = src.Name;
            SynonymName = src.SynonymName;
            DefaultValue = src.DefaultValue;
            Category = src.Category;
            UID = src.UID;
            m_Flags = src.m_Flags;
            ValueType = src.ValueType;
            DataGenerator = src.DataGenerator != null ? src.DataGenerator.Copy() : null;
            ParentParams = new List<Guid>(src.ParentParams);
            ColumnWidth = src.ColumnWidth;
            ValuesList = new ObservableCollection<String>(src.ValuesList);
            SummationType = src.SummationType;
            SummationArgument = src.SummationArgument;
            DoubleDisplayPrecision = src.DoubleDisplayPrecision;
            UnitIndex = src.UnitIndex;
        }

		#region ICloneable Members

		public object Clone()
		{
			return Copy();
		}

		#endregion

        /// <summary>
        /// -1 is the default when no unit is chosen; XMLDeserialize uses the same -1 when the Unit
        /// attribute is absent.
        /// </summary>
        public int UnitIndex { get; set; } = -1;

		public string Name { get; set; }
		public string SynonymName { get; set; }
		public string DefaultValue { get; set; }
		public string Category { get; set; }
		public BomValueType ValueType { get; set; }
		public Guid UID { get; set; }
		
		//флаги, задающие вид параметра
		private int m_Flags;
		/// <summary>
		/// Each bool property below maps to one bit of m_Flags: true ORs the bit in, false clears
		/// it, and the other bits are left as they are.
		/// </summary>
		public bool Auxiliary
		{
			get { return IsFlagSet(ParamDescFlags.pdfAux); }
			set
			{
				if (value)
					SetFlag(ParamDescFlags.pdfAux);
				else
					ClearFlag(ParamDescFlags.pdfAux);
			}
		}
		public bool HiddenColumn
		{
			get { return IsFlagSet(ParamDescFlags.pdfHiddenColumn); }
			set
			{
				if (value)
					SetFlag(ParamDescFlags.pdfHiddenColumn);
				else
					ClearFlag(ParamDescFlags.pdfHiddenColumn);
			}
		}
		public bool TreeColumn
		{
			get { return IsFlagSet(ParamDescFlags.pdfTreeColumn); }
			set
			{
				if (value)
					SetFlag(ParamDescFlags.pdfTreeColumn);
				else
					ClearFlag(ParamDescFlags.pdfTreeColumn);
			}
		}
		public bool GroupByColum
		{
			get { return IsFlagSet(ParamDescFlags.pdfGroupByColumn); }
			set
			{
				if (value)
					SetFlag(ParamDescFlags.pdfGroupByColumn);
				else
					ClearFlag(ParamDescFlags.pdfGroupByColumn);
			}
		}
		public bool SumUpWhenMerged
		{
			get { return IsFlagSet(ParamDescFlags.pdfSumUpWhenMerged); }
			set
			{
				if (value)
					SetFlag(ParamDescFlags.pdfSumUpWhenMerged);
				else
					ClearFlag(ParamDescFlags.pdfSumUpWhenMerged);
			}
		}
		public bool IgnoreComparing
		{
			get { return IsFlagSet(ParamDescFlags.pdfIgnoreComparing); }
			set
			{
				if (value)
					SetFlag(ParamDescFlags.pdfIgnoreComparing);
				else
					ClearFlag(ParamDescFlags.pdfIgnoreComparing);
			}
		}

		public bool DontShowZeros
		{
			get { return IsFlagSet(ParamDescFlags.pdfDontShowZeros); }
			set
			{
				if (value)
					SetFlag(ParamDescFlags.pdfDontShowZeros);
				else
					ClearFlag(ParamDescFlags.pdfDontShowZeros);
			}
		}

		public bool PrecisionForStringOn
		{
			get { return IsFlagSet(ParamDescFlags.pdfPrecisionForStringOn);}
			set
			{
				if (value)
					SetFlag(ParamDescFlags.pdfPrecisionForStringOn);
				else
					ClearFlag(ParamDescFlags.pdfPrecisionForStringOn);
			}
		}

		public bool MultiplySumWithParent
		{
			get { return IsFlagSet(ParamDescFlags.pdfMultiplySumWithParent); }
			set
			{
				if (value)
					SetFlag(ParamDescFlags.pdfMultiplySumWithParent);
				else
					ClearFlag(ParamDescFlags.pdfMultiplySumWithParent);
			}
		}

		public IParameterDataGenerator DataGenerator { get; set; }

		public List<Guid> ParentParams { get; set; }

	    public int ColumnWidth { get; set; }

        public ObservableCollection<String> ValuesList { get; set; }

		public ParameterSummationType SummationType { get; set; }
		public string SummationArgument { get; set; }
        public uint DoubleDisplayPrecision { get; set; }

		/// <summary>
		/// Writes one Parameter element. Scalar settings become attributes, with enums and flags as
		/// decimal integers and GUIDs in D format. These are followed by the generator's own
		/// element if there is one, then ParentParameters and ValuesList children only when those
		/// lists are non-empty.
		/// </summary>
		public void XMLSerialize(XmlWriter writer)
		{
			writer.WriteStartElement("Parameter");

			writer.WriteAttributeString("Name", Name);
			writer.WriteAttributeString("SynonymName", SynonymName);
			writer.WriteAttributeString("DefaultValue", DefaultValue);
			writer.WriteAttributeString("Category", Category);
			writer.WriteAttributeString("Type", ((int)ValueType).ToString());
			writer.WriteAttributeString("ID", UID.ToString("D"));
			// The whole flag word is written as one integer, e.g. Auxiliary plus HiddenColumn
			// gives "5".
			writer.WriteAttributeString("Flags", this.m_Flags.ToString());
			writer.WriteAttributeString("ColumnWidth", this.ColumnWidth.ToString());
			writer.WriteAttributeString("SummationArgument", this.SummationArgument);
			writer.WriteAttributeString("SummationType", ((int)this.SummationType).ToString());
			writer.WriteAttributeString("DoubleDisplayPrecision", this.DoubleDisplayPrecision.ToString());
            writer.WriteAttributeString("Unit", this.UnitIndex.ToString());

			if (this.DataGenerator != null)
				this.DataGenerator.XMLSerialize(writer);

			if (this.ParentParams.Count > 0)
			{
				writer.WriteStartElement("ParentParameters");
				foreach (Guid parentParamId in this.ParentParams)
				{
					writer.WriteStartElement("Parent");
					writer.WriteAttributeString("ID", parentParamId.ToString("D"));
					writer.WriteEndElement(); // Parent
				}
				writer.WriteEndElement(); // ParentParameters
			}

			if (this.ValuesList.Count > 0)
			{
				writer.WriteStartElement("ValuesList");
				foreach (string val in this.ValuesList)
				{
					writer.WriteStartElement("Item");
					// Null entries in ValuesList are written as empty strings, so they read back
					// as "" rather than null.
					writer.WriteAttributeString("Value", val ?? "");
					writer.WriteEndElement(); // Item
				}
				writer.WriteEndElement(); // ValuesList
			}

			writer.WriteEndElement(); // Parameter
		}

		/// <summary>
		/// Returns false and changes nothing if the element is not named Parameter. Missing
		/// attributes fall back to defaults: 0 for Type, Flags, ColumnWidth and SummationType, -1
		/// for Unit, and the current DoubleDisplayPrecision (6 on a new instance). Missing string
		/// attributes become empty, since XmlElement.GetAttribute returns an empty string for them.
		/// </summary>
		public bool XMLDeserialize(XmlElement element)
		{
			if (element.Name != "Parameter")
				return false;

			Name = element.GetAttribute(@"Name");
			SynonymName = element.GetAttribute(@"SynonymName");
			DefaultValue = element.GetAttribute(@"DefaultValue");
			Category = element.GetAttribute(@"Category");
			ValueType = (BomValueType)TFXmlHelper.ReadIntAttribute(element, @"Type", 0);
			UID = TFXmlHelper.ReadGuidAttribute(element, @"ID");
			this.m_Flags = TFXmlHelper.ReadIntAttribute(element, @"Flags", 0);
			this.ColumnWidth = TFXmlHelper.ReadIntAttribute(element, @"ColumnWidth", 0);
			this.SummationArgument = element.GetAttribute(@"SummationArgument");
			this.SummationType = (ParameterSummationType)TFXmlHelper.ReadIntAttribute(element, @"SummationType", 0);
			this.DoubleDisplayPrecision = (uint)TFXmlHelper.ReadIntAttribute(element, @"DoubleDisplayPrecision", (int)this.DoubleDisplayPrecision);
		    this.UnitIndex = TFXmlHelper.ReadIntAttribute(element, @"Unit", -1);

		    // Both lists are cleared first, so reading into a used instance replaces their
		    // contents rather than appending.
		    this.ParentParams.Clear();
			this.ValuesList.Clear();
			// Only element children are visited; text, whitespace and comment nodes are dropped by
			// the type filter.
			foreach (XmlElement childEl in element.Cast<object>().Where<object>((object el) => el is XmlElement))
			{
				if (childEl.Name == @"ParentParameters")
				{
					foreach (XmlElement paramEl in childEl.Cast<object>().Where<object>((object el) => el is XmlElement))
					{
						this.ParentParams.Add(TFXmlHelper.ReadGuidAttribute(paramEl, @"ID"));
					}
				}
				else if (childEl.Name == @"ValuesList")
				{
					foreach (XmlElement paramEl in childEl.Cast<object>().Where<object>((object el) => el is XmlElement))
					{
						this.ValuesList.Add(paramEl.GetAttribute(@"Value"));
					}
				}
				else
				{
					// Every child that is neither list goes to the generator factory, so with
					// several such children the last one wins. With none, DataGenerator keeps its
					// prior value.
					DataGenerator = IParameterDataGenerator.XMLCreateAndDeserialize(childEl);
				}
			}

			return true;
		}

		/// <summary>
		/// True only if every bit of flag is set, so pdfNone (0) always tests true.
		/// </summary>
		public bool IsFlagSet(ParamDescFlags flag)
		{
			return (m_Flags & (int)flag) == (int)flag;
		}
		public void SetFlag(ParamDescFlags flag)
		{
			m_Flags |= (int)flag;
		}
		public void ClearFlag(ParamDescFlags flag)
		{
			m_Flags &= ~(int)flag;
		}
	}
}
