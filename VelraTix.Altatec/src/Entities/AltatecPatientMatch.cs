namespace VelraTix.Altatec.Entities;

/// <summary>
/// Represents AltatecPatientMatch
/// </summary>
public sealed record AltatecPatientMatch(AltatecPatient Patient, PatientStatus? CurrentStatus);
