namespace VelraTix.Core.Models.EMISAPI;

/// <summary>
/// Location fields keep the ALTATEC GUID and reference id as separate strings, all defaulting to
/// empty.
/// </summary>
public class AltatecOrganisation : ClinicalSystemOrganisation
{
    public string LocationGUID { get; set; } = string.Empty;
    public string LocationRefId { get; set; } = string.Empty;
    public string LocationTypeGUID { get; set; } = string.Empty;
    public string LocationTypeRefId { get; set; } = string.Empty;
    public string LocationTypeDescription { get; set; } = string.Empty;
}
