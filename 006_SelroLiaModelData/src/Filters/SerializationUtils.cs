/*
 * Stores a term value as a "VariantValue" XML element whose "Type" attribute holds a numeric code.
 * The codes are 0 for bool, 1 for int, 2 for double, 3 for any other single value and 4 for a
 * collection. Single values are written with ToString into "Value", and collections as "Item"
 * children. Reading maps codes back, and a collection always comes back as an
 * ObservableCollection<string>. VariantValueToString flattens a value into one string so that
 * values can be compared textually.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Xml;

namespace SelroLia.Model.Data.Filters
{
	internal class SerializationUtils
	{
		internal static void XmlSerializeVariantValue(XmlWriter writer, object value)
		{
			// A null value writes no element at all, so a reader finds no "VariantValue" child.
			if (value == null)
			{
				return;
			}

			int valueType = 0;
			string stingValue = value.ToString();

			writer.WriteStartElement("VariantValue");

			// String is excluded because it is itself enumerable and would otherwise be split into
			// characters.
			if (value is IEnumerable && !(value is string))
			{
				valueType = 4;
				writer.WriteAttributeString("Type", valueType.ToString());

				foreach (object item in value as IEnumerable)
				{
					// Null items are skipped, so ["a", null, "b"] reads back as ["a", "b"].
					if (item != null)
					{
						writer.WriteStartElement("Item");
						writer.WriteAttributeString("ItemValue", item.ToString());
						writer.WriteEndElement();
					}
				}
			}
			else
			{
				if (value is bool)
				{
					valueType = 0;
				}
				else if (value is int)
				{
					valueType = 1;
				}
				else if (value is double)
				{
					valueType = 2;
				}
				else
				{
					// Any type other than bool, int or double, such as a DateTime, is stored by
					// its ToString form and reads back as a string.
					valueType = 3;//atomString
				}

				writer.WriteAttributeString("Type", valueType.ToString());
				writer.WriteAttributeString("Value", stingValue);
			}

			writer.WriteEndElement();
		}

		internal static object XmlDeserializeVariantValue(XmlElement element)
		{
			if (element.Name != "VariantValue")
			{
				return null;
			}

			int valueType = TFXmlHelper.ReadIntAttribute(element, "Type", 3);

			switch (valueType)
			{
				case 0:// Boolean
					return TFXmlHelper.ReadBoolAttribute(element, "Value", false);
				case 1:// Int32
					return TFXmlHelper.ReadIntAttribute(element, "Value", 0);
				case 2:// Double
					return TFXmlHelper.ReadDoubleAttribute(element, "Value", 0.0);
				case 4:// Collection
					ObservableCollection<string> list = new ObservableCollection<string>();
					// Every child element counts as an item whatever its name. A missing
					// "ItemValue" attribute gives "" because GetAttribute returns an empty string.
					foreach (XmlElement itemElement in element.Cast<XmlNode>().Select(n => n as XmlElement).Where(el => el != null))
					{
						list.Add(itemElement.GetAttribute("ItemValue"));
					}
					return list;
				case 3:// String
				// Unknown type codes are read as strings. A missing "Value" attribute yields "".
				default:
					return element.GetAttribute("Value");
			}
		}

		/// <summary>
		/// Отдает строковое представление объекта value с учетом того что при компарации мы можем сравнивать массив с кем то другим
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		internal static string VariantValueToString(object value)
		{
			if (value == null)
			{
				return string.Empty;
			}
			// Items are joined with a ';' after each one, so ["a", "b"] gives "a;b;" and a null
			// item adds only ";".
			if (value is IEnumerable && !(value is string))
			{
				StringBuilder retVal = new StringBuilder();

				foreach (object item in value as IEnumerable)
				{
					retVal.Append(item);
					retVal.Append(';');
				}

				return retVal.ToString();
			}
			return value.ToString();
		}
	}
}
