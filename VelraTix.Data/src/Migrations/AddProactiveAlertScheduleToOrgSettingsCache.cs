/*
 * Adds nine columns to CachedOrganizationSettings: ProactiveAlertSchedule, a nullable text column,
 * and eight NOT NULL boolean flags. Up adds them one at a time, and Down drops the same nine. The
 * two lists must stay in step, or a rollback leaves columns behind or fails on a missing one.
 * BuildTargetModel describes CachedOrganizationSettings once these columns exist. This includes
 * the unique OrganizationId index, which limits the cache to one row per organization.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using VelraTix.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace VelraTix.Data.Migrations
{
    /// <summary>
    /// Fase 5: adiciona ProactiveAlertSchedule em CachedOrganizationSettings + EnableMarketplaceSearch e EnableWhatsappSignposting.
    /// </summary>
    [DbContext(typeof(VelraTixDbContext))]
    [Migration("20260611000000_AddProactiveAlertScheduleToOrgSettingsCache")]
    public class AddProactiveAlertScheduleToOrgSettingsCache : Migration
    {
        /// <summary>
        /// SQLite refuses to add a NOT NULL column without a non-null default, so each flag carries
        /// defaultValue false. Rows cached before the upgrade therefore read every new flag as 0,
        /// and their ProactiveAlertSchedule as NULL. SQLite does not enforce the declared maxLength
        /// of 100 on TEXT.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Fase 5: ProactiveAlertSchedule em CachedOrganizationSettings
            migrationBuilder.AddColumn<string>(
                name: "ProactiveAlertSchedule",
                table: "CachedOrganizationSettings",
                type: "TEXT",
                maxLength: 100,
                nullable: true);

            // EnableMarketplaceSearch: alta prioridade — ausente em CachedOrganizationSettings
            migrationBuilder.AddColumn<bool>(
                name: "EnableMarketplaceSearch",
                table: "CachedOrganizationSettings",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // EnableWhatsappSignposting: alta prioridade — ausente em CachedOrganizationSettings
            migrationBuilder.AddColumn<bool>(
                name: "EnableWhatsappSignposting",
                table: "CachedOrganizationSettings",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // EnableQRisk3: tinha SettingName proprio (enable_qrisk3), sem Cached — consistencia
            migrationBuilder.AddColumn<bool>(
                name: "EnableQRisk3",
                table: "CachedOrganizationSettings",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // EnableProactiveCareAlert: tinha SettingName proprio, sem Cached
            migrationBuilder.AddColumn<bool>(
                name: "EnableProactiveCareAlert",
                table: "CachedOrganizationSettings",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // EnableHealthCheckMandatoryFields: tinha SettingName proprio, sem Cached
            migrationBuilder.AddColumn<bool>(
                name: "EnableHealthCheckMandatoryFields",
                table: "CachedOrganizationSettings",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // EnableClinicalAutoSwitch: tinha SettingName proprio, sem Cached
            migrationBuilder.AddColumn<bool>(
                name: "EnableClinicalAutoSwitch",
                table: "CachedOrganizationSettings",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // EnableProcessWatcher: tinha SettingName proprio, sem Cached
            migrationBuilder.AddColumn<bool>(
                name: "EnableProcessWatcher",
                table: "CachedOrganizationSettings",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // ShowVelraTixWeb: tinha SettingName proprio, sem Cached
            migrationBuilder.AddColumn<bool>(
                name: "ShowVelraTixWeb",
                table: "CachedOrganizationSettings",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

        }

        /// <summary>
        /// Each drop deletes the values held in that column. Applying Up again brings the flags
        /// back as false and the schedule as NULL, not as the values they held before.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(name: "ProactiveAlertSchedule",        table: "CachedOrganizationSettings");
            migrationBuilder.DropColumn(name: "EnableMarketplaceSearch",       table: "CachedOrganizationSettings");
            migrationBuilder.DropColumn(name: "EnableWhatsappSignposting",     table: "CachedOrganizationSettings");
            migrationBuilder.DropColumn(name: "EnableQRisk3",                  table: "CachedOrganizationSettings");
            migrationBuilder.DropColumn(name: "EnableProactiveCareAlert",      table: "CachedOrganizationSettings");
            migrationBuilder.DropColumn(name: "EnableHealthCheckMandatoryFields", table: "CachedOrganizationSettings");
            migrationBuilder.DropColumn(name: "EnableClinicalAutoSwitch",      table: "CachedOrganizationSettings");
            migrationBuilder.DropColumn(name: "EnableProcessWatcher",          table: "CachedOrganizationSettings");
            migrationBuilder.DropColumn(name: "ShowVelraTixWeb",             table: "CachedOrganizationSettings");
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "6.0.36");

            // Snapshot: modelo atual de CachedOrganizationSettings (Fase 5)
            modelBuilder.Entity("VelraTix.Core.Models.CachedOrganizationSettings", b =>
            {
                // Id has no HasColumnName, so its column is named Id. Only CreatedAt and UpdatedAt
                // map to the snake_case names created_at and updated_at. Raw SQL against this
                // table must use these exact names.
                b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("INTEGER");
                b.Property<DateTime>("CreatedAt").HasColumnType("TEXT").HasColumnName("created_at");
                // The flags in this model carry no HasDefaultValue, so EF Core always writes the
                // property's value on insert. The false default from Up only fills rows that
                // existed when each column was added.
                b.Property<bool>("DisableBehaviourSettings").HasColumnType("INTEGER");
                b.Property<bool>("EnableClinicalAutoSwitch").HasColumnType("INTEGER");
                b.Property<bool>("EnableHealthCheck").HasColumnType("INTEGER");
                b.Property<bool>("EnableHealthCheckMandatoryFields").HasColumnType("INTEGER");
                b.Property<bool>("EnableJoyAI").HasColumnType("INTEGER");
                b.Property<bool>("EnableJoyChat").HasColumnType("INTEGER");
                b.Property<bool>("EnableMarketplaceSearch").HasColumnType("INTEGER");
                b.Property<bool>("EnableProactiveCareAlert").HasColumnType("INTEGER");
                b.Property<bool>("EnableProcessWatcher").HasColumnType("INTEGER");
                b.Property<bool>("EnableQRisk3").HasColumnType("INTEGER");
                b.Property<bool>("EnableWhatsappSignposting").HasColumnType("INTEGER");
                b.Property<bool>("JoyQuickFillEnabled").HasColumnType("INTEGER");
                b.Property<bool>("JoyTranscriberEnabled").HasColumnType("INTEGER");
                // OrganizationId is required and limited to 255 characters. Together with the
                // unique index below, inserting a second row for an organization that is already
                // cached fails with a constraint violation, so a refresh must update the existing
                // row instead.
                b.Property<string>("OrganizationId").IsRequired().HasMaxLength(255).HasColumnType("TEXT");
                // May be null. This is the value for every row cached before this migration.
                b.Property<string>("ProactiveAlertSchedule").HasMaxLength(100).HasColumnType("TEXT");
                b.Property<bool>("ResilienceFilebackRateLimitEnabled").HasColumnType("INTEGER");
                // Nullable, unlike CreatedAt and UpdatedAt, so a cached row can exist with no
                // server timestamp recorded.
                b.Property<DateTime?>("ServerUpdatedAt").HasColumnType("TEXT");
                b.Property<bool>("ShowVelraTixWeb").HasColumnType("INTEGER");
                b.Property<DateTime>("UpdatedAt").HasColumnType("TEXT").HasColumnName("updated_at");
                // Stored here as text of up to 100 characters, while system_settings stores
                // widget_behaviour as INTEGER.
                b.Property<string>("WidgetBehaviour").HasMaxLength(100).HasColumnType("TEXT");
                b.HasKey("Id");
                // The database enforces this index on both insert and update, so changing a row's
                // OrganizationId to one already present also fails.
                b.HasIndex("OrganizationId").IsUnique();
                b.ToTable("CachedOrganizationSettings", (string)null);
            });
#pragma warning restore 612, 618
        }
    }
}
