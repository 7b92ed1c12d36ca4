/*
 * Smaller trigger set with no None member, so an unset value reads as PatientChanged.
 */
namespace VelraTix.Core.Enums
{
    public enum SessionTrigger
    {
        PatientChanged,
        PatientDiscarded,
        UserChanged,
        OrganizationChanged,
    }
}
