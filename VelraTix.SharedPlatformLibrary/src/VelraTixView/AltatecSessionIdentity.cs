namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>The signed-in ALTATEC user-in-role and location ids, as sent to the page.</summary>
internal sealed class AltatecSessionIdentity
{
    internal AltatecSessionIdentity(string? authorRefId, string? authorGuid, string? locationRefId, string? locationGuid, string? locationName)
    {
        AuthorRefId = authorRefId;
        AuthorGuid = authorGuid;
        LocationRefId = locationRefId;
        LocationGuid = locationGuid;
        LocationName = locationName;
    }

    public string? AuthorRefId { get; }
    public string? AuthorGuid { get; }
    public string? LocationRefId { get; }
    public string? LocationGuid { get; }
    public string? LocationName { get; }
}
