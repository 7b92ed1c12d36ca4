namespace VelraTix.PlatformServices;

/// <summary>
/// The result code the ALTATEC patient-access calls return; 1 is success.
/// </summary>
internal enum ResultCode
{
    OK = 1
}
