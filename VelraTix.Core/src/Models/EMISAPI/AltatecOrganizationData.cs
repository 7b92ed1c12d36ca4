namespace VelraTix.Core.Models.EMISAPI;

/// <summary>
/// Flat form of the organisation details, everything as strings defaulting to empty, separate from
/// the AltatecOrganisation type.
/// </summary>
public class AltatecOrganizationData
{
    public string Name { get; set; } = string.Empty;
    public string OdsCode { get; set; } = string.Empty;
    public string LocationGuid { get; set; } = string.Empty;
    public string LocationRef { get; set; } = string.Empty;
    public string LocationTypeGuid { get; set; } = string.Empty;
    public string LocationTypeRef { get; set; } = string.Empty;
    public string LocationTypeDescription { get; set; } = string.Empty;
}
