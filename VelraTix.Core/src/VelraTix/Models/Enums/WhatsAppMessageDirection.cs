/*
 * Message direction; Inbound is the zero default because it is the first member.
 */
namespace VelraTix.Models.Enums
{
    public enum WhatsAppMessageDirection
    {
        Inbound,
        Outbound
    }
}
