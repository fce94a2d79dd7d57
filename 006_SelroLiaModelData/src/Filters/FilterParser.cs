using System;
using System.Collections.ObjectModel;

namespace SelroLia.Model.Data.Filters
{
	/// <summary>
	/// Reads the text that Filter.ToString writes: terms "name operator value" joined by And/Or,
	/// nested groups in brackets. The value is NULL or quoted; a list value holds items separated
	/// by ", ", string items in their own quotes. Values are read as strings.
	/// </summary>
	internal class FilterParser
	{
		#region Fields
		private readonly Term _termTemplate;
		private string _text;
		private int _pos;
		#endregion

		#region Ctor
		/// <summary>
		/// Каждый терм фильтра - копия шаблона
		/// </summary>
		public FilterParser(Term termTemplate)
		{
			_termTemplate = termTemplate;
		}
		#endregion

		#region Methods
		/// <summary>
		/// With strict set, unparsable text throws FormatException; otherwise it gives null.
		/// </summary>
		public Filter Parse(string str, bool strict)
		{
			_text = str;
			_pos = 0;
			try
			{
				Filter filter = new Filter();
				ParseGroup(filter.Terms);
				if (_pos < _text.Length)
				{
					throw Error();
				}
				return filter;
			}
			catch (FormatException)
			{
				if (strict)
				{
					throw;
				}
				return null;
			}
		}

		private void ParseGroup(TermGroup group)
		{
			SkipSpaces();
			while (_pos < _text.Length && _text[_pos] != ')')
			{
				LogicalOperator logicalOperator = group.Items.Count > 0 ? ReadLogicalOperator() : LogicalOperator.And;
				TermGroupItem item = ParseItem();
				item.LogicalOperator = logicalOperator;
				group.Items.Add(item);
				SkipSpaces();
			}
		}

		private TermGroupItem ParseItem()
		{
			SkipSpaces();
			if (_pos < _text.Length && _text[_pos] == '(')
			{
				_pos++;
				TermGroup group = new TermGroup();
				ParseGroup(group);
				if (_pos >= _text.Length)
				{
					throw Error();
				}
				_pos++;
				return group;
			}

			Term term = (Term)_termTemplate.Copy();
			term.ParameterName = ReadWord();
			term.Operator = ReadOperator();
			term.Value = term.Operator.SupportsSecondOperand ? ReadValue(term.Operator.RequireValueList) : null;
			return term;
		}

		private LogicalOperator ReadLogicalOperator()
		{
			string word = ReadWord();
			foreach (LogicalOperator logicalOperator in Enum.GetValues(typeof(LogicalOperator)))
			{
				if (string.Equals(logicalOperator.ToString(), word, StringComparison.OrdinalIgnoreCase))
				{
					return logicalOperator;
				}
			}
			throw Error();
		}

		/// <summary>
		/// Operators are known by their ToString text ("=", "&gt;=", "IsOneOf", ...).
		/// </summary>
		private ComparisonOperator ReadOperator()
		{
			string word = ReadWord();
			foreach (ComparisonOperator op in ComparisonOperator.GetAllOperators())
			{
				if (string.Equals(op.ToString(), word, StringComparison.OrdinalIgnoreCase))
				{
					return op;
				}
			}
			throw Error();
		}

		/// <summary>
		/// The closing quote is the first one followed by the end, a space or ')'.
		/// </summary>
		private object ReadValue(bool valueList)
		{
			SkipSpaces();
			if (string.Compare(_text, _pos, "NULL", 0, 4, StringComparison.OrdinalIgnoreCase) == 0 && IsWordEnd(_pos + 4))
			{
				_pos += 4;
				return null;
			}
			if (_pos >= _text.Length || _text[_pos] != '\'')
			{
				throw Error();
			}

			int start = _pos + 1;
			int end = _text.IndexOf('\'', start);
			while (end >= 0 && !IsWordEnd(end + 1))
			{
				end = _text.IndexOf('\'', end + 1);
			}
			if (end < 0)
			{
				throw Error();
			}
			string value = _text.Substring(start, end - start);
			_pos = end + 1;

			if (!valueList)
			{
				return value;
			}
			ObservableCollection<string> list = new ObservableCollection<string>();
			if (value.Length > 0)
			{
				foreach (string item in value.Split(new string[] { ", " }, StringSplitOptions.None))
				{
					list.Add(item.Length > 1 && item[0] == '\'' && item[item.Length - 1] == '\'' ? item.Substring(1, item.Length - 2) : item);
				}
			}
			return list;
		}

		private string ReadWord()
		{
			SkipSpaces();
			int start = _pos;
			while (!IsWordEnd(_pos))
			{
				_pos++;
			}
			if (_pos == start)
			{
				throw Error();
			}
			return _text.Substring(start, _pos - start);
		}

		private bool IsWordEnd(int pos)
		{
			return pos >= _text.Length || char.IsWhiteSpace(_text[pos]) || _text[pos] == ')';
		}

		private void SkipSpaces()
		{
			while (_pos < _text.Length && char.IsWhiteSpace(_text[_pos]))
			{
				_pos++;
			}
		}

		private FormatException Error()
		{
			return new FormatException(string.Format("Filter syntax error at position {0}: \"{1}\"", _pos, _text));
		}
		#endregion
	}
}
