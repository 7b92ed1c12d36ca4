namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>What the ALTATEC poll does next with an open patient id.</summary>
internal enum AltatecPollStep
{
    /// <summary>The id is the one already on screen.</summary>
    OnScreen,
    /// <summary>Fetch the patient for the id.</summary>
    Fetch,
    /// <summary>A fetch for this id failed recently; wait before trying again.</summary>
    WaitToRetry,
}
