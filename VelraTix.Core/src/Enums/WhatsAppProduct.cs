namespace VelraTix.Core.Enums
{
    /// <summary>
    /// Maps to the ProductId value read from the wa_user table in wa_data.db.
    /// </summary>
    public enum WhatsAppProduct
    {
        /// <summary>
        /// Values match stored ProductId numbers, so they must not change; zero covers a missing or
        /// unrecognised id.
        /// </summary>
        Unknown = 0,
        JoyChat = 1,
        WhatsAppSignposting = 2
    }
}
