/*
 * Abstract base for a single filter condition made of a parameter name, a comparison operator and
 * a value. ToString renders the condition as text and quotes the value when the operator takes a
 * second operand. XML writing stores the operator type code, the parameter name and the value
 * through SerializationUtils, and reading restores them in the same shape. IsEqualTo compares
 * operator reference, name and textual value. CopyPropertiesFrom copies the value by an XML round
 * trip, which narrows its type. Value passes through virtual GetValue/SetValue, while
 * serialization, comparison and copying read the _value field directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using System.Xml.Serialization;

namespace SelroLia.Model.Data.Filters
{
	public abstract class Term : TermGroupItem
	{
		#region	Fields

		/// <summary>
		/// Compared by reference in IsEqualTo, so two terms are equal only when they hold the same
		/// operator instance.
		/// </summary>
		private ComparisonOperator _operator = null;

		private object _value = null;
		private string _parameterName = String.Empty;
		#endregion

		#region Ctor

		protected Term()
			: base()
		{

		}

		protected Term(LogicalOperator logicalOperator)
			: base(logicalOperator)
		{

		}
		#endregion

		#region Properties

		/// <summary>
		/// Имя параметра для сериализации
		/// </summary>
		public virtual string ParameterName
		{
			get { return _parameterName; }
			set { _parameterName = value; }
		}

		/// <summary>
		/// Человекочитаемое имя параметра
		/// </summary>
		protected virtual string ParameterDescription
		{
			// Defaults to the parameter name. ToString falls back to "[?]" when this is null.
			get { return ParameterName; }
		}
		/// <summary>
		/// Оператор сравнения терма
		/// </summary>
		public virtual ComparisonOperator Operator
		{
			get
			{
				return _operator;
			}
			set
			{
				_operator = value;
			}
		}

		/// <summary>
		/// Результат сравнения терма
		/// </summary>
		public object Value
		{
			get
			{
				// Overrides of GetValue/SetValue affect this property and ToString, but not XML,
				// IsEqualTo or CopyPropertiesFrom, which use the field.
				return GetValue();
			}
			set
			{
				SetValue(value);
			}
		}

		public sealed override Term AsTerm
		{
			get
			{
				return this;
			}
		}
		#endregion

		#region Methods

		public virtual void Clear()
		{
			// Only the operator is reset; the parameter name and value are kept.
			this.Operator = null;
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(ParameterDescription ?? "[?]");
			sb.Append(" ");
			sb.Append(Operator == null ? "?" : Operator.ToString());
			// With a value "abc" this renders as "Name <op> 'abc'". A null value gives "Name <op>
			// NULL". Operators without a second operand end after their own text.
			if (Operator != null && Operator.SupportsSecondOperand)
			{
				sb.Append(" ");
				if (Value == null)
				{
					sb.Append("NULL");
				}
				else
				{
					sb.Append("'");
					// For list operators each string item is quoted inside the outer quotes, so
					// ["a", "b"] renders as "Name <op> ''a', 'b''".
					if (Operator.RequireValueList && Value is IEnumerable && !(Value is string))
					{
						bool first = true;
						foreach (object obj in (IEnumerable)Value)
						{
							if (!first)
							{
								sb.Append(", ");
							}
							if (obj == null)
							{
								// A null item adds nothing, but the ", " separator before it is
								// still written.
								sb.Append(string.Empty);
							}
							else if (obj is string)
							{
								sb.AppendFormat("'{0}'", obj);
							}
							else
							{
								sb.Append(obj);
							}
							first = false;
						}
					}
					else
					{
						sb.Append(Value.ToString());
					}
					sb.Append("'");
				}
			}

			return sb.ToString();
		}

		protected virtual object GetValue()
		{
			return _value;
		}

		protected virtual void SetValue(object value)
		{
			_value = value;
		}
		#endregion

		#region Сериализация/десериализация

		protected override void ReadXml(XmlElement element)
		{
			base.ReadXml(element);
			// The operator is looked up from the integer type code that WriteXml stores.
			Operator = ComparisonOperator.GetOperator((ComparisonOperatorType)TFXmlHelper.ReadIntAttribute(element, "ComparisonOperation", 0));
			_parameterName = element.GetAttribute("ParameterName");

			// Read value...
			_value = null;
			XmlElement valueElement = element["VariantValue"];
			if (valueElement != null)
			{
				_value = SerializationUtils.XmlDeserializeVariantValue(valueElement);
			}
		}

		protected override void WriteXml(System.Xml.XmlWriter writer)
		{
			base.WriteXml(writer);
			// -1 is written when no operator is set.
			writer.WriteAttributeString("ComparisonOperation", (_operator != null ? (int)_operator.Type : -1).ToString());
			writer.WriteAttributeString("ParameterName", _parameterName ?? "");

			// Write value...
			if (_value != null)
			{
				SerializationUtils.XmlSerializeVariantValue(writer, _value);
			}
		}

		public override bool IsEqualTo(TermGroupItem other)
		{
			if (!base.IsEqualTo(other))
			{
				return false;
			}

			Term term = other as Term;
			if (term != null)
			{
				if (term._operator != this._operator || term._parameterName != this._parameterName)
				{
					return false;
				}
				if (this._value == null && term._value == null)
				{
					return true;
				}
				if (_value != null && term._value == null ||
					_value == null && term._value != null)
				{
					return false;
				}

				// Values compare by text form, so int 5 equals string "5" and the list ["a", "b"]
				// equals the string "a;b;".
				return SerializationUtils.VariantValueToString(_value) == SerializationUtils.VariantValueToString(term._value);
			}

			return false;
		}

		public override void CopyPropertiesFrom(TermGroupItem other)
		{
			base.CopyPropertiesFrom(other);
			Term term = other as Term;
			if (term != null)
			{
				this._parameterName = term._parameterName;
				this._operator = term._operator;
				// The value is rebuilt by an XML round trip so the copy never shares a collection.
				// Types narrow on the way, so List<int>{1, 2} becomes
				// ObservableCollection<string>{"1", "2"}.
				this._value = null;
				if (term._value != null)
				{
					StringBuilder sb = new StringBuilder();
					// The writer must be disposed before sb is read so that buffered output is
					// flushed into the builder.
					using (XmlWriter writer = XmlWriter.Create(sb))
					{
						SerializationUtils.XmlSerializeVariantValue(writer, term._value);
					}

					XmlDocument xDoc = new XmlDocument();
					xDoc.LoadXml(sb.ToString());

					this._value = SerializationUtils.XmlDeserializeVariantValue(xDoc.DocumentElement);
				}
			}
		}
		#endregion
	}
}
