/*
 * Immutable attribute record: the name, the value and the AttributeType are fixed by the internal
 * constructor and exposed through getters only, with the value typed as object.
 */
using System;

namespace SelroLia.Model
{
	public class ModelAttribute
	{
		private string _name;
		private object _value;
		private AttributeType _type;

		internal ModelAttribute( string name, object value, AttributeType type )
		{
			_name = name;
			_value = value;
			_type = type;
		}

		// Имя атрибута
		public string Name
		{
			get { return _name; }
		}

		// Значение атрибута
		public object Value
		{
			get { return _value; }
		}

		// Тип атрибута
		public AttributeType Type
		{
			get { return _type; }
		}

	}
}
