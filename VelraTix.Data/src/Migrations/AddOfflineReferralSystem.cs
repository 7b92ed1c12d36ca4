/*
 * Rolls back the offline referral schema by dropping eleven tables through Entity Framework Core's
 * migration builder when this migration is reverted.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace VelraTix.Data.Migrations
{
    /// <inheritdoc />
    public partial class AddOfflineReferralSystem : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Each DropTable call removes the named table together with its rows, so a rollback
            // discards stored tokens, cached data and referrals.
            migrationBuilder.DropTable(
                name: "access_token");

            migrationBuilder.DropTable(
                name: "cached_referral_forms");

            migrationBuilder.DropTable(
                name: "cached_snomed_codes");

            migrationBuilder.DropTable(
                name: "completed_referrals");

            migrationBuilder.DropTable(
                name: "organisations");

            migrationBuilder.DropTable(
                name: "pending_referral_files");

            migrationBuilder.DropTable(
                name: "sync_statuses");

            migrationBuilder.DropTable(
                name: "system_settings");

            migrationBuilder.DropTable(
                name: "user_settings");

            migrationBuilder.DropTable(
                name: "cached_listings");

            // The drops run in the order written, so this table goes last, after
            // pending_referral_files.
            migrationBuilder.DropTable(
                name: "pending_referrals");
        }
    }
}
