namespace SelroLia.Model.Data.Filters
{
    /// <summary>
    /// Saved as an int in the "ComparisonOperation" attribute, so the values must not be renumbered.
    /// </summary>
    public enum ComparisonOperatorType
    {
        Equal,
        NotEqual,
        IsOneOf,
        IsNotOneOf,
        GreaterThan,
        LessThan,
        GreaterThanOrEqual,
        LessThanOrEqual,
        IsNull,
        IsNotNull,
        ContainsSubstring,
        NotContainSubstring,
        StartsWithSubstring,
        EndsWithSubstring,
        IsEmptyString,
        IsNotEmptyString,
        MatchMask,
        NotMatchMask
    }
}
