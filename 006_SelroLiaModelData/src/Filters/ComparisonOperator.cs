/*
 * Defines the comparison operators that filters use, each a single shared instance held in a
 * static field of ComparisonOperator and found by ComparisonOperatorType through GetOperator.
 * Callers pass two operands to Compare. When the operands have different runtime types,
 * CommonOperator first tries to bring them to one type with Convert.ChangeType and then passes
 * them to the subclass's DoCompare. The ordering operators first try converting both operands to
 * double when either one is numeric. The collection operators test the first operand against each
 * item of an enumerable second operand by reusing the Equal operator, and all operators compare
 * equal and hash by their Type alone.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SelroLia.Model.Data.Filters
{
    /// <summary>
    /// Base for operators that convert mismatched operand types before comparing; subclasses supply
    /// only DoCompare.
    /// </summary>
    internal abstract class CommonOperator : ComparisonOperator
    {
        public override bool Compare(object firstOperand, object secondOperand)
        {
            // Conversion is tried only when both operands are non-null and of different runtime
            // types; a null operand goes to DoCompare unchanged.
            if (firstOperand != null && secondOperand != null && firstOperand.GetType() != secondOperand.GetType())
            {
                IConvertible firstOperandAsIConvertible = firstOperand as IConvertible;
                IConvertible secondOperandAsIConvertible = secondOperand as IConvertible;

                // When just one operand is IConvertible, that operand is converted to the other's
                // type; when neither is, both stay as they are.
                if (firstOperandAsIConvertible == null || secondOperandAsIConvertible == null)
                {
                    if (firstOperandAsIConvertible != null)
                    {
                        ChangeType(ref firstOperand, secondOperand.GetType());
                    }
                    else if (secondOperandAsIConvertible != null)
                    {
                        ChangeType(ref secondOperand, firstOperand.GetType());
                    }
                }
                else if (firstOperandAsIConvertible.GetTypeCode() != TypeCode.Object && secondOperandAsIConvertible.GetTypeCode() == TypeCode.Object)
                {
                    // The second operand reports TypeCode.Object while the first does not, so the
                    // second is converted toward the first's type first, and only on failure the
                    // first toward the second's.
                    if (!ChangeType(ref secondOperand, firstOperand.GetType()))
                    {
                        ChangeType(ref firstOperand, secondOperand.GetType());
                    }
                }
                else if (!ChangeType(ref firstOperand, secondOperand.GetType()))
                {
                    // Otherwise the first operand is converted to the second's type, and only if
                    // that fails is the second converted to the first's. Example: "abc" and 5:
                    // "abc" to Int32 throws FormatException and is swallowed, so 5 becomes "5" and
                    // DoCompare sees "abc" and "5".
                    ChangeType(ref secondOperand, firstOperand.GetType());
                }
            }

            // If every conversion failed, DoCompare can still receive operands of different types.
            return DoCompare(firstOperand, secondOperand);
        }

        /// <summary>
        /// Implemented by each concrete operator; it receives the operands after any conversion
        /// that Compare made.
        /// </summary>
        public abstract bool DoCompare(object firstOperand, object secondOperand);

        /// <summary>
        /// InvalidCastException, FormatException and OverflowException, such as converting 300 to
        /// byte, are swallowed. When conversion fails, the operand is left as it was.
        /// </summary>
        protected bool ChangeType(ref object operand, Type type)
        {
            try
            {
                // Only the three exception types below are caught; any other exception from the
                // conversion reaches the caller of Compare.
                operand = Convert.ChangeType(operand, type);
                return true;
            }
            catch (InvalidCastException)
            {
            }
            catch (FormatException)
            {
            }
            catch (OverflowException)
            {
            }

            return false;
        }
    }

    /// <summary>
    /// Ordering operators prefer a numeric comparison: when either operand is one of the listed
    /// numeric types, both are converted to double before any other conversion is tried.
    /// </summary>
    internal abstract class NumericPriorityCommonOperator : CommonOperator
    {
        public override bool Compare(object firstOperand, object secondOperand)
        {
            if (firstOperand != null && secondOperand != null && firstOperand.GetType() != secondOperand.GetType())
            {
                if (IsNumeric(firstOperand) || IsNumeric(secondOperand))
                {
                    // Example: 10 and "9" become 10.0 and 9.0, so GreaterThan is true, whereas
                    // converting 10 to a string would compare "10" with "9" as text. If only the
                    // first conversion succeeds, the first operand stays a double when it reaches
                    // base.Compare.
                    if (ChangeType(ref firstOperand, typeof(double)) && ChangeType(ref secondOperand, typeof(double)))
                    {
                        return DoCompare(firstOperand, secondOperand);
                    }
                }
            }

            // Reached for same-type or null operands, for pairs with no numeric operand, or when a
            // conversion to double failed.
            return base.Compare(firstOperand, secondOperand);
        }

        private static bool IsNumeric(object o)
        {
            // Checks the boxed runtime type only, so a numeric string such as "9" does not count
            // as numeric here.
            return o is double ||
             o is int ||
             o is byte ||
             o is sbyte ||
             o is ushort ||
             o is uint ||
             o is ulong ||
             o is short ||
             o is long ||
             o is float ||
             o is decimal;
        }
    }

    internal class EqualOperator : CommonOperator
    {
        public override bool DoCompare(object firstOperand, object secondOperand)
        {
            // IComparable values are equal when CompareTo returns 0. Others, including a null
            // first operand, go through static object.Equals, which is true when both operands are
            // null.
            if (firstOperand is IComparable)
            {
                return ((IComparable)firstOperand).CompareTo(secondOperand) == 0;
            }
            else
            {
                return Equals(firstOperand, secondOperand);
            }
        }

        public override ComparisonOperatorType Type => ComparisonOperatorType.Equal;
        public override string ToString() => "=";
    }

    internal class NotEqualOperator : EqualOperator
    {
        /// <summary>
        /// Negates equality after the same operand conversion in CommonOperator.Compare.
        /// </summary>
        public override bool DoCompare(object firstOperand, object secondOperand) => !base.DoCompare(firstOperand, secondOperand);
        public override ComparisonOperatorType Type => ComparisonOperatorType.NotEqual;
        public override string ToString() => "!=";
    }

    internal abstract class CollectionOperator : ComparisonOperator
    {
        /// <summary>
        /// Marks operators whose second operand is expected to be a list of values.
        /// </summary>
        public override bool RequireValueList => true;
    }

    internal class IsOneOfOperator : CollectionOperator
    {
        public override bool Compare(object firstOperand, object secondOperand)
        {
            // A second operand that is not enumerable, including null, gives false here and in
            // IsNotOneOf alike.
            if (!(secondOperand is IEnumerable))
            {
                return false;
            }

            // Each item goes through the Equal operator, so type conversion applies per item. A
            // string second operand is enumerable and is walked by character: "a" against "abc"
            // converts "a" to the char 'a' and matches.
            foreach (object secondOperandItem in (IEnumerable)secondOperand)
            {
                if (ComparisonOperator.Equal.Compare(firstOperand, secondOperandItem))
                {
                    return true;
                }
            }

            return false;
        }

        public override ComparisonOperatorType Type => ComparisonOperatorType.IsOneOf;
    }

    internal class IsNotOneOfOperator : CollectionOperator
    {
        public override bool Compare(object firstOperand, object secondOperand)
        {
            if (!(secondOperand is IEnumerable))
            {
                return false;
            }

            // Mirrors IsOneOf: an empty list gives true, and any matching item gives false.
            foreach (object secondOperandItem in (IEnumerable)secondOperand)
            {
                if (ComparisonOperator.Equal.Compare(firstOperand, secondOperandItem))
                {
                    return false;
                }
            }

            return true;
        }

        public override ComparisonOperatorType Type => ComparisonOperatorType.IsNotOneOf;
    }

    internal class GreaterThanOperator : NumericPriorityCommonOperator
    {
        public override bool DoCompare(object firstOperand, object secondOperand)
        {
            // A first operand that is not IComparable, including null, makes the result false; the
            // other three ordering operators follow the same rule.
            return firstOperand is IComparable && ((IComparable)firstOperand).CompareTo(secondOperand) > 0;
        }

        public override ComparisonOperatorType Type => ComparisonOperatorType.GreaterThan;
        public override string ToString() => ">";
    }

    internal class LessThanOperator : NumericPriorityCommonOperator
    {
        public override bool DoCompare(object firstOperand, object secondOperand)
        {
            return firstOperand is IComparable && ((IComparable)firstOperand).CompareTo(secondOperand) < 0;
        }

        public override ComparisonOperatorType Type => ComparisonOperatorType.LessThan;
        public override string ToString() => "<";
    }

    internal class GreaterThanOrEqualOperator : NumericPriorityCommonOperator
    {
        public override bool DoCompare(object firstOperand, object secondOperand)
        {
            return firstOperand is IComparable && ((IComparable)firstOperand).CompareTo(secondOperand) >= 0;
        }

        public override ComparisonOperatorType Type => ComparisonOperatorType.GreaterThanOrEqual;
        public override string ToString() => ">=";
    }

    internal class LessThanOrEqualOperator : NumericPriorityCommonOperator
    {
        public override bool DoCompare(object firstOperand, object secondOperand)
        {
            return firstOperand is IComparable && ((IComparable)firstOperand).CompareTo(secondOperand) <= 0;
        }

        public override ComparisonOperatorType Type => ComparisonOperatorType.LessThanOrEqual;
        public override string ToString() => "<=";
    }

    internal class IsNullOperator : ComparisonOperator
    {
        /// <summary>
        /// The second operand is ignored, as SupportsSecondOperand reports.
        /// </summary>
        public override bool Compare(object firstOperand, object secondOperand) => firstOperand == null;
        public override bool SupportsSecondOperand => false;
        public override ComparisonOperatorType Type => ComparisonOperatorType.IsNull;
    }

    internal class IsNotNullOperator : ComparisonOperator
    {
        public override bool Compare(object firstOperand, object secondOperand) => firstOperand != null;
        public override bool SupportsSecondOperand => false;
        public override ComparisonOperatorType Type => ComparisonOperatorType.IsNotNull;
    }

    public abstract class ComparisonOperator
    {
        /// <summary>
        /// Singleton instances returned by GetOperator; equality between operators rests on Type,
        /// not on instance identity.
        /// </summary>
        public static readonly ComparisonOperator Equal = new EqualOperator();
        public static readonly ComparisonOperator NotEqual = new NotEqualOperator();
        public static readonly ComparisonOperator IsOneOf = new IsOneOfOperator();
        public static readonly ComparisonOperator IsNotOneOf = new IsNotOneOfOperator();
        public static readonly ComparisonOperator GreaterThan = new GreaterThanOperator();
        public static readonly ComparisonOperator LessThan = new LessThanOperator();
        public static readonly ComparisonOperator GreaterThanOrEqual = new GreaterThanOrEqualOperator();
        public static readonly ComparisonOperator LessThanOrEqual = new LessThanOrEqualOperator();
        public static readonly ComparisonOperator IsNull = new IsNullOperator();
        public static readonly ComparisonOperator IsNotNull = new IsNotNullOperator();
        public static readonly ComparisonOperator ContainsSubstring = new ContainsSubstringOperator();
        public static readonly ComparisonOperator NotContainSubstring = new NotContainSubstringOperator();
        public static readonly ComparisonOperator StartsWithSubstring = new StartsWithSubsrtingOperator();
        public static readonly ComparisonOperator EndsWithSubstring = new EndsWithSubstringOperator();
        public static readonly ComparisonOperator IsEmptyString = new IsEmptyStringOperator();
        public static readonly ComparisonOperator IsNotEmptyString = new IsNotEmptyStringOperator();
        public static readonly ComparisonOperator MatchMask = new MatchMaskOperator();
        public static readonly ComparisonOperator NotMatchMask = new NotMatchMaskOperator();

        public abstract ComparisonOperatorType Type { get; }

        public abstract bool Compare(object firstOperand, object secondOperand);

        /// <summary>
        /// Maps each enum value to its singleton; an unmapped value yields null, which
        /// GetAllOperators skips.
        /// </summary>
        public static ComparisonOperator GetOperator(ComparisonOperatorType type)
        {
            switch (type)
            {
                case ComparisonOperatorType.Equal: return Equal;
                case ComparisonOperatorType.NotEqual: return NotEqual;
                case ComparisonOperatorType.IsOneOf: return IsOneOf;
                case ComparisonOperatorType.IsNotOneOf: return IsNotOneOf;
                case ComparisonOperatorType.GreaterThan: return GreaterThan;
                case ComparisonOperatorType.LessThan: return LessThan;
                case ComparisonOperatorType.GreaterThanOrEqual: return GreaterThanOrEqual;
                case ComparisonOperatorType.LessThanOrEqual: return LessThanOrEqual;
                case ComparisonOperatorType.IsNull: return IsNull;
                case ComparisonOperatorType.IsNotNull: return IsNotNull;
                case ComparisonOperatorType.ContainsSubstring: return ContainsSubstring;
                case ComparisonOperatorType.NotContainSubstring: return NotContainSubstring;
                case ComparisonOperatorType.StartsWithSubstring: return StartsWithSubstring;
                case ComparisonOperatorType.EndsWithSubstring: return EndsWithSubstring;
                case ComparisonOperatorType.IsEmptyString: return IsEmptyString;
                case ComparisonOperatorType.IsNotEmptyString: return IsNotEmptyString;
                case ComparisonOperatorType.MatchMask: return MatchMask;
                case ComparisonOperatorType.NotMatchMask: return NotMatchMask;
                default: return null;
            }
        }

        public static List<ComparisonOperator> GetAllOperators()
        {
            // Enum.GetValues returns the values sorted by numeric value, so the list follows that
            // order.
            Array names = Enum.GetValues(typeof(ComparisonOperatorType));
            List<ComparisonOperator> result = new List<ComparisonOperator>(names.Length);
            foreach (ComparisonOperatorType name in names)
            {
                ComparisonOperator op = GetOperator(name);
                if (op != null)
                {
                    result.Add(op);
                }
            }

            return result;
        }

        /// <summary>
        /// The internal constructor keeps all subclasses within this assembly.
        /// </summary>
        internal ComparisonOperator() { }

        /// <summary>
        /// False for operators such as IsNull that ignore the second operand.
        /// </summary>
        public virtual bool SupportsSecondOperand => true;

        /// <summary>
        /// True for collection operators, which expect an enumerable second operand.
        /// </summary>
        public virtual bool RequireValueList => false;

        /// <summary>
        /// The hash uses only Type, matching Equals.
        /// </summary>
        public override int GetHashCode() => Type.GetHashCode();

        public override bool Equals(object obj)
        {
            // Operators are equal when their Type values match; any object that is not a
            // ComparisonOperator falls to reference equality and so is unequal.
            if (obj is ComparisonOperator)
            {
                return ((ComparisonOperator)obj).Type == Type;
            }

            return base.Equals(obj);
        }

        public static bool operator ==(ComparisonOperator x, ComparisonOperator y)
        {
            // Static object.Equals handles identical references and nulls first, then calls the
            // Equals override.
            return Equals(x, y);
        }

        public static bool operator !=(ComparisonOperator x, ComparisonOperator y)
        {
            return !(x == y);
        }

        /// <summary>
        /// The default text is the enum member name; the equality and ordering operators override
        /// it with a symbol.
        /// </summary>
        public override string ToString() => Type.ToString();
    }
}
