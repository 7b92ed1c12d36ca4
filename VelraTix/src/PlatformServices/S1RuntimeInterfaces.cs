/*
 * Declares clinical record loading contracts: terminal and retryable stop reasons, an EHR
 * retrieval coordinator with an optional bound clinical system, and interfaces for a file-back
 * channel and a filed-request tracker.
 */
using VelraTix.Core.Enums;
using VelraTix.Core.Models;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace VelraTix.PlatformServices
{
    /// <summary>
    /// Reasons a clinical record load stops; the S1 and Altatec values identify which clinical system
    /// failed.
    /// </summary>
    internal enum ClinicalRecordLoadTerminalReason
    {
        FetchDisabled,
        ContextChanged,
        RecordIdentityMismatch,
        S1PrerequisitesMissing,
        S1Throttled,
        S1NotInitialized,
        S1EmptyResponse,
        S1InvalidResponse,
        S1UnexpectedError,
        S1PollFailed,
        S1RetrievalFailure,
        S1XmlParseFailure,
        AltatecEmptyResponse,
        AltatecInvalidResponse,
        AltatecUnexpectedError
    }

    internal enum ClinicalRecordLoadRetryableReason
    {
        /// <summary>
        /// Every name here also appears in ClinicalRecordLoadTerminalReason. The enums are distinct
        /// types, so their values need explicit conversion.
        /// </summary>
        FetchDisabled,
        S1Throttled,
        S1NotInitialized
    }

    internal interface IEhrRetrievalCoordinator
    {
        ClinicalSystem? BoundSystem { get; }
        Task<Patient> RetrieveEhrByNhsNumberAsync(string nhsNumber);
    }

    public enum FileBackKind
    {
        PatientRecordUpdate,
        AppointmentUpdate,
        Other
    }

    public interface ISystmOneFileBackChannel
    {
        Task<bool> IsAvailableAsync();
        /// <summary>
        /// Sends request XML and returns the response as a string; by default the call cannot be
        /// cancelled.
        /// </summary>
        Task<string> SendAsync(
            string requestXml,
            CancellationToken cancellationToken = default);
    }

    public interface IFiledFileBackTracker
    {
        bool HasBeenFiled(string requestId);
        void MarkFiled(string requestId);
    }
}
