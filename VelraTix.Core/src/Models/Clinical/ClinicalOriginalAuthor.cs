namespace VelraTix.Core.Models.Clinical;

/// <summary>
/// Represents the original author of a clinical event, along with
/// the server system timestamp of when that authorship was recorded.
///
/// This is distinct from <see cref="ClinicalEvent.Author"/>, which identifies
/// who last acted on or confirmed the event; the two can differ.
/// </summary>
public sealed record ClinicalOriginalAuthor(ClinicalIdentity User, DateTime? SystemDate);
