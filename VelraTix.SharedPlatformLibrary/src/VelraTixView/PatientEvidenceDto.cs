/*
 * Three independent nullable strings; the record neither requires nor validates any of them.
 */
namespace VelraTix.SharedPlatformLibrary.VelraTixView;

internal record PatientEvidenceDto(string? Api, string? Banner, string? Agreement);
