namespace VelraTix.Core.Models.EMISAPI;

/// <summary>
/// Unlike AltatecOrganisation, the location fields here are nullable, so callers must handle null.
/// </summary>
public class ALTATECOrganization : Organization
{
    public string? LocationGUID { get; set; }
    public string? LocationRefId { get; set; }
    public string? LocationTypeGUID { get; set; }
    public string? LocationTypeRefId { get; set; }
    public string? LocationTypeDescription { get; set; }
}
