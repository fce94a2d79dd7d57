namespace SelroLia.QualityManagement
{
    /// <summary>
    /// Outcome of a logic run.
    /// </summary>
    public enum RunResultState
    {
        /// <summary>The check ran and found nothing.</summary>
        Passed,
        /// <summary>The check ran and found problems (see the entries).</summary>
        Failed,
        /// <summary>The check could not be completed.</summary>
        Error
    }

    /// <summary>
    /// Why an entry of a run result was reported.
    /// </summary>
    public enum RunResultEntryCause
    {
        Error,
        Warning,
        Information
    }

    /// <summary>
    /// Outcome of a fix.
    /// </summary>
    public enum FixResultState
    {
        Fixed,
        NotFixed,
        Error
    }
}
