namespace VelraTix.Altatec.Entities;

/// <summary>
/// Represents PatientAddress
/// </summary>
public sealed record PatientAddress(string HouseNameFlat, string Street, string Town, string PostCode);
