/*
 * Adds the NOT NULL flag column core20plus5_enable_proactive_care_alert to system_settings on
 * upgrade, and drops it on rollback. Up and Down are exact inverses, so any change to the column's
 * name or table must be made in both. BuildTargetModel describes the access_token and
 * system_settings entities as they stand once this migration is applied, and the new flag's
 * default there matches the one Up gives the column.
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
    /// Binds the migration to VelraTixDbContext and gives its ID. EF Core sorts migrations by this
    /// ID string and records it in the migrations history table once it is applied.
    /// </summary>
    [DbContext(typeof(VelraTixDbContext))]
    [Migration("20260421000000_AddCore20Plus5EnableProactiveCareAlert")]
    public class AddCore20Plus5EnableProactiveCareAlert : Migration
    {
        /// <summary>
        /// SQLite has no boolean type, so the flag is stored as INTEGER 0 or 1. A NOT NULL column
        /// added to an existing SQLite table needs a non-null default, and defaultValue true makes
        /// every row already in system_settings read as enabled after the upgrade.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<bool>(
                name: "core20plus5_enable_proactive_care_alert",
                table: "system_settings",
                type: "INTEGER",
                nullable: false,
                defaultValue: true);
        }

        /// <summary>
        /// Dropping the column discards each row's stored flag, so applying Up again brings back
        /// true everywhere, not the earlier values.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "core20plus5_enable_proactive_care_alert",
                table: "system_settings");
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "6.0.36");

            modelBuilder.Entity("VelraTix.Core.Models.AccessToken", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // Property and column names differ here (ClinicalSystem is stored in system,
                    // OrganizationId in org_id), so raw SQL must use the column names.
                    b.Property<string>("ClinicalSystem")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("system");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("created_at");

                    b.Property<DateTime?>("LastUsed")
                        .HasColumnType("TEXT")
                        .HasColumnName("last_used");

                    b.Property<string>("OrganizationId")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("org_id");

                    b.Property<string>("Token")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("token");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("updated_at");

                    b.Property<string>("Username")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("username");

                    b.HasKey("Id");

                    b.ToTable("access_token", (string)null);
                });

            modelBuilder.Entity("VelraTix.Core.Models.SystemSettings", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // With ValueGeneratedOnAdd and HasDefaultValue(true), EF Core leaves a bool
                    // out of the INSERT when it holds the CLR default false, so the database
                    // default applies. For example, a new row created with AllowColleagueDataEntry
                    // = false is saved as true. The other flags defaulted to true below behave the
                    // same way.
                    b.Property<bool>("AllowColleagueDataEntry")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("allow_colleague_data_entry")
                        .HasDefaultValue(true);

                    // This is the column added by Up, with the same default of true.
                    b.Property<bool>("Core20Plus5EnableProactiveCareAlert")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("core20plus5_enable_proactive_care_alert")
                        .HasDefaultValue(true);

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("created_at");

                    b.Property<bool>("RisingRiskEnableExperimentNudge")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("rising_risk_enable_experiment_nudge")
                        .HasDefaultValue(true);

                    // The default 0 equals the CLR default for int, so an unset value and an
                    // explicit 0 both store 0.
                    b.Property<int>("RisingRiskStableExperiment")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("rising_risk_stable_experiment")
                        .HasDefaultValue(0);

                    // No default is configured here, so EF Core always writes the property's value
                    // on insert.
                    b.Property<bool>("RisingRiskUseConfirmationOnClose")
                        .HasColumnType("INTEGER")
                        .HasColumnName("rising_risk_use_confirmation_on_close");

                    b.Property<bool>("RisingRiskUseStubData")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("rising_risk_use_stub_data")
                        .HasDefaultValue(false);

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("updated_at");

                    b.Property<int>("WidgetAppearance")
                        .HasColumnType("INTEGER")
                        .HasColumnName("widget_appearance");

                    b.Property<int>("WidgetBehaviour")
                        .HasColumnType("INTEGER")
                        .HasColumnName("widget_behaviour");

                    b.Property<int>("WidgetColour")
                        .HasColumnType("INTEGER")
                        .HasColumnName("widget_colour");

                    b.Property<int>("WidgetSize")
                        .HasColumnType("INTEGER")
                        .HasColumnName("widget_size");

                    b.HasKey("Id");

                    b.ToTable("system_settings", (string)null);
                });
#pragma warning restore 612, 618
        }
    }
}
