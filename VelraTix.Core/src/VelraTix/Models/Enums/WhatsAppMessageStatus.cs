/*
 * Delivery states; Pending is the zero default and NotDelivered is three.
 */
namespace VelraTix.Models.Enums
{
    public enum WhatsAppMessageStatus
    {
        Pending,
        Delivered,
        Read,
        NotDelivered
    }
}
