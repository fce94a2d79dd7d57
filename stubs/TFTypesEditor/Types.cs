// Stand-in for the maker's types-editor library (namespace TFTypesEditor, not served here), written from its callers in
// SelroLia.CAD.Presentation's structure-element handlers.
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace TFTypesEditor.Types
{
	/// <summary>
	/// Identifier of a domain, type, parameter or instance; its text is the GUID's ("D" format),
	/// the form the host takes type and prototype IDs in. Text that is no GUID gives the empty ID.
	/// </summary>
	public struct UniqueID
	{
		private readonly Guid _value;

		public UniqueID(Guid value)
		{
			_value = value;
		}

		public UniqueID(string text)
		{
			Guid.TryParse(text, out _value);
		}

		public static UniqueID NewID()
		{
			return new UniqueID(Guid.NewGuid());
		}

		public override string ToString()
		{
			return _value.ToString();
		}
	}

	/// <summary>
	/// An object of the types model, written to and read from XML by its own type's serializer.
	/// </summary>
	public abstract class BaseObject
	{
		[XmlIgnore]
		public UniqueID UID { get; set; } = UniqueID.NewID();

		[XmlAttribute("UID")]
		public string UIDText
		{
			get { return UID.ToString(); }
			set { UID = new UniqueID(value); }
		}

		[XmlAttribute]
		public string Name { get; set; }

		public void SerializeXml(XmlWriter writer)
		{
			new XmlSerializer(GetType()).Serialize(writer, this);
		}

		public static T DeserializeXml<T>(XmlReader reader) where T : BaseObject
		{
			return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
		}
	}

	/// <summary>
	/// A library of structure element types and their prototype instances.
	/// </summary>
	public class Domain : BaseObject
	{
		[XmlElement("Type")]
		public List<ElementType> Types { get; set; } = new List<ElementType>();

		[XmlElement("Instance")]
		public List<Instance> Instances { get; set; } = new List<Instance>();
	}

	public class ElementType : BaseObject
	{
		[XmlElement("Parameter")]
		public List<Parameter> Parameters { get; set; } = new List<Parameter>();
	}

	public class Parameter : BaseObject
	{
		/// <summary>An optional parameter is given to single elements, not required by their type.</summary>
		[XmlAttribute]
		public bool Optional { get; set; }

		/// <summary>Name of the model type (TFModelTypesDescriptors.xml) of the parameter's values.</summary>
		[XmlAttribute]
		public string ModelType { get; set; }

		[XmlAttribute]
		public string Unit { get; set; }

		/// <summary>Default value, as text.</summary>
		public string Value { get; set; }
	}

	/// <summary>
	/// A prototype: a named instance of a type with its own parameter values.
	/// </summary>
	public class Instance : BaseObject
	{
		[XmlAttribute("Type")]
		public string TypeUID { get; set; }

		[XmlElement("Value")]
		public List<ParameterValue> Values { get; set; } = new List<ParameterValue>();
	}

	public class ParameterValue
	{
		[XmlAttribute("Parameter")]
		public string ParameterUID { get; set; }

		[XmlText]
		public string Text { get; set; }
	}
}
