/*
 * Kinds of filed-back item; Message is the zero default because it is the first member.
 */
namespace VelraTix.Core.Enums
{
    public enum FilebackType
    {
        Message,
        Consultation,
        HealthCheck,
        AppointmentBooked,
        Alert,
        Referral
    }
}
