using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Xml;

namespace SelroLia.Model.Data.Filters
{
	/// <summary>
	/// Группа термов. And связывает сильнее, чем Or: "a And b Or c" - это "(a And b) Or c".
	/// </summary>
	public class TermGroup : TermGroupItem
	{
		#region Fields
		private readonly ObservableCollection<TermGroupItem> _items = new ObservableCollection<TermGroupItem>();
		#endregion

		#region Ctor
		public TermGroup()
			: base()
		{

		}
		#endregion

		#region Properties
		/// <summary>
		/// Термы и вложенные группы
		/// </summary>
		public ObservableCollection<TermGroupItem> Items
		{
			get { return _items; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// True when every term has an operator and a parameter name; an empty group is valid.
		/// </summary>
		public bool Validate()
		{
			foreach (TermGroupItem item in _items)
			{
				Term term = item.AsTerm;
				if (term == null ? !((TermGroup)item).Validate() : (term.Operator == null || string.IsNullOrEmpty(term.ParameterName)))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// An empty group matches any object.
		/// </summary>
		public bool Match(object obj)
		{
			bool result = false;
			bool current = true;
			for (int i = 0; i < _items.Count; i++)
			{
				if (i > 0 && _items[i].LogicalOperator == LogicalOperator.Or)
				{
					result |= current;
					current = true;
				}
				current = current && MatchItem(_items[i], obj);
			}
			return result || current;
		}

		/// <summary>
		/// The first operand of a term is the object's value of its parameter: obj is a dictionary
		/// keyed by parameter name, and a missing key gives null.
		/// </summary>
		private static bool MatchItem(TermGroupItem item, object obj)
		{
			Term term = item.AsTerm;
			if (term == null)
			{
				return ((TermGroup)item).Match(obj);
			}

			IDictionary values = obj as IDictionary;
			object value = (values != null && values.Contains(term.ParameterName)) ? values[term.ParameterName] : null;
			return term.Operator != null && term.Operator.Compare(value, term.Value);
		}

		/// <summary>
		/// Nested groups are put in brackets; FilterParser reads this form back.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < _items.Count; i++)
			{
				if (i > 0)
				{
					sb.Append(" ").Append(_items[i].LogicalOperator).Append(" ");
				}
				if (_items[i].AsTerm != null)
				{
					sb.Append(_items[i]);
				}
				else
				{
					sb.Append("(").Append(_items[i]).Append(")");
				}
			}
			return sb.ToString();
		}
		#endregion

		#region Сериализация/десериализация
		public override void XMLSerialize(XmlWriter writer)
		{
			writer.WriteStartElement("TermGroup");
			WriteXml(writer);
			foreach (TermGroupItem item in _items)
			{
				item.XMLSerialize(writer);
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Items are created by element name through the context; an unknown name or a failing
		/// item gives false.
		/// </summary>
		public override bool XMLDeserialize(XmlElement element, SerializationContex context)
		{
			if (element.Name != "TermGroup")
			{
				return false;
			}

			ReadXml(element);
			_items.Clear();
			foreach (XmlElement itemElement in element.ChildNodes.OfType<XmlElement>())
			{
				Type itemType;
				if (!context.TermNameTypeMap.TryGetValue(itemElement.Name, out itemType))
				{
					return false;
				}
				TermGroupItem item = (TermGroupItem)Activator.CreateInstance(itemType);
				if (!item.XMLDeserialize(itemElement, context))
				{
					return false;
				}
				_items.Add(item);
			}
			return true;
		}

		public override bool IsEqualTo(TermGroupItem other)
		{
			TermGroup group = other as TermGroup;
			if (!base.IsEqualTo(other) || group == null || group._items.Count != _items.Count)
			{
				return false;
			}
			for (int i = 0; i < _items.Count; i++)
			{
				if (!_items[i].IsEqualTo(group._items[i]))
				{
					return false;
				}
			}
			return true;
		}

		public override void CopyPropertiesFrom(TermGroupItem other)
		{
			base.CopyPropertiesFrom(other);
			TermGroup group = other as TermGroup;
			if (group != null)
			{
				_items.Clear();
				foreach (TermGroupItem item in group._items)
				{
					_items.Add(item.Copy());
				}
			}
		}

		public override TermGroupItem Copy()
		{
			TermGroup group = new TermGroup();
			group.CopyPropertiesFrom(this);
			return group;
		}
		#endregion
	}
}
