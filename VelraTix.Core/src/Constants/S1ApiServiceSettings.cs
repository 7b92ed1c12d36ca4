namespace VelraTix.Core.Constants
{
    /// <summary>
    /// 300000 ms is 5 minutes for login details; 600000 ms is 10 minutes for patient details.
    /// </summary>
    public static class S1ApiServiceSettings
    {
        /// <summary>
        /// Time window for authentication updates (in milliseconds)
        /// </summary>
        public const long LoginDetais_UpdatePeriod_Milliseconds = 300000;

        /// <summary>
        /// Time window for fetching patient details (in milliseconds)
        /// </summary>
        public const long PatientDetais_UpdatePeriod_Milliseconds = 600000;
    }
}
