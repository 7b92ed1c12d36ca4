using Microsoft.EntityFrameworkCore;
using VelraTix.Core.Models.OfflineReferral;

namespace VelraTix.Tests.Data;

public sealed class PendingQueueTests : IDisposable
{
    private readonly TempStore _store = new();

    public void Dispose() => _store.Dispose();

    [Fact]
    public async Task APendingReferralAndAPendingSignpostingAreStoredAndReadBack()
    {
        await _store.EnsureAsync();
        using (var context = _store.Factory.CreateDbContext())
        {
            context.PendingReferrals.Add(new PendingReferral
            {
                ListingId = 42, PatientNhsNumber = "9434765919", UserIdentifier = "user-1", OrganizationId = "org-1",
                ReferralDataJson = "{\"reason\":\"knee pain\"}",
                Files = [new PendingReferralFile { OriginalFilename = "letter.pdf", StoredFilename = "a1.pdf", ContentType = "application/pdf", FileSize = 10, FileHash = "abc" }]
            });
            context.PendingSignpostings.Add(new PendingSignposting
            {
                PatientFirstName = "Ada", PatientLastName = "Lovelace", PatientNhsNumber = "9434765919", PatientEmail = "ada@example.org",
                Message = "See the walking group", ListingIdsJson = "[42]", ClinicalSystem = "SystmOne", UserIdentifier = "user-1", OrganizationId = "org-1"
            });
            await context.SaveChangesAsync();
        }

        using var reopened = _store.Factory.CreateDbContext();
        var referral = await reopened.PendingReferrals.Include(r => r.Files).SingleAsync();
        Assert.Equal(("pending", 42, "{\"reason\":\"knee pain\"}"), (referral.Status, referral.ListingId, referral.ReferralDataJson));
        Assert.Equal("letter.pdf", Assert.Single(referral.Files).OriginalFilename);
        Assert.NotEqual(default, referral.CreatedAt);
        var signposting = await reopened.PendingSignpostings.SingleAsync();
        Assert.Equal(("pending", "Ada", "[42]"), (signposting.Status, signposting.PatientFirstName, signposting.ListingIdsJson));

        // Deleting the referral deletes its file rows.
        reopened.PendingReferrals.Remove(referral);
        await reopened.SaveChangesAsync();
        Assert.Empty(_store.Query("SELECT id FROM pending_referral_files"));
    }
}
