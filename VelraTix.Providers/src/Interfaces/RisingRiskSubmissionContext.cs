/*
 * Immutable record grouping one submission's flow id, patient NHS number, organisation, user,
 * clinician details and clinical system.
 */
using VelraTix.Core.Models;

namespace VelraTix.Providers.Interfaces;

public sealed record RisingRiskSubmissionContext(
    string FlowId,
    string PatientNhsNumber,
    string OrganizationName,
    string UserEmail,
    string ClinicianDetails,
    Core.Enums.ClinicalSystem ClinicalSystem,
    FilebackClinician? Clinician = null);
