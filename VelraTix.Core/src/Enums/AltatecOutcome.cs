namespace VelraTix.Core.Enums
{
    public enum AltatecOutcome
    {
        /// <summary>
        /// Zero is also what an uninitialised AltatecOutcome field holds, so an unset value reads as
        /// Unknown rather than as a real result.
        /// </summary>
        Unknown = 0,                        // This is not a valid outcome, so we can use this to indicate that no outcome has been recorded.

        // Initialisation
        ReferToError = -1,
        SuccessfulInitialise = 1,           // ALTATEC has accepted the Organisation Unit ID and has initialised the consultation gateway in silent mode
        UnableToConnect = 2,                // ALTATEC is unable to connect to the consultation gateway server
        UnmatchedSupplierId = 3,            // The Organisation Unit ID doesn't match the NACS Supplier Id held by the ALTATEC Server
        AutoLogonSuccessful = 4             // ALTATEC has accepted the Organisation Unit and has authenticated the user with the HCP code
    }
}
