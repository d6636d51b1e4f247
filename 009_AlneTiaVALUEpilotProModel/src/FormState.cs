namespace AlneTia.VALUEpilot.Pro.Model
{
    /// <summary>
    /// Values of the form's lifecycle; no transitions between them are enforced here.
    /// </summary>
    public enum FormState
    {
        Started,
        Edit,
        Working,
        ShowingResults
    }
}
