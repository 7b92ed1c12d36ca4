using VelraTix.Core.Models.OfflineReferral;
using VelraTix.SharedLibrary.MidaTo.Models;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace VelraTix.Services.Implementation;

public partial class PendingReferralService
{
    /// <summary>
    /// Writes the completed_referrals row for a referral both systems now hold and marks the pending
    /// row "completed"; CleanupOldReferralsAsync removes it later. Both are saved together. The
    /// client record may be null when MidaTo returned none; the pending row's codes are kept then.
    /// </summary>
    public async Task<CompletedReferral> CompleteReferralAsync(
        int pendingReferralId,
        ClientRecord clientRecord,
        bool clinicalSystemSynced)
    {
        await using var context = _dbContextFactory.CreateDbContext();

        var pendingReferral = await context.PendingReferrals.FindAsync(pendingReferralId)
            ?? throw new InvalidOperationException($"Pending referral with ID {pendingReferralId} not found");

        var completed = new CompletedReferral
        {
            PendingReferralId = pendingReferral.Id,
            MidaToClientRecordId = clientRecord?.Id,
            MidaToClientId = clientRecord?.ClientId,
            MidaToPersonId = clientRecord?.PersonId?.ToString(),
            Title = clientRecord?.Title ?? $"Referral to listing {pendingReferral.ListingId}",
            Content = clientRecord?.Content,
            SnomedCodesJson = clientRecord != null ? JsonConvert.SerializeObject(clientRecord.SnomedCodes) : pendingReferral.SnomedCodesJson,
            CompletedAt = DateTime.UtcNow,
            SyncedToClinicalSystem = clinicalSystemSynced,
            ClinicalSystemFiledAt = clinicalSystemSynced ? DateTime.UtcNow : null,
            FullClientRecordDataJson = clientRecord != null ? JsonConvert.SerializeObject(clientRecord) : null,
            CreatedAt = DateTime.UtcNow,
            UpdatedAt = DateTime.UtcNow
        };

        pendingReferral.Status = "completed";
        pendingReferral.CompletedAt = DateTime.UtcNow;
        pendingReferral.UpdatedAt = DateTime.UtcNow;

        context.CompletedReferrals.Add(completed);
        await context.SaveChangesAsync();

        _logger.LogInformation(
            "[PendingReferralService::CompleteReferralAsync] Referral {ReferralId} completed as client record {ClientRecordId}",
            pendingReferralId,
            clientRecord?.Id);

        return completed;
    }
}
