/*
 * Wraps a single term group that is created only when first asked for, and hands validation,
 * matching and string form to it. Parse and TryParse build a filter from text through a
 * FilterParser seeded with a template term. TryParse counts any non-null result as success. XML
 * output is a "Filter" element around the group's own XML, and reading expects that shape back.
 * Two filters are equal under == when their groups compare equal by IsEqualTo. SerializationContex
 * carries a name-to-type map that starts with the TermGroup entry.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SelroLia.Model.Data.Filters
{
	public class Filter : ICloneable
	{
		#region Fields
		/// <summary>
		/// Stays null until Terms is read, so XMLSerialize can write an empty "Filter" element for
		/// a filter whose terms were never touched.
		/// </summary>
		private TermGroup _terms = null;
		#endregion

		#region Ctor
		public Filter()
		{

		}
		#endregion

		#region Properties
		/// <summary>
		/// Группа термов
		/// </summary>
		public TermGroup Terms
		{
			get
			{
				// Because of this lazy creation, Terms is never null and callers need no null
				// check.
				if (_terms == null)
				{
					_terms = new TermGroup();
				}
				return _terms;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Вызывает Validate групп термов
		/// </summary>
		public void Validate()
		{
			Terms.Validate();
		}

		/// <summary>
		/// Проверяет, содержит ли фильтр все значимые элементы
		/// </summary>
		public virtual bool IsValid()
		{
			return Terms.Validate();
		}

		/// <summary>
		/// Возвращает true, если переданный объект удовлетворяет условиям фильтра
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public virtual bool Match(object obj)
		{
			return Terms.Match(obj);
		}

		/// <summary>
		/// Преобразует фильтр в строковый вид
		/// </summary>
		public override string ToString()
		{
			return Terms.ToString();
		}
		#endregion

		#region Сериализация/десериализация
		public static Filter Parse(string str, Term termTemplate)
		{
			FilterParser fp = new FilterParser(termTemplate);
			// The second argument is true here and false in TryParse, which reports failure only
			// through a null result.
			return fp.Parse(str, true);
		}

		public static bool TryParse(string str, Term termTemplate, out Filter filter)
		{
			FilterParser fp = new FilterParser(termTemplate);
			filter = fp.Parse(str, false);
			return (filter != null);
		}

		public void XMLSerialize(XmlWriter writer)
		{
			writer.WriteStartElement("Filter");
			// Reads the field rather than Terms, so serializing does not create an empty group as
			// a side effect.
			if (_terms != null)
			{
				_terms.XMLSerialize(writer);
			}
			writer.WriteEndElement();
		}

		public bool XMLDeserialize(XmlElement element, SerializationContex context)
		{
			if (element.Name != "Filter")
			{
				return false;
			}

			// With no "TermGroup" child the call still succeeds and leaves whatever terms the
			// filter already held.
			XmlElement groupEl = element["TermGroup"];
			if (groupEl != null)
				if (!Terms.XMLDeserialize(groupEl, context))
					return false;

			return true;
		}

		#endregion

		#region operator's

		/// <summary>
		/// копирует в новый объект
		/// </summary>
		/// <returns></returns>
		public Filter Copy()
		{
			// Reading Terms on the source creates its group if it was absent. If the copy is not a
			// TermGroup, the field stays null and the getter later supplies an empty group.
			Filter retVal = new Filter() { _terms = this.Terms.Copy() as TermGroup };
			return retVal;
		}

		/// <summary>
		/// копирование-интерфейс
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			return Copy();
		}


		public static bool operator ==(Filter left, Filter right)
		{
			if (ReferenceEquals(left, right))
			{
				return true;
			}

			if (ReferenceEquals(left, null) && ReferenceEquals(right, null))
			{
				return true;
			}
			if ((ReferenceEquals(left, null) && !ReferenceEquals(right, null)) ||
				(!ReferenceEquals(left, null) && ReferenceEquals(right, null)))
			{
				return false;
			}

			// Both sides are non-null here. Reading Terms may create empty groups, so two filters
			// that never had terms compare equal.
			return left.Terms.IsEqualTo(right.Terms);
		}

		public static bool operator !=(Filter left, Filter right)
		{
			return !(left == right);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}
		#endregion
	}

	public class SerializationContex
	{
		public SerializationContex()
		{
			TermNameTypeMap = new Dictionary<string, Type>();
			// Registers the group type under the element name "TermGroup", the same name Filter
			// writes and reads.
			TermNameTypeMap.Add("TermGroup", typeof(TermGroup));
		}

		public Dictionary<string, Type> TermNameTypeMap
		{
			get;
			set;
		}
	}
}
