using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using VelraTix.Core.Enums;

namespace VelraTix.Providers.Interfaces
{
    /// <summary>
    /// Submits the outcome of a rising-risk alert — a referral to one service or a signpost to
    /// several — to MidaTo. Each call returns true only when MidaTo accepted the submission.
    /// SNOMED codes are (Name, Code, IsQOF).
    /// </summary>
    public interface IRisingRiskProvider
    {
        Task<bool> SubmitReferralAsync(
            RisingRiskSubmissionContext context,
            Dictionary<string, string> formData,
            List<(string Name, string Code, bool IsQOF)> snomedCodes,
            int listingId,
            string serviceName,
            CancellationToken cancellationToken = default);

        Task<bool> SubmitReferralAsync(
            Dictionary<string, string> formData,
            List<(string Name, string Code, bool IsQOF)> snomedCodes,
            int listingId,
            string serviceName,
            string nhsNumber);

        Task<bool> SubmitSignpostAsync(
            RisingRiskSubmissionContext context,
            List<int> listingIds,
            List<string> serviceNames,
            string email,
            string firstName,
            string lastName,
            string postcode,
            string message,
            bool sendReminders,
            List<(string Name, string Code, bool IsQOF)> snomedCodes,
            string whatsappNumber,
            CancellationToken cancellationToken = default);

        Task<bool> SubmitSignpostAsync(
            List<int> listingIds,
            List<string> serviceNames,
            string email,
            string firstName,
            string lastName,
            string nhsNumber,
            string postcode,
            string message,
            bool printWhatsApp,
            List<(string Name, string Code, bool IsQOF)> snomedCodes,
            ClinicalSystem clinicalSystem,
            string userEmail,
            string whatsappNumber,
            string clinicianDetails);
    }
}
