using VelraTix.Core.Common;
using VelraTix.Core.Enums;
using VelraTix.Core.Models;
using VelraTix.Core.Models.Clinical;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace VelraTix.Core.Interfaces
{
    /// <summary>
    /// Clinical system-agnostic facade for data retrieval and filing.
    /// </summary>
    public interface IClinicalSystemService
    {
        /// <summary>
        /// The clinical system this service runs against.
        /// </summary>
        ClinicalSystem System { get; }

        /// <summary>
        /// Returns the logged-in organisation (practice) information.
        /// </summary>
        Task<Result<ClinicalOrganisation>> GetOrganisation(CancellationToken ct = default);

        /// <summary>
        /// Returns the currently logged-in user (HCP).
        /// </summary>
        Task<Result<ClinicalUser>> GetCurrentUser(CancellationToken ct = default);

        /// <summary>
        /// Returns the patient currently open in the clinical system.
        /// </summary>
        Task<Result<ClinicalPatient>> GetCurrentPatient(CancellationToken ct = default);

        /// <summary>
        /// Resolves a clinical system staff member by their internal database ID.
        /// </summary>
        Task<Result<ClinicalStaff>> GetUserById(int dbId, CancellationToken ct = default);

        /// <summary>
        /// Queries clinical events (consultations, referrals etc.) within the
        /// specified number of days.
        /// </summary>
        Task<Result<IReadOnlyList<Models.Clinical.ClinicalEvent>>> GetClinicalEvents(
            int days = 180,
            CancellationToken ct = default);

        /// <summary>
        /// Retrieves active medications for the currently open patient.
        /// </summary>
        Task<Result<IReadOnlyList<ClinicalMedication>>> GetMedications(
            CancellationToken ct = default);

        /// <summary>
        /// Files a completed health check back into the clinical system.
        /// </summary>
        Task<Result<bool>> FileBack(FilebackRequest request, CancellationToken ct = default);
    }
}
