/*
 * Defines an abstract parameter source and five concrete kinds, each holding one string: a
 * property name, a variable name, an attribute name or a constant value. GetParamType identifies
 * the kind, and Create maps a ParameterProviderType to a fresh instance. XMLCreateAndDeserialize
 * reads the ProviderType attribute, creates an instance through Create and then lets that instance
 * read its own element. Equality checks the kind in the base class and then the string in each
 * subclass, and Clone creates a same-kind instance and copies the string into it via MakeEquals.
 * GetProvValueForVM and SetProvValueFromVM expose that one string, so any kind can be edited
 * through the same two methods.
 */
using System;
using System.Xml;

namespace SelroLia.Model.Data.ProductStructure
{
	public abstract class IParameterProvider : ICloneable
	{
		public abstract ParameterProviderType GetParamType ();

		/// <summary>
		/// Null-tolerant equality: the same reference or two nulls are equal, and exactly one null
		/// is not. Otherwise the virtual instance method decides.
		/// </summary>
		public static bool ParamEquals (IParameterProvider left, IParameterProvider right)
		{
			if (ReferenceEquals (left, right))
			{
				return true;
			}
			else
			{
				if ((null == left) && (null == right))
				{
					return true;
				}
				else
				{
					return ((null != left) && (null != right) && left.ParamEquals (right));
				}
			}
		}

		/// <summary>
		/// The base check compares only the kind. Overrides call it first and rely on &amp;&amp;
		/// stopping there, so their cast of other to their own type runs only when the kinds match.
		/// other must not be null.
		/// </summary>
		public virtual bool ParamEquals (IParameterProvider other)
		{
			return GetParamType () == other.GetParamType (); //тип совпал, сравним конкретные параметры потомками
		}

		/// <summary>
		/// Returns a new default instance for each listed kind, and null for pptUndefined or any
		/// value not listed.
		/// </summary>
		public static IParameterProvider Create (ParameterProviderType type)
		{
			switch (type)
			{
				case ParameterProviderType.pptMeasurement:
					return new MeasurementParameterProvider ();
				case ParameterProviderType.pptFragVar:
					return new FragVarParameterProvider ();
				case ParameterProviderType.pptAttribute:
					return new AttributeParameterProvider ();
				case ParameterProviderType.pptProperty:
					return new PropertyParameterProvider ();
				case ParameterProviderType.pptConstValue:
					return new ConstValParameterProvider ();
				case ParameterProviderType.pptCustom:
					return new CustomParameterProvider ();
				case ParameterProviderType.pptUndefined:
					break;
				default:
					break;
			}
			return null;
		}

		/// <summary>
		/// Overrides cast source to their own type, so source must be the same kind or an
		/// InvalidCastException is thrown.
		/// </summary>
		public abstract void MakeEquals (IParameterProvider source);
		public abstract void XMLSerialize (XmlWriter writer);
		public abstract bool XMLDeserialize (XmlElement element);

		/// <summary>
		/// Returns null when Create has no class for the ProviderType value, or when the created
		/// instance rejects the element, e.g. a ProviderType that does not match the element name.
		/// </summary>
		public static IParameterProvider XMLCreateAndDeserialize (XmlElement rElement)
		{
			// A missing ProviderType attribute reads as 0, which is then looked up in Create like
			// any other value.
			ParameterProviderType type = (ParameterProviderType)TFXmlHelper.ReadIntAttribute (rElement, "ProviderType", 0);
			IParameterProvider result = Create (type);
			if (null != result)
			{
				if (!result.XMLDeserialize (rElement))
					return null;
			}
			return result;
		}
		#region ICloneable Members

		/// <summary>
		/// The one string each kind stores, read and written as plain text so a view model can edit
		/// any kind the same way.
		/// </summary>
		public abstract string GetProvValueForVM ();
		public abstract void SetProvValueFromVM (string val);

		/// <summary>
		/// Cloning depends on Create knowing this object's own kind; the new instance then receives
		/// the stored string through MakeEquals.
		/// </summary>
		public object Clone ()
		{
			IParameterProvider newProvider = Create (this.GetParamType ());
			newProvider.MakeEquals (this);
			return newProvider;
		}

		#endregion
	}

	/// <summary>
	/// Kind pptMeasurement. Its one setting, PropName, is stored in XML as the PropertyName
	/// attribute of a MeasureParameterProvider element.
	/// </summary>
	public class MeasurementParameterProvider : IParameterProvider
	{
		public MeasurementParameterProvider ()
		{
			PropName = string.Empty;
		}

		public override ParameterProviderType GetParamType ()
		{
			return ParameterProviderType.pptMeasurement;
		}

		public override bool ParamEquals (IParameterProvider other)
		{
			return base.ParamEquals (other) && (this.PropName == ((MeasurementParameterProvider) other).PropName);
		}

		public override void MakeEquals (IParameterProvider source)
		{
			PropName = ((MeasurementParameterProvider) source).PropName;
		}

		public string PropName { get; set; }

		public override void XMLSerialize (XmlWriter writer)
		{
			// These element and attribute names differ from PropertyParameterProvider's, so the
			// two kinds stay distinct in XML even though both hold a PropName.
			writer.WriteStartElement ("MeasureParameterProvider");

			writer.WriteAttributeString ("ProviderType", ((int) GetParamType ()).ToString ());
			writer.WriteAttributeString ("PropertyName", PropName);

			writer.WriteEndElement ();
		}
		/// <summary>
		/// A missing PropertyName attribute yields an empty string, matching the constructor
		/// default.
		/// </summary>
		public override bool XMLDeserialize (XmlElement element)
		{
			if (element.Name != "MeasureParameterProvider")
			{
				return false;
			}

			PropName = element.GetAttribute (@"PropertyName");

			return true;
		}

		public override string GetProvValueForVM () { return PropName; }
		public override void SetProvValueFromVM (string val) { PropName = val; }
	}

	/// <summary>
	/// Kind pptFragVar; it stores VarName in the VarName attribute of a FragVarParameterProvider
	/// element.
	/// </summary>
	public class FragVarParameterProvider : IParameterProvider
	{
		public FragVarParameterProvider ()
		{
			VarName = string.Empty;
		}
		public override ParameterProviderType GetParamType ()
		{
			return ParameterProviderType.pptFragVar;
		}
		public override void XMLSerialize (XmlWriter writer)
		{
			writer.WriteStartElement ("FragVarParameterProvider");

			writer.WriteAttributeString ("ProviderType", ((int) GetParamType ()).ToString ());
			writer.WriteAttributeString ("VarName", VarName);

			writer.WriteEndElement ();
		}
		/// <summary>
		/// Returns false without touching VarName if the element has another name, which makes
		/// XMLCreateAndDeserialize return null.
		/// </summary>
		public override bool XMLDeserialize (XmlElement element)
		{
			if (element.Name != "FragVarParameterProvider")
				return false;

			VarName = element.GetAttribute (@"VarName");

			return true;
		}
		public override bool ParamEquals (IParameterProvider other)
		{
			return base.ParamEquals (other) && (this.VarName == ((FragVarParameterProvider) other).VarName);
		}

		public override void MakeEquals (IParameterProvider source)
		{
			this.VarName = ((FragVarParameterProvider) source).VarName;
		}

		public string VarName { get; set; }

		public override string GetProvValueForVM () { return VarName; }
		public override void SetProvValueFromVM (string val) { VarName = val; }
	}

	/// <summary>
	/// Kind pptAttribute; it stores AttrName in the AttributeName attribute of an
	/// AttributeParameterProvider element.
	/// </summary>
	public class AttributeParameterProvider : IParameterProvider
	{

		public AttributeParameterProvider ()
		{
			AttrName = string.Empty;
		}

		public override ParameterProviderType GetParamType ()
		{
			return ParameterProviderType.pptAttribute;
		}
		public override void XMLSerialize (XmlWriter writer)
		{
			writer.WriteStartElement ("AttributeParameterProvider");

			writer.WriteAttributeString ("ProviderType", ((int) GetParamType ()).ToString ());
			writer.WriteAttributeString ("AttributeName", AttrName);

			writer.WriteEndElement ();
		}
		public override bool XMLDeserialize (XmlElement element)
		{
			if (element.Name != "AttributeParameterProvider")
				return false;

			AttrName = element.GetAttribute (@"AttributeName");

			return true;
		}

		public override bool ParamEquals (IParameterProvider other)
		{
			return base.ParamEquals (other) && (this.AttrName == ((AttributeParameterProvider) other).AttrName);
		}

		public override void MakeEquals (IParameterProvider source)
		{
			this.AttrName = ((AttributeParameterProvider) source).AttrName;
		}

		public string AttrName { get; set; }

		public override string GetProvValueForVM () { return AttrName; }
		public override void SetProvValueFromVM (string val) { AttrName = val; }
	}

	/// <summary>
	/// Kind pptProperty; it stores PropName in the PropName attribute of a
	/// PropertyParameterProvider element.
	/// </summary>
	public class PropertyParameterProvider : IParameterProvider
	{
		public PropertyParameterProvider ()
		{
			PropName = string.Empty;
		}

		public override ParameterProviderType GetParamType ()
		{
			return ParameterProviderType.pptProperty;
		}

		public override bool ParamEquals (IParameterProvider other)
		{
			return base.ParamEquals (other) && (this.PropName == ((PropertyParameterProvider) other).PropName);
		}

		public override void MakeEquals (IParameterProvider source)
		{
			PropName = ((PropertyParameterProvider) source).PropName;
		}

		public override void XMLSerialize (XmlWriter writer)
		{
			writer.WriteStartElement ("PropertyParameterProvider");

			writer.WriteAttributeString ("ProviderType", ((int) GetParamType ()).ToString ());
			writer.WriteAttributeString ("PropName", PropName);

			writer.WriteEndElement ();
		}

		public override bool XMLDeserialize (XmlElement element)
		{
			if (element.Name != "PropertyParameterProvider")
				return false;

			PropName = element.GetAttribute (@"PropName");

			return true;
		}

		public string PropName { get; set; }

		public override string GetProvValueForVM () { return PropName; }
		public override void SetProvValueFromVM (string val) { PropName = val; }
	}

	/// <summary>
	/// Kind pptConstValue; it holds a fixed value as text, written to the Value attribute of a
	/// ConstValParameterProvider element.
	/// </summary>
	public class ConstValParameterProvider : IParameterProvider
	{
		public ConstValParameterProvider ()
		{
			Value = string.Empty;
		}

		public override ParameterProviderType GetParamType ()
		{
			return ParameterProviderType.pptConstValue;
		}

		/// <summary>
		/// Two constant providers are equal only when their texts match exactly; string == compares
		/// ordinally and case-sensitively.
		/// </summary>
		public override bool ParamEquals (IParameterProvider other)
		{
			return base.ParamEquals (other) && (this.Value == ((ConstValParameterProvider) other).Value);
		}

		public override void MakeEquals (IParameterProvider source)
		{
			Value = ((ConstValParameterProvider) source).Value;
		}

		public override void XMLSerialize (XmlWriter writer)
		{
			writer.WriteStartElement ("ConstValParameterProvider");

			writer.WriteAttributeString ("ProviderType", ((int) GetParamType ()).ToString ());
			writer.WriteAttributeString ("Value", Value);

			writer.WriteEndElement ();
		}

		public override bool XMLDeserialize (XmlElement element)
		{
			if (element.Name != "ConstValParameterProvider")
				return false;

			Value = element.GetAttribute (@"Value");

			return true;
		}

		public string Value { get; set; }

		public override string GetProvValueForVM () { return Value; }
		public override void SetProvValueFromVM (string val) { Value = val; }
	}
}
