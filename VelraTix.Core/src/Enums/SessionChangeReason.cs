/*
 * Reasons a session change is raised, mostly as changed and discarded or cleared pairs for each
 * subject.
 */
namespace VelraTix.Core.Enums
{
    public enum SessionChangeReason
    {
        PatientChanged,
        PatientDiscarded,
        PatientFrozen,
        UserChanged,
        UserDiscarded,
        OrganizationChanged,
        OrganizationDiscarded,
        OrganizationSettingsChanged,
        OrganizationSettingsCleared,
        FiltersChanged,
        FiltersCleared,
        DeviceIdChanged,
        DeviceIdCleared,
        RisingRiskAnalysisUpdated,
        RisingRiskAnalysisCleared,
        /// <summary>
        /// None is 15 here, not zero, so an unset field reads as PatientChanged.
        /// </summary>
        None,
        NewAltatecSessionStarted
    }
}
