/*
 * Broker event type codes, each a "jb-" prefix followed by a five-digit number.
 */
namespace VelraTix.Core.Constants;

public static class BrokerEventTypes
{
    public const string RetrieveLogs = "jb-10001";
    public const string RetrieveEhr = "jb-20002";
    public const string RetrieveEhrRich = "jb-20003";
    public const string RetrieveAppointmentSlots = "jb-30003";
    public const string RetrieveSystmOneDiary = "jb-30004";
    public const string DeepLink = "jb-40004";
}
