namespace VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels.FormFields
{
    /// <summary>Where a form section stands: no required fields, required fields still open, or all valid.</summary>
    public enum SectionStatus
    {
        Optional,
        Required,
        Completed
    }
}
