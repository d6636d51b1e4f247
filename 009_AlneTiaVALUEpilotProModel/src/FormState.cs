namespace AlneTia.VALUEpilot.Pro.Model
{
    /// <summary>
    /// Values of the form's lifecycle; no transitions between them are enforced here.
    /// The program names each state in more than one way; names of the same state share its value.
    /// </summary>
    public enum FormState
    {
        Started,
        Edit,
        Working,
        ShowingResults,
        Initial = Started,
        Valid = Edit,
        FILLING = Edit,
        Input = Edit,
        SearchRequest = Edit,
        WebserviceCalled = Working,
        AwaitResult = Working,
        ResultReceived = ShowingResults,
        Normal = ShowingResults
    }
}
