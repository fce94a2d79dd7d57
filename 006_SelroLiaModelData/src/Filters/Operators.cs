/*
 * Defines concrete comparison operators that each report their ComparisonOperatorType and decide a
 * match in Compare from a value and an optional second operand. The substring operators compare
 * the ToString forms of both operands without regard to case. They return false when either
 * operand is null. The two emptiness operators look only at the first operand and declare that
 * they take no second one. MatchMaskOperator turns a wildcard mask into an anchored regular
 * expression, and NotMatchMaskOperator inverts its result.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace SelroLia.Model.Data.Filters
{
	#region Операторы

	internal class ContainsSubstringOperator : ComparisonOperator
	{
		public ContainsSubstringOperator()
			: base()
		{

		}

		public override ComparisonOperatorType Type
		{
			get
			{
				return ComparisonOperatorType.ContainsSubstring;
			}
		}

		public override bool Compare(object firstOperand, object secondOperand)
		{
			// Case is ignored by lower-casing both sides with the current culture, so "Hello"
			// contains "ELL" yields true.
			return (firstOperand != null && secondOperand != null
				&& firstOperand.ToString().ToLower().Contains(secondOperand.ToString().ToLower()));
		}
	}

	internal class NotContainSubstringOperator : ComparisonOperator
	{
		public NotContainSubstringOperator()
			: base()
		{

		}

		public override ComparisonOperatorType Type
		{
			get
			{
				return ComparisonOperatorType.NotContainSubstring;
			}
		}

		public override bool Compare(object firstOperand, object secondOperand)
		{
			// A null operand gives false here as well, so for null input this is not the opposite
			// of ContainsSubstringOperator.
			return (firstOperand != null && secondOperand != null
				&& !firstOperand.ToString().ToLower().Contains(secondOperand.ToString().ToLower()));
		}
	}

	internal class StartsWithSubsrtingOperator : ComparisonOperator
	{
		public StartsWithSubsrtingOperator()
			: base()
		{

		}

		public override ComparisonOperatorType Type
		{
			get
			{
				return ComparisonOperatorType.StartsWithSubstring;
			}
		}

		public override bool Compare(object firstOperand, object secondOperand)
		{
			// The arguments true and null mean the comparison ignores case and uses the current
			// culture, so "Report" starts with "rep".
			return (firstOperand != null && secondOperand != null
				&& firstOperand.ToString().StartsWith(secondOperand.ToString(), true, null));
		}
	}

	internal class EndsWithSubstringOperator : ComparisonOperator
	{
		public EndsWithSubstringOperator()
			: base()
		{

		}

		public override ComparisonOperatorType Type
		{
			get
			{
				return ComparisonOperatorType.EndsWithSubstring;
			}
		}

		public override bool Compare(object firstOperand, object secondOperand)
		{
			return (firstOperand != null && secondOperand != null
				&& firstOperand.ToString().EndsWith(secondOperand.ToString(), true, null));
		}
	}

	internal class IsEmptyStringOperator : ComparisonOperator
	{
		public IsEmptyStringOperator()
			: base()
		{

		}

		public override bool SupportsSecondOperand
		{
			get
			{
				return false;
			}
		}

		public override ComparisonOperatorType Type
		{
			get
			{
				return ComparisonOperatorType.IsEmptyString;
			}
		}

		public override bool Compare(object firstOperand, object secondOperand)
		{
			// Null and "" both count as empty, and the second operand is ignored.
			return (firstOperand == null || firstOperand.ToString().Length == 0);
		}
	}

	internal class IsNotEmptyStringOperator : ComparisonOperator
	{
		public IsNotEmptyStringOperator()
			: base()
		{

		}

		public override bool SupportsSecondOperand
		{
			get
			{
				return false;
			}
		}

		public override ComparisonOperatorType Type
		{
			get
			{
				return ComparisonOperatorType.IsNotEmptyString;
			}
		}

		public override bool Compare(object firstOperand, object secondOperand)
		{
			return (firstOperand != null && firstOperand.ToString().Length > 0);
		}
	}

	internal class MatchMaskOperator : ComparisonOperator
	{
		public MatchMaskOperator()
			: base()
		{

		}

		public override ComparisonOperatorType Type
		{
			get
			{
				return ComparisonOperatorType.MatchMask;
			}
		}

		public override bool Compare(object firstOperand, object secondOperand)
		{
			// A null mask matches only a null value. Any non-null value against a null mask gives
			// false.
			if (secondOperand == null)
			{
				return (firstOperand == null);
			}
			if (firstOperand == null)
			{
				return false;
			}

			string text = firstOperand.ToString();
			string mask = secondOperand.ToString();

			// Translation rules: '_' becomes '.', which matches one character. '%' becomes ".*",
			// which matches any run. A '[' ... ']' span is copied as a regex character class.
			// Every other character is escaped, so "a%[xy]_" becomes "a.*[xy].".
			StringBuilder sb = new StringBuilder(mask.Length);
			bool bracket = false;
			int bracketStart = 0;
			foreach (char c in mask)
			{
				switch (c)
				{
					case '_':
						// Inside brackets, '_' and '%' fall through to the escaping step and stay
						// literal characters of the class.
						if (!bracket)
						{
							sb.Append('.');
							continue;
						}
						break;

					case '%':
						if (!bracket)
						{
							sb.Append(".*");
							continue;
						}
						break;

					case '[':
						if (!bracket)
						{
							bracket = true;
							// Records where the bracket began so that an unclosed bracket can be
							// escaped afterwards.
							bracketStart = sb.Length;
							sb.Append(c);
							continue;
						}
						break;

					case ']':
						if (bracket)
						{
							bracket = false;
							sb.Append(c);
							continue;
						}
						break;

					// These characters are escaped like any literal. Inside brackets this makes
					// "[^a]" become "[\^a]", a class holding '^' and 'a' rather than a negation.
					case '\\':
					case '^':
						break;
				}
				sb.Append(Regex.Escape(c.ToString()));
			}

			// An opening bracket that is never closed is taken as a literal character.
			if (bracket)
			{
				// For the mask "a[%" the builder holds "a[%" because '%' after the bracket stayed
				// literal. Inserting the backslash gives "a\[%", which matches only the text
				// "a[%".
				sb.Insert(bracketStart, '\\');
			}

			// The mask matches the whole value, so "a_c" does not match "xabcx"; it also keeps case.
			return Regex.IsMatch(text, "^" + sb.ToString() + "$");
		}
	}

	internal class NotMatchMaskOperator : MatchMaskOperator
	{
		public NotMatchMaskOperator()
			: base()
		{

		}

		public override ComparisonOperatorType Type
		{
			get
			{
				return ComparisonOperatorType.NotMatchMask;
			}
		}

		public override bool Compare(object firstOperand, object secondOperand)
		{
			// Plain negation, so a non-null value with a null mask gives true and two nulls give
			// false.
			return !base.Compare(firstOperand, secondOperand);
		}
	}

	#endregion
}
