namespace SelroLia.Dialogs
{
    /// <summary>
    /// What the spin buttons of a numeric field do: step by IncrementStep or by UserIncrementStep.
    /// </summary>
    public enum SpinStepAction
    {
        Increment,
        UserIncrement,
    }
}
