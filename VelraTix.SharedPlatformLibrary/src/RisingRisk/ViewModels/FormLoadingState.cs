namespace VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels
{
    /// <summary>Where loading the referral form stands.</summary>
    public enum FormLoadingState
    {
        Loading,
        Ready,
        Error
    }
}
