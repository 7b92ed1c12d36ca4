/*
 * JoyChat is zero here but one in WhatsAppProduct, so their numbers differ.
 */
namespace VelraTix.Core.Responses
{
    public enum ProductType
    {
        JoyChat,
        WhatsAppSignposting
    }
}
