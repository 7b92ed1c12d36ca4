using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace VelraTix.Data.Migrations
{
    /// <inheritdoc />
    public partial class InitialCreate : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back drops each table together with its rows, including the queued rows in
            // the pending_ tables, so re-applying this migration starts from empty tables.
            migrationBuilder.DropTable(
                name: "access_token");

            migrationBuilder.DropTable(
                name: "cached_joy_ids");

            migrationBuilder.DropTable(
                name: "cached_patients");

            migrationBuilder.DropTable(
                name: "cached_referral_forms");

            migrationBuilder.DropTable(
                name: "cached_snomed_codes");

            migrationBuilder.DropTable(
                name: "cached_users");

            migrationBuilder.DropTable(
                name: "CachedOrganizationSettings");

            migrationBuilder.DropTable(
                name: "CachedServiceDetails");

            migrationBuilder.DropTable(
                name: "completed_referrals");

            migrationBuilder.DropTable(
                name: "completed_signpostings");

            migrationBuilder.DropTable(
                name: "Occupations");

            migrationBuilder.DropTable(
                name: "organisations");

            migrationBuilder.DropTable(
                name: "pending_amplitude_events");

            migrationBuilder.DropTable(
                name: "pending_health_checks");

            migrationBuilder.DropTable(
                name: "pending_referral_files");

            migrationBuilder.DropTable(
                name: "pending_signpostings");

            migrationBuilder.DropTable(
                name: "proactive_alert_logs");

            migrationBuilder.DropTable(
                name: "referral_templates");

            migrationBuilder.DropTable(
                name: "saved_marketplace_listings");

            migrationBuilder.DropTable(
                name: "secure_configuration");

            migrationBuilder.DropTable(
                name: "sync_statuses");

            migrationBuilder.DropTable(
                name: "system_settings");

            migrationBuilder.DropTable(
                name: "systmone_device_ids");

            migrationBuilder.DropTable(
                name: "user_settings");

            // These two are dropped after all the others. Keep them last: if any table above has a
            // foreign key to either of them, dropping that target first fails while SQLite
            // enforces foreign keys.
            migrationBuilder.DropTable(
                name: "cached_listings");

            migrationBuilder.DropTable(
                name: "pending_referrals");
        }
    }
}
