namespace VelraTix.Altatec.Entities;

/// <summary>
/// Represents PatientStatus
/// </summary>
public sealed record PatientStatus(int? Code, string? StatusDate, int? PatientType);
