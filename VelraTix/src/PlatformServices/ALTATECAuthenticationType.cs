namespace VelraTix.PlatformServices;

/// <summary>
/// The applicationType InitializeWithID is called with; ALTATEC authentication is 2, as the
/// polling initialisation in AltatecApiService passes it.
/// </summary>
internal enum ALTATECAuthenticationType
{
    ALTATEC = 2
}
