using VelraTix.Core.Models;
using VelraTix.Core.ProactiveCare;

namespace VelraTix.PlatformServices
{
    internal static class ClinicalRecordLoadAccounting
    {
        /// <summary>
        /// A successful load with no events is recorded as complete with an empty list, unlike a
        /// failure, which never sets completion.
        /// </summary>
        internal static void MarkSuccessfulEmpty(Patient patient)
        {
            patient.ClinicalEvents = new();
            patient.IsClinicalRecordLoadComplete = true;
        }

        internal static void Complete(
            Patient? patient,
            ClinicalRecordLoadTerminalReason reason)
        {
            // Patients without a load trace are ignored; nothing is recorded.
            if (patient?.ProactiveCareLoad is not PatientLoadTrace load) return;

            // Each terminal reason maps to a status and failure class; unlisted reasons fall back
            // to failed with a generic class.
            var (status, failureClass) = reason switch
            {
                ClinicalRecordLoadTerminalReason.FetchDisabled =>
                    ("skipped", "clinical_record_fetch_disabled"),
                ClinicalRecordLoadTerminalReason.ContextChanged =>
                    ("cancelled", "context_changed"),
                ClinicalRecordLoadTerminalReason.RecordIdentityMismatch =>
                    ("failed", "record_identity_mismatch"),
                ClinicalRecordLoadTerminalReason.S1PrerequisitesMissing =>
                    ("failed", "s1_clinical_record_prerequisites_missing"),
                ClinicalRecordLoadTerminalReason.S1Throttled =>
                    ("skipped", "s1_clinical_record_throttled"),
                ClinicalRecordLoadTerminalReason.S1NotInitialized =>
                    ("failed", "s1_clinical_record_not_initialized"),
                ClinicalRecordLoadTerminalReason.S1EmptyResponse =>
                    ("failed", "s1_clinical_record_empty_response"),
                ClinicalRecordLoadTerminalReason.S1InvalidResponse =>
                    ("failed", "s1_clinical_record_invalid"),
                ClinicalRecordLoadTerminalReason.S1UnexpectedError =>
                    ("failed", "s1_clinical_record_unexpected_error"),
                ClinicalRecordLoadTerminalReason.AltatecEmptyResponse =>
                    ("failed", "altatec_medical_record_empty_response"),
                ClinicalRecordLoadTerminalReason.AltatecInvalidResponse =>
                    ("failed", "altatec_medical_record_invalid"),
                ClinicalRecordLoadTerminalReason.AltatecUnexpectedError =>
                    ("failed", "altatec_medical_record_unexpected_error"),
                _ => ("failed", "clinical_record_failed")
            };
            load.Complete(status, failureClass);
        }

        internal static void Defer(
            Patient? patient,
            ClinicalRecordLoadRetryableReason reason)
        {
            // Only the trace progress is updated; the load stays non-terminal so CanRetry can
            // still succeed.
            if (patient?.ProactiveCareLoad is not PatientLoadTrace load) return;

            // Cleared so a retry is allowed even if an earlier attempt had marked the record
            // complete.
            patient.IsClinicalRecordLoadComplete = false;
            var phase = reason switch
            {
                ClinicalRecordLoadRetryableReason.FetchDisabled =>
                    "clinical_record_fetch_disabled",
                ClinicalRecordLoadRetryableReason.S1Throttled =>
                    "s1_clinical_record_throttled",
                ClinicalRecordLoadRetryableReason.S1NotInitialized =>
                    "s1_clinical_record_not_initialized",
                _ => "clinical_record_failed"
            };
            load.Progress(phase);
        }

        internal static bool CanRetry(
            Patient? patient,
            VelraTix.Core.ProactiveCare.PatientLoadTrace? expectedLoad = null)
        {
            var load = patient?.ProactiveCareLoad;
            return patient is not null
                && !patient.IsClinicalRecordLoadComplete
                && load is not null
                && !load.IsTerminal
                && (expectedLoad is null || ReferenceEquals(load, expectedLoad));
        }

        internal static bool IsCurrent(
            VelraTix.SessionManager.Interface.ISessionManager sessionManager,
            Patient? patient,
            VelraTix.Core.ProactiveCare.PatientLoadTrace? capturedLoad)
        {
            return patient is not null
                && capturedLoad is not null
                && ReferenceEquals(sessionManager.CurrentPatient, patient)
                && ReferenceEquals(patient.ProactiveCareLoad, capturedLoad);
        }

        internal static bool TryPublishCurrent(
            VelraTix.SessionManager.Interface.ISessionManager sessionManager,
            Patient? patient,
            VelraTix.Core.ProactiveCare.PatientLoadTrace? capturedLoad,
            bool quiet = true)
        {
            return sessionManager.TryUpdatePatientIfCurrent(
                patient,
                capturedLoad,
                quiet);
        }

        /// <summary>
        /// Routes a settled record result to the object the UI will render. If a
        /// same-load successor already settled while a stale predecessor was still
        /// awaiting transport (load-generation mode only can allow overlap), do not
        /// copy the predecessor's late record over the successor's terminal model.
        /// </summary>
        internal static Patient ResolveRecordTarget(
            VelraTix.SessionManager.Interface.ISessionManager sessionManager,
            Patient sourcePatient,
            VelraTix.Core.ProactiveCare.PatientLoadTrace load,
            Action<Patient, Patient> copyRecord)
        {
            var current = sessionManager.CurrentPatient;
            // Keep the source when nothing is on screen, when the source is itself on screen, when
            // the on-screen patient belongs to another load, or when it has already settled its record.
            if (current is null || ReferenceEquals(current, sourcePatient)
                || !ReferenceEquals(current.ProactiveCareLoad, load)
                || current.IsClinicalRecordLoadComplete)
            {
                return sourcePatient;
            }
            // A different patient object carrying the same load receives the record copied from
            // the source.
            copyRecord(sourcePatient, current);
            return current;
        }

        /// <summary>
        /// True when either the live session object or the captured load still
        /// owns the visible encounter.
        /// </summary>
        internal static bool IsOnScreen(
            VelraTix.SessionManager.Interface.ISessionManager sessionManager,
            Patient sourcePatient,
            VelraTix.Core.ProactiveCare.PatientLoadTrace load)
        {
            var current = sessionManager.CurrentPatient;
            return current is not null
                && (ReferenceEquals(current, sourcePatient)
                    || ReferenceEquals(current.ProactiveCareLoad, load));
        }

        /// <summary>
        /// ALTATEC/S1 fetches are pipelines, not atomic transactions. A stale fetch may
        /// finish parsing after the session changes; never let that parsed result
        /// overwrite the newer encounter's clinical sections or completion state.
        /// </summary>
        internal static async Task<bool> TryCommitCurrentAsync(
            Func<Task<bool>> isCurrent,
            Action commit)
        {
            // Currency is checked once before committing; commit must stay synchronous so no await
            // can let the context change between check and write.
            if (!await isCurrent()) return false;
            commit();
            return true;
        }
    }
}
