/*
 * Describes the SQLite schema that EF Core's migration tooling compares with the live model when a
 * new migration is added. Each early Entity block gives one entity's columns, keys, indexes,
 * defaults and table name, naming entities by string so the description does not depend on the
 * model classes. A later group of Entity calls adds the relationships and navigations once every
 * entity is known. The tables hold cached reference data (listings, forms, codes, patients,
 * users), outbound queues that track status, attempts and separate sync flags, and local settings
 * and credentials. Adding a migration rewrites this file from the model, so hand edits do not
 * survive the next one.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using VelraTix.Data;

#nullable disable

namespace VelraTix.Data.Migrations
{
    [DbContext(typeof(VelraTixDbContext))]
    partial class VelraTixDbContextModelSnapshot : ModelSnapshot
    {
        /// <summary>
        /// EF Core compares this snapshot with the current model to work out the next migration.
        /// Any entity, column, index or seed value written here must match the model configuration
        /// exactly, or the next migration will contain spurious changes.
        /// </summary>
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Records which EF Core tooling release last wrote this model. It is metadata, not a
            // table, column or index.
            modelBuilder.HasAnnotation("ProductVersion", "6.0.36");

            // Stores tokens together with the user, organisation and clinical system they belong
            // to. Every column has an explicit snake_case name, and the primary key is the only
            // index, so lookups by token or username scan the table.
            modelBuilder.Entity("VelraTix.Core.Models.AccessToken", b =>
                {
                    // Integer keys generated on add map to SQLite INTEGER PRIMARY KEY, so the
                    // database assigns the id on insert.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // The property ClinicalSystem is stored in a column named "system", so raw SQL
                    // must use that name.
                    b.Property<string>("ClinicalSystem")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("system");

                    // EF stores DateTime in TEXT columns as formatted strings. Ordering and range
                    // filters on these columns compare strings, which works only while every value
                    // is written by EF in the same format.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("created_at");

                    // This is null until the token is first used.
                    b.Property<DateTime?>("LastUsed")
                        .HasColumnType("TEXT")
                        .HasColumnName("last_used");

                    // Stored as org_id, a shorter column name than the organization_id used by the
                    // queue tables, so raw SQL across tables must not assume one spelling.
                    b.Property<string>("OrganizationId")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("org_id");

                    // The token text is required but has no length limit and no index. Nothing in
                    // this model stops the same token appearing in more than one row.
                    b.Property<string>("Token")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("token");

                    // Non-nullable with no database default, so every insert writes whatever the
                    // property holds. A property that was never set is written as
                    // DateTime.MinValue in text form.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("updated_at");

                    // Required. Saving a token with a null username fails, while an empty string
                    // is accepted.
                    b.Property<string>("Username")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("username");

                    // Id is the only key, and no other column here is unique.
                    b.HasKey("Id");

                    // Raw SQL must use access_token, not the class name.
                    b.ToTable("access_token");
                });

            // Most columns in this table have no HasColumnName and are stored under their property
            // names in Pascal case, except created_at and updated_at. Raw queries must mix the two
            // naming styles accordingly.
            modelBuilder.Entity("VelraTix.Core.Models.CachedOrganizationSettings", b =>
                {
                    // With no HasColumnName this key column is literally Id, unlike the lower-case
                    // id column of most other tables in this model.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Only the two timestamp columns of this table are mapped to snake_case names.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("created_at");

                    // Each flag here is a non-nullable bool stored as INTEGER 0 or 1 with no
                    // database default, so an insert writes the property value, false if it was
                    // never set.
                    b.Property<bool>("DisableBehaviourSettings")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("EnableClinicalAutoSwitch")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("EnableHealthCheck")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("EnableHealthCheckMandatoryFields")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("EnableJoyAI")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("EnableJoyChat")
                        .HasColumnType("INTEGER");

                    // Flags are independent columns, so adding a new one means a new column and a
                    // migration, not a change to an existing value.
                    b.Property<bool>("EnableMarketplaceSearch")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("EnableProactiveCareAlert")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("EnableProcessWatcher")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("EnableQRisk3")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("EnableWhatsappSignposting")
                        .HasColumnType("INTEGER");

                    // The flag names follow no single pattern (Enable..., ...Enabled, Disable...,
                    // Show...), and each column carries its property name exactly, so queries must
                    // use these spellings.
                    b.Property<bool>("JoyQuickFillEnabled")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("JoyTranscriberEnabled")
                        .HasColumnType("INTEGER");

                    // HasMaxLength is not enforced by SQLite because TEXT columns accept any
                    // length. The limit applies only where EF or the application validates it.
                    b.Property<string>("OrganizationId")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnType("TEXT");

                    // Optional. A null property is stored as NULL, and the 100-character limit
                    // applies only where the model or application checks it.
                    b.Property<string>("ProactiveAlertSchedule")
                        .HasMaxLength(100)
                        .HasColumnType("TEXT");

                    // Another non-nullable flag with no default, stored as 0 or 1.
                    b.Property<bool>("ResilienceFilebackRateLimitEnabled")
                        .HasColumnType("INTEGER");

                    // This is nullable, so settings that have never been fetched from the server
                    // have no timestamp.
                    b.Property<DateTime?>("ServerUpdatedAt")
                        .HasColumnType("TEXT");

                    // The raw settings payload is kept alongside the individual flag columns, so
                    // flags and JSON may be read independently.
                    b.Property<string>("SettingsJson")
                        .HasColumnType("TEXT");

                    // Same storage as the other flags: INTEGER 0 or 1, false when unset.
                    b.Property<bool>("ShowVelraTixWeb")
                        .HasColumnType("INTEGER");

                    // Written on every save as the property holds it; there is no database default
                    // for this timestamp.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("updated_at");

                    // A nullable string of up to 100 characters here, while system_settings keeps
                    // its own WidgetBehaviour as an integer. The two are separate columns with
                    // different types.
                    b.Property<string>("WidgetBehaviour")
                        .HasMaxLength(100)
                        .HasColumnType("TEXT");

                    // The surrogate Id is the primary key; OrganizationId is kept unique by the
                    // index that follows instead.
                    b.HasKey("Id");

                    // There is one settings row per organisation id. Writing fresh settings must
                    // update that row.
                    b.HasIndex("OrganizationId")
                        .IsUnique();

                    // The table name equals the class name, matching the Pascal case of its
                    // columns.
                    b.ToTable("CachedOrganizationSettings");
                });

            // Occupation columns use their property names as given. ParentId is null for root
            // entries.
            modelBuilder.Entity("VelraTix.Core.Models.Occupation", b =>
                {
                    // Key column named Id, as with the other Occupations columns that have no
                    // HasColumnName.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Required and capped at 50 characters in the model.
                    b.Property<string>("Code")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT");

                    // Null marks a top-level occupation. Non-null values must reference an
                    // existing Occupation Id because of the relationship below.
                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    // Required and capped at 500 characters; it has its own index.
                    b.Property<string>("Term")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("TEXT");

                    // Id is also the value that ParentId refers to in the self-relationship added
                    // later.
                    b.HasKey("Id");

                    // This index is not unique, so the same occupation code may appear more than
                    // once.
                    b.HasIndex("Code")
                        .HasDatabaseName("IX_Occupations_Code");

                    // Supports loading the children of one node, and lets the database find child
                    // rows quickly when it checks the Restrict rule on delete.
                    b.HasIndex("ParentId")
                        .HasDatabaseName("IX_Occupations_ParentId");

                    // An index on the whole term text, useful for equality lookups and ordering by
                    // term.
                    b.HasIndex("Term")
                        .HasDatabaseName("IX_Occupations_Term");

                    // Table and index names for this entity use the Occupations spelling given
                    // here.
                    b.ToTable("Occupations");
                });

            // Caches one NorriFen value per OdsCode and clinical system, along with its source and
            // access counters. The table name and index names differ from the class name, so raw
            // SQL and later migrations must use them as written.
            modelBuilder.Entity("VelraTix.Core.Models.OfflineReferral.CachedNorriFen", b =>
                {
                    // Named id in the database although the property is Id.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("INTEGER");

                    // This counts reads of the cached row. LastAccessedAt has its own index for
                    // finding rows that have not been read recently.
                    b.Property<int>("AccessCount")
                        .HasColumnType("INTEGER");

                    // Required, up to 50 characters, and part of the unique pair with OdsCode.
                    b.Property<string>("ClinicalSystem")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT");

                    // Stored as created_at, while the other non-key columns of this table keep
                    // their property names.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnName("created_at")
                        .HasColumnType("TEXT");

                    // No database default, so a new row stores false unless the code sets it.
                    // Several indexes below combine this flag with other columns.
                    b.Property<bool>("IsActive")
                        .HasColumnType("INTEGER");

                    // The cached value itself, required and up to 100 characters. It has no index
                    // of its own, so it is read by locating the row through OdsCode and system.
                    b.Property<string>("NorriFen")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("TEXT");

                    // Non-nullable, so even a row that has never been read needs a value at
                    // insert.
                    b.Property<DateTime>("LastAccessedAt")
                        .HasColumnType("TEXT");

                    // Required and up to 50 characters; it leads the unique index below.
                    b.Property<string>("OdsCode")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT");

                    // Required and up to 50 characters, with no index.
                    b.Property<string>("Source")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT");

                    // Indexed on its own, which supports finding rows by how recently they were
                    // refreshed.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnName("updated_at")
                        .HasColumnType("TEXT");

                    // Id is the primary key; OdsCode and ClinicalSystem form a separate unique
                    // pair.
                    b.HasKey("Id");

                    // Serves queries filtering by clinical system alone.
                    b.HasIndex("ClinicalSystem")
                        .HasDatabaseName("IX_cached_joy_ids_clinical_system");

                    // Serves queries filtering only on the active flag.
                    b.HasIndex("IsActive")
                        .HasDatabaseName("IX_cached_joy_ids_is_active");

                    // Serves ordering or range filters by last read time.
                    b.HasIndex("LastAccessedAt")
                        .HasDatabaseName("IX_cached_joy_ids_last_accessed_at");

                    // Serves ordering or range filters by last refresh time.
                    b.HasIndex("UpdatedAt")
                        .HasDatabaseName("IX_cached_joy_ids_updated_at");

                    // Serves lookups of active rows within one clinical system. SQLite uses a
                    // composite index only when the query constrains its leading column, here
                    // ClinicalSystem.
                    b.HasIndex("ClinicalSystem", "IsActive")
                        .HasDatabaseName("IX_cached_joy_ids_system_active");

                    // Only one cached Norrifen is allowed per ODS code and clinical system.
                    // Refreshing a cached id must update the existing row, or the insert fails on
                    // this index.
                    b.HasIndex("OdsCode", "ClinicalSystem")
                        .IsUnique()
                        .HasDatabaseName("IX_cached_joy_ids_ods_clinical_system");

                    // Leads with ClinicalSystem, unlike the unique index, which leads with
                    // OdsCode, so a query that filters system, OdsCode and IsActive together can
                    // use this one.
                    b.HasIndex("ClinicalSystem", "OdsCode", "IsActive")
                        .HasDatabaseName("IX_cached_joy_ids_system_ods_active");

                    // All indexes above carry explicit names, so renaming the table does not
                    // rename them.
                    b.ToTable("cached_joy_ids");
                });

            // Caches marketplace listings keyed by an external ListingId. Referral forms and
            // cached codes point at that value, not at the row's id.
            modelBuilder.Entity("VelraTix.Core.Models.OfflineReferral.CachedListing", b =>
                {
                    // Surrogate key; relationships in this model do not use it.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("INTEGER");

                    // Written as the property holds it; no database default.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnName("created_at")
                        .HasColumnType("TEXT");

                    // Optional and unbounded text.
                    b.Property<string>("Description")
                        .HasColumnName("description")
                        .HasColumnType("TEXT");

                    // JSON text in full_listing_data. The database does not parse it, so filters
                    // and sorts must use the separate columns of this table.
                    b.Property<string>("FullListingDataJson")
                        .HasColumnName("full_listing_data")
                        .HasColumnType("TEXT");

                    // Optional here, whereas saved_marketplace_listings requires its image_url.
                    b.Property<string>("ImageUrl")
                        .HasMaxLength(1000)
                        .HasColumnName("image_url")
                        .HasColumnType("TEXT");

                    // No default, so a new listing is inactive unless the code sets the flag.
                    b.Property<bool>("IsActive")
                        .HasColumnName("is_active")
                        .HasColumnType("INTEGER");

                    // The external listing number. Since relationships later use it as a principal
                    // key, it is an alternate key, and EF Core rejects changes to a key property
                    // of a tracked row.
                    b.Property<int>("ListingId")
                        .HasColumnName("listing_id")
                        .HasColumnType("INTEGER");

                    // Spelled organisation_name here, while saved_marketplace_listings uses
                    // organization_name. Raw SQL across the two tables must use each spelling.
                    b.Property<string>("OrganisationName")
                        .HasMaxLength(500)
                        .HasColumnName("organisation_name")
                        .HasColumnType("TEXT");

                    // Required and up to 255 characters; it leads all three non-unique indexes
                    // below.
                    b.Property<string>("OrganizationNorriFen")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnName("organization_norrifen")
                        .HasColumnType("TEXT");

                    // Optional, up to 500 characters.
                    b.Property<string>("ReferTo")
                        .HasMaxLength(500)
                        .HasColumnName("refer_to")
                        .HasColumnType("TEXT");

                    // Optional, up to 100 characters.
                    b.Property<string>("ReferralType")
                        .HasMaxLength(100)
                        .HasColumnName("referral_type")
                        .HasColumnType("TEXT");

                    // The thumbnail is stored inline as base64 text with no length limit, so
                    // loading whole listing rows also loads these images.
                    b.Property<string>("ThumbnailImageBase64")
                        .HasColumnName("thumbnail_image_base64")
                        .HasColumnType("TEXT");

                    // Required, up to 500 characters.
                    b.Property<string>("Title")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnName("title")
                        .HasColumnType("TEXT");

                    // Written as the property holds it; no database default.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnName("updated_at")
                        .HasColumnType("TEXT");

                    // Id stays the primary key; ListingId is a second, alternate key.
                    b.HasKey("Id");

                    // ListingId is unique here and also acts as the principal key for referral
                    // forms and SNOMED codes, so it must never be changed on an existing row.
                    b.HasIndex("ListingId")
                        .IsUnique()
                        .HasDatabaseName("IX_cached_listings_listing_id");

                    // Serves lookups of every listing of one organisation.
                    b.HasIndex("OrganizationNorriFen")
                        .HasDatabaseName("IX_cached_listings_organization_norrifen");

                    // Serves lookups of one organisation's active listings.
                    b.HasIndex("OrganizationNorriFen", "IsActive")
                        .HasDatabaseName("IX_cached_listings_org_active");

                    // Serves one organisation's listings filtered or ordered by title.
                    b.HasIndex("OrganizationNorriFen", "Title")
                        .HasDatabaseName("IX_cached_listings_org_title");

                    // A snake_case table, unlike cached service details, which keep a Pascal case
                    // table name.
                    b.ToTable("cached_listings");
                });

            // Caches a patient record as JSON per NorriFen, clinical system and NHS number, with a
            // checksum and read counters kept beside it.
            modelBuilder.Entity("VelraTix.Core.Models.OfflineReferral.CachedPatient", b =>
                {
                    // Named id in the database.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("INTEGER");

                    // No default and no generated value, so it starts at whatever the inserting
                    // code sets, 0 if unset. EF writes the value held in memory, so an increment
                    // is only as current as the row last loaded.
                    b.Property<int>("AccessCount")
                        .HasColumnType("INTEGER");

                    // The 32-character limit is declared but SQLite does not enforce it. Every
                    // writer of this column must produce values of one consistent length and form
                    // for the checksum index lookup to match.
                    b.Property<string>("Checksum")
                        .IsRequired()
                        .HasMaxLength(32)
                        .HasColumnType("TEXT");

                    // Required, up to 50 characters, part of the unique triple.
                    b.Property<string>("ClinicalSystem")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT");

                    // Stored as created_at; most other columns here keep their property names.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnName("created_at")
                        .HasColumnType("TEXT");

                    // Optional.
                    b.Property<string>("FirstName")
                        .HasMaxLength(100)
                        .HasColumnType("TEXT");

                    // No default; a new row is inactive unless the code sets it.
                    b.Property<bool>("IsActive")
                        .HasColumnType("INTEGER");

                    // Required, up to 100 characters, the leading column of three indexes.
                    b.Property<string>("NorriFen")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("TEXT");

                    // Non-nullable, so a value is needed at insert even before any read.
                    b.Property<DateTime>("LastAccessedAt")
                        .HasColumnType("TEXT");

                    // Optional.
                    b.Property<string>("LastName")
                        .HasMaxLength(100)
                        .HasColumnType("TEXT");

                    // Required text of up to 20 characters, so formatting such as spaces must be
                    // applied the same way by every writer for lookups and the unique triple to
                    // match.
                    b.Property<string>("NhsNumber")
                        .IsRequired()
                        .HasMaxLength(20)
                        .HasColumnType("TEXT");

                    // The full patient record is stored as JSON text and is required, so an empty
                    // record still needs a JSON value, not null.
                    b.Property<string>("PatientRecordJson")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // Indexed on its own below.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnName("updated_at")
                        .HasColumnType("TEXT");

                    // Id is the primary key; uniqueness of the patient is enforced by the triple
                    // index.
                    b.HasKey("Id");

                    // Not unique, so several rows may share one checksum.
                    b.HasIndex("Checksum")
                        .HasDatabaseName("IX_cached_patients_checksum");

                    // Serves filters on the active flag alone.
                    b.HasIndex("IsActive")
                        .HasDatabaseName("IX_cached_patients_is_active");

                    // Serves ordering or range filters by last read time.
                    b.HasIndex("LastAccessedAt")
                        .HasDatabaseName("IX_cached_patients_last_accessed_at");

                    // A lookup by NHS number alone may return one row per NorriFen and system
                    // combination.
                    b.HasIndex("NhsNumber")
                        .HasDatabaseName("IX_cached_patients_nhs_number");

                    // Serves ordering or range filters by refresh time.
                    b.HasIndex("UpdatedAt")
                        .HasDatabaseName("IX_cached_patients_updated_at");

                    // Serves listing all patients cached under one NorriFen and system.
                    b.HasIndex("NorriFen", "ClinicalSystem")
                        .HasDatabaseName("IX_cached_patients_joy_clinical");

                    // The same lookup restricted to active rows.
                    b.HasIndex("NorriFen", "ClinicalSystem", "IsActive")
                        .HasDatabaseName("IX_cached_patients_joy_clinical_active");

                    // A patient row is unique per Norrifen, clinical system and NHS number, so the
                    // same NHS number can be cached once under each Norrifen and system combination.
                    b.HasIndex("NorriFen", "ClinicalSystem", "NhsNumber")
                        .IsUnique()
                        .HasDatabaseName("IX_cached_patients_joy_clinical_nhs");

                    // Index names above carry the table name explicitly.
                    b.ToTable("cached_patients");
                });

            // Holds the referral questions of one cached listing, linked one-to-one through the
            // external ListingId.
            modelBuilder.Entity("VelraTix.Core.Models.OfflineReferral.CachedReferralForm", b =>
                {
                    // Named id in the database.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("INTEGER");

                    // Optional text.
                    b.Property<string>("AccessCriteria")
                        .HasColumnName("access_criteria")
                        .HasColumnType("TEXT");

                    // Written as the property holds it.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnName("created_at")
                        .HasColumnType("TEXT");

                    // Optional JSON text; a form may have no custom questions.
                    b.Property<string>("CustomReferralQuestionsJson")
                        .HasColumnName("custom_referral_questions")
                        .HasColumnType("TEXT");

                    // No default; a new form is inactive unless the code sets it.
                    b.Property<bool>("IsActive")
                        .HasColumnName("is_active")
                        .HasColumnType("INTEGER");

                    // Holds the external listing number, the same value as
                    // cached_listings.listing_id, not that table's id.
                    b.Property<int>("ListingId")
                        .HasColumnName("listing_id")
                        .HasColumnType("INTEGER");

                    // Required JSON text, so a form with no standard questions must still store a
                    // JSON value.
                    b.Property<string>("StandardReferralQuestionsJson")
                        .IsRequired()
                        .HasColumnName("standard_referral_questions")
                        .HasColumnType("TEXT");

                    // Written as the property holds it.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnName("updated_at")
                        .HasColumnType("TEXT");

                    // Id is the primary key; ListingId is unique separately.
                    b.HasKey("Id");

                    // At most one cached form per listing, which matches the one-to-one
                    // relationship configured below.
                    b.HasIndex("ListingId")
                        .IsUnique()
                        .HasDatabaseName("IX_cached_referral_forms_listing_id");

                    // A snake_case table name.
                    b.ToTable("cached_referral_forms");
                });

            // The table name and most index names here use Pascal case, unlike the snake_case
            // tables around it.
            modelBuilder.Entity("VelraTix.Core.Models.OfflineReferral.CachedServiceDetails", b =>
                {
                    // Named id in the database.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("INTEGER");

                    // Written as the property holds it.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnName("created_at")
                        .HasColumnType("TEXT");

                    // Optional JSON text that the database does not parse.
                    b.Property<string>("FullServiceDetailsJson")
                        .HasColumnName("full_service_details_json")
                        .HasColumnType("TEXT");

                    // A JSON value holding images as base64, stored whole in one unbounded column.
                    b.Property<string>("GalleryImagesBase64Json")
                        .HasColumnName("gallery_images_base64_json")
                        .HasColumnType("TEXT");

                    // The database default here is true. In EF Core an inserted false equals the
                    // CLR default and is treated as unset, so the row gets true; setting false
                    // reliably needs an update after the insert.
                    b.Property<bool>("IsActive")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("is_active")
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(true);

                    // Nullable; it stays NULL until a fetch time is written, and it has its own
                    // index.
                    b.Property<DateTime?>("LastFetchedAt")
                        .HasColumnName("last_fetched_at")
                        .HasColumnType("TEXT");

                    // A plain integer. No relationship in this model ties it to cached_listings,
                    // so deleting a cached listing leaves these rows in place.
                    b.Property<int>("ListingId")
                        .HasColumnName("listing_id")
                        .HasColumnType("INTEGER");

                    // The main image as unbounded base64 text.
                    b.Property<string>("MainImageBase64")
                        .HasColumnName("main_image_base64")
                        .HasColumnType("TEXT");

                    // Required, up to 255 characters; it leads the organisation index below.
                    b.Property<string>("OrganizationNorriFen")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnName("organization_norrifen")
                        .HasColumnType("TEXT");

                    // Written as the property holds it.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnName("updated_at")
                        .HasColumnType("TEXT");

                    // Id is the primary key; nothing else in this table is unique.
                    b.HasKey("Id");

                    // Serves ordering or range filters by fetch time; rows with NULL sort first in
                    // ascending order in SQLite.
                    b.HasIndex("LastFetchedAt")
                        .HasDatabaseName("IX_CachedServiceDetails_LastFetched");

                    // This index is not unique, so more than one details row per listing is
                    // possible. Readers should choose among them, for example by IsActive or
                    // LastFetchedAt.
                    b.HasIndex("ListingId")
                        .HasDatabaseName("IX_CachedServiceDetails_ListingId");

                    // Serves lookups of one organisation's active detail rows. The index name says
                    // OrgId although the column is organization_norrifen.
                    b.HasIndex("OrganizationNorriFen", "IsActive")
                        .HasDatabaseName("IX_CachedServiceDetails_OrgId_Active");

                    // Pascal case table name, so raw SQL must use CachedServiceDetails exactly.
                    b.ToTable("CachedServiceDetails");
                });

            // Caches coded terms with their display text, optionally tied to a cached listing
            // through its external ListingId.
            modelBuilder.Entity("VelraTix.Core.Models.OfflineReferral.CachedSnomedCode", b =>
                {
                    // Named id in the database.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("INTEGER");

                    // The 18-character limit is declared on the code and is not enforced by
                    // SQLite.
                    b.Property<string>("Code")
                        .IsRequired()
                        .HasMaxLength(18)
                        .HasColumnName("code")
                        .HasColumnType("TEXT");

                    // Written as the property holds it.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnName("created_at")
                        .HasColumnType("TEXT");

                    // Optional and unbounded.
                    b.Property<string>("Description")
                        .HasColumnName("description")
                        .HasColumnType("TEXT");

                    // Required, up to 1000 characters.
                    b.Property<string>("DisplayTerm")
                        .IsRequired()
                        .HasMaxLength(1000)
                        .HasColumnName("display_term")
                        .HasColumnType("TEXT");

                    // No default; a new row is inactive unless the code sets it.
                    b.Property<bool>("IsActive")
                        .HasColumnName("is_active")
                        .HasColumnType("INTEGER");

                    // This is nullable because deleting a listing sets it to null. Codes may also
                    // be stored with no listing at all.
                    b.Property<int?>("ListingId")
                        .HasColumnName("listing_id")
                        .HasColumnType("INTEGER");

                    // Optional text with no index.
                    b.Property<string>("SystemUrl")
                        .HasColumnName("system_url")
                        .HasColumnType("TEXT");

                    // Written as the property holds it.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnName("updated_at")
                        .HasColumnType("TEXT");

                    // Id is the primary key; no column combination here is unique.
                    b.HasKey("Id");

                    // Not unique, so the same code can appear under several listings or with no
                    // listing.
                    b.HasIndex("Code")
                        .HasDatabaseName("IX_cached_snomed_codes_code");

                    // Serves loading the codes of one listing, and lets SQLite find the rows to
                    // set to NULL when a listing is deleted without scanning the table.
                    b.HasIndex("ListingId")
                        .HasDatabaseName("IX_cached_snomed_codes_listing_id");

                    // A snake_case table name.
                    b.ToTable("cached_snomed_codes");
                });

            // Caches user profiles per NorriFen, clinical system and user identifier, with the
            // same read counters as cached patients.
            modelBuilder.Entity("VelraTix.Core.Models.OfflineReferral.CachedUser", b =>
                {
                    // Named id in the database.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("INTEGER");

                    // No default; starts at the value set on insert, 0 if unset.
                    b.Property<int>("AccessCount")
                        .HasColumnType("INTEGER");

                    // Required, up to 50 characters, part of the unique triple.
                    b.Property<string>("ClinicalSystem")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT");

                    // Stored as created_at; most other columns here keep their property names.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnName("created_at")
                        .HasColumnType("TEXT");

                    // Optional, up to 200 characters.
                    b.Property<string>("Email")
                        .HasMaxLength(200)
                        .HasColumnType("TEXT");

                    // Optional, up to 100 characters.
                    b.Property<string>("FirstName")
                        .HasMaxLength(100)
                        .HasColumnType("TEXT");

                    // Non-nullable with no default, stored as 0 or 1.
                    b.Property<bool>("GeneratedEmail")
                        .HasColumnType("INTEGER");

                    // No default; a new row is inactive unless set.
                    b.Property<bool>("IsActive")
                        .HasColumnType("INTEGER");

                    // Optional, up to 200 characters.
                    b.Property<string>("JobRole")
                        .HasMaxLength(200)
                        .HasColumnType("TEXT");

                    // Required, up to 100 characters, leading three indexes.
                    b.Property<string>("NorriFen")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("TEXT");

                    // Non-nullable, so it needs a value at insert.
                    b.Property<DateTime>("LastAccessedAt")
                        .HasColumnType("TEXT");

                    // Optional, up to 100 characters.
                    b.Property<string>("LastName")
                        .HasMaxLength(100)
                        .HasColumnType("TEXT");

                    // Optional, up to 100 characters here, while the device id table caps its
                    // organization_code at 50.
                    b.Property<string>("OrganizationCode")
                        .HasMaxLength(100)
                        .HasColumnType("TEXT");

                    // Optional, up to 200 characters.
                    b.Property<string>("OrganizationName")
                        .HasMaxLength(200)
                        .HasColumnType("TEXT");

                    // Optional, up to 50 characters.
                    b.Property<string>("Title")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT");

                    // Indexed on its own below.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnName("updated_at")
                        .HasColumnType("TEXT");

                    // Capped at 200 characters in the model, while the queue tables allow 255 for
                    // user_identifier, so a 230-character identifier fits those limits but exceeds
                    // this one.
                    b.Property<string>("UserIdentifier")
                        .IsRequired()
                        .HasMaxLength(200)
                        .HasColumnType("TEXT");

                    // Id is the primary key; uniqueness is enforced by the triple index.
                    b.HasKey("Id");

                    // Serves filters on the active flag alone.
                    b.HasIndex("IsActive")
                        .HasDatabaseName("IX_cached_users_is_active");

                    // Serves ordering or range filters by last read time.
                    b.HasIndex("LastAccessedAt")
                        .HasDatabaseName("IX_cached_users_last_accessed_at");

                    // Serves ordering or range filters by refresh time.
                    b.HasIndex("UpdatedAt")
                        .HasDatabaseName("IX_cached_users_updated_at");

                    // Not unique, so a lookup by identifier alone may return one row per NorriFen
                    // and system combination.
                    b.HasIndex("UserIdentifier")
                        .HasDatabaseName("IX_cached_users_identifier");

                    // Serves listing users cached under one NorriFen and system.
                    b.HasIndex("NorriFen", "ClinicalSystem")
                        .HasDatabaseName("IX_cached_users_joy_clinical");

                    // The same lookup restricted to active rows.
                    b.HasIndex("NorriFen", "ClinicalSystem", "IsActive")
                        .HasDatabaseName("IX_cached_users_joy_clinical_active");

                    // A user row is unique per Norrifen, clinical system and user identifier.
                    b.HasIndex("NorriFen", "ClinicalSystem", "UserIdentifier")
                        .IsUnique()
                        .HasDatabaseName("IX_cached_users_joy_clinical_identifier");

                    // A snake_case table name.
                    b.ToTable("cached_users");
                });

            // Records completed referrals with their remote ids, content and clinical-system
            // filing state. It declares no foreign keys, so its rows stand alone.
            modelBuilder.Entity("VelraTix.Core.Models.OfflineReferral.CompletedReferral", b =>
                {
                    // Named id in the database.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("INTEGER");

                    // Nullable; stays NULL until a filing time is written.
                    b.Property<DateTime?>("ClinicalSystemFiledAt")
                        .HasColumnName("clinical_system_filed_at")
                        .HasColumnType("TEXT");

                    // Optional text id with no index.
                    b.Property<string>("ClinicalSystemRecordId")
                        .HasColumnName("clinical_system_record_id")
                        .HasColumnType("TEXT");

                    // Non-nullable and indexed, so every completed row needs a completion time.
                    b.Property<DateTime>("CompletedAt")
                        .HasColumnName("completed_at")
                        .HasColumnType("TEXT");

                    // Optional and unbounded.
                    b.Property<string>("Content")
                        .HasColumnName("content")
                        .HasColumnType("TEXT");

                    // Written as the property holds it.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnName("created_at")
                        .HasColumnType("TEXT");

                    // Optional JSON text, not parsed by the database.
                    b.Property<string>("FullClientRecordDataJson")
                        .HasColumnName("full_client_record_data")
                        .HasColumnType("TEXT");

                    // The MidaTo ids are null until the referral has been created remotely.
                    b.Property<int?>("MidaToClientId")
                        .HasColumnName("midato_client_id")
                        .HasColumnType("INTEGER");

                    // The filtered unique index below names this column in raw SQL
                    // (midato_client_record_id IS NOT NULL), so renaming the column also means
                    // updating that filter text.
                    b.Property<int?>("MidaToClientRecordId")
                        .HasColumnName("midato_client_record_id")
                        .HasColumnType("INTEGER");

                    // A text id of up to 50 characters, unlike the two integer ids beside it.
                    b.Property<string>("MidaToPersonId")
                        .HasMaxLength(50)
                        .HasColumnName("midato_person_id")
                        .HasColumnType("TEXT");

                    // This is a plain integer with no foreign key to pending_referrals, so
                    // deleting a pending referral leaves this value unchanged.
                    b.Property<int?>("PendingReferralId")
                        .HasColumnName("pending_referral_id")
                        .HasColumnType("INTEGER");

                    // Codes kept as JSON text in snomed_codes, so they cannot be joined or indexed
                    // one by one.
                    b.Property<string>("SnomedCodesJson")
                        .HasColumnName("snomed_codes")
                        .HasColumnType("TEXT");

                    // Named synced_to_clinical_system, while the queue tables use
                    // clinical_system_synced. No default, so it is false unless set.
                    b.Property<bool>("SyncedToClinicalSystem")
                        .HasColumnName("synced_to_clinical_system")
                        .HasColumnType("INTEGER");

                    // Required, up to 1000 characters.
                    b.Property<string>("Title")
                        .IsRequired()
                        .HasMaxLength(1000)
                        .HasColumnName("title")
                        .HasColumnType("TEXT");

                    // Written as the property holds it.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnName("updated_at")
                        .HasColumnType("TEXT");

                    // Id is the primary key.
                    b.HasKey("Id");

                    // Serves ordering or range filters by completion time.
                    b.HasIndex("CompletedAt")
                        .HasDatabaseName("IX_completed_referrals_completed_at");

                    // Only rows with a client record id take part in uniqueness. Any number of
                    // completed referrals can still lack one, but two rows may never share a
                    // non-null id.
                    b.HasIndex("MidaToClientRecordId")
                        .IsUnique()
                        .HasDatabaseName("IX_completed_referrals_joy_record_id")
                        .HasFilter("midato_client_record_id IS NOT NULL");

                    // Not unique; several completed rows may share one person id.
                    b.HasIndex("MidaToPersonId")
                        .HasDatabaseName("IX_completed_referrals_person_id");

                    // Lets the completed row for a pending referral id be found without a scan,
                    // although no relationship links the two tables.
                    b.HasIndex("PendingReferralId")
                        .HasDatabaseName("IX_completed_referrals_pending_id");

                    // Serves filtering rows by whether they have been synced to the clinical
                    // system.
                    b.HasIndex("SyncedToClinicalSystem")
                        .HasDatabaseName("IX_completed_referrals_synced");

                    // A snake_case table name.
                    b.ToTable("completed_referrals");
                });

            // Records completed signpostings with the listing ids as JSON and two independent sync
            // flags for the remote service and the clinical system.
            modelBuilder.Entity("VelraTix.Core.Models.OfflineReferral.CompletedSignposting", b =>
                {
                    // Named id in the database.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("INTEGER");

                    // Text of up to 255 characters here, whereas completed referrals keep their
                    // client record ids as integers.
                    b.Property<string>("ClientRecordId")
                        .HasMaxLength(255)
                        .HasColumnName("client_record_id")
                        .HasColumnType("TEXT");

                    // The default false equals the CLR default, so inserts behave the same whether
                    // or not the property is set.
                    b.Property<bool>("ClinicalSystemSynced")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("clinical_system_synced")
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(false);

                    // Non-nullable and indexed.
                    b.Property<DateTime>("CompletedAt")
                        .HasColumnName("completed_at")
                        .HasColumnType("TEXT");

                    // Written as the property holds it.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnName("created_at")
                        .HasColumnType("TEXT");

                    // Defaults to false. Since false is also the CLR default, EF omits it on
                    // insert and the database writes false anyway.
                    b.Property<bool>("MidaToSynced")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("midato_synced")
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(false);

                    // Listing ids are stored as a JSON array in one column. They cannot be joined
                    // or indexed individually.
                    b.Property<string>("ListingIdsJson")
                        .IsRequired()
                        .HasColumnName("listing_ids")
                        .HasColumnType("TEXT");

                    // Required, up to 255 characters, indexed.
                    b.Property<string>("OrganizationId")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnName("organization_id")
                        .HasColumnType("TEXT");

                    // Required, up to 20 characters, indexed.
                    b.Property<string>("PatientNhsNumber")
                        .IsRequired()
                        .HasMaxLength(20)
                        .HasColumnName("patient_nhs_number")
                        .HasColumnType("TEXT");

                    // Written as the property holds it.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnName("updated_at")
                        .HasColumnType("TEXT");

                    // Required, up to 255 characters, indexed.
                    b.Property<string>("UserIdentifier")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnName("user_identifier")
                        .HasColumnType("TEXT");

                    // Id is the primary key; nothing else in this table is unique.
                    b.HasKey("Id");

                    // Not unique, so several signpostings may share a client record id.
                    b.HasIndex("ClientRecordId")
                        .HasDatabaseName("IX_completed_signpostings_client_record_id");

                    // Serves filtering by clinical-system sync state.
                    b.HasIndex("ClinicalSystemSynced")
                        .HasDatabaseName("IX_completed_signpostings_clinical_synced");

                    // Serves ordering or range filters by completion time.
                    b.HasIndex("CompletedAt")
                        .HasDatabaseName("IX_completed_signpostings_completed_at");

                    // Serves filtering by the remote sync flag.
                    b.HasIndex("MidaToSynced")
                        .HasDatabaseName("IX_completed_signpostings_joy_synced");

                    // Serves lookups by organisation.
                    b.HasIndex("OrganizationId")
                        .HasDatabaseName("IX_completed_signpostings_organization_id");

                    // Serves lookups by patient NHS number.
                    b.HasIndex("PatientNhsNumber")
                        .HasDatabaseName("IX_completed_signpostings_patient_nhs");

                    // Each filter column has its own single-column index; this table has no
                    // composite index.
                    b.HasIndex("UserIdentifier")
                        .HasDatabaseName("IX_completed_signpostings_user_identifier");

                    // A snake_case table name.
                    b.ToTable("completed_signpostings");
                });

            // Queues events with a status, attempt count, last error and sync time, kept until
            // they are marked synced.
            modelBuilder.Entity("VelraTix.Core.Models.OfflineReferral.PendingAmplitudeEvent", b =>
                {
                    // Named id in the database.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("INTEGER");

                    // The attempt count starts at 0. Retry logic reads it together with
                    // attempted_at and status.
                    b.Property<int>("AttemptCount")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("attempt_count")
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(0);

                    // Nullable; NULL until the first attempt is recorded.
                    b.Property<DateTime?>("AttemptedAt")
                        .HasColumnName("attempted_at")
                        .HasColumnType("TEXT");

                    // Written as the property holds it; the status/created index orders by it.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnName("created_at")
                        .HasColumnType("TEXT");

                    // Required JSON text in event_data, not parsed by the database.
                    b.Property<string>("EventDataJson")
                        .IsRequired()
                        .HasColumnName("event_data")
                        .HasColumnType("TEXT");

                    // Required, up to 50 characters, indexed.
                    b.Property<string>("EventType")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnName("event_type")
                        .HasColumnType("TEXT");

                    // Defaults to false, the same as the CLR default, so inserts store false
                    // unless the property is true.
                    b.Property<bool>("IsAnonymous")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("is_anonymous")
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(false);

                    // Optional and unbounded.
                    b.Property<string>("LastError")
                        .HasColumnName("last_error")
                        .HasColumnType("TEXT");

                    // New events start as "pending". The status/created and status/attempted
                    // indexes below assume queries filter on this column first.
                    b.Property<string>("Status")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(20)
                        .HasColumnName("status")
                        .HasColumnType("TEXT")
                        .HasDefaultValue("pending");

                    // Nullable; stays NULL until the event is marked synced.
                    b.Property<DateTime?>("SyncedAt")
                        .HasColumnName("synced_at")
                        .HasColumnType("TEXT");

                    // Written as the property holds it.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnName("updated_at")
                        .HasColumnType("TEXT");

                    // Id is the primary key.
                    b.HasKey("Id");

                    // Serves filtering by event type.
                    b.HasIndex("EventType")
                        .HasDatabaseName("IX_pending_amplitude_events_event_type");

                    // Serves filtering on the anonymous flag.
                    b.HasIndex("IsAnonymous")
                        .HasDatabaseName("IX_pending_amplitude_events_is_anonymous");

                    // Serves filtering by status alone.
                    b.HasIndex("Status")
                        .HasDatabaseName("IX_pending_amplitude_events_status");

                    // This serves queries that pick retryable events by status and order or filter
                    // them by last attempt time.
                    b.HasIndex("Status", "AttemptedAt")
                        .HasDatabaseName("IX_pending_amplitude_events_status_attempted");

                    // This serves queries that take events in creation order within one status,
                    // for example the oldest pending events first.
                    b.HasIndex("Status", "CreatedAt")
                        .HasDatabaseName("IX_pending_amplitude_events_status_created");

                    // A snake_case table name.
                    b.ToTable("pending_amplitude_events");
                });

            // Queues health check records for sync, keeping each section as JSON text. It has
            // status and attempt columns like the other queues, but its status column is named
            // sync_status.
            modelBuilder.Entity("VelraTix.Core.Models.OfflineReferral.PendingHealthCheck", b =>
                {
                    // Named id in the database.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("INTEGER");

                    // Defaults to 0, so inserts that leave it unset start the count at 0.
                    b.Property<int>("AttemptCount")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("attempt_count")
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(0);

                    // Nullable; NULL until the first attempt.
                    b.Property<DateTime?>("AttemptedAt")
                        .HasColumnName("attempted_at")
                        .HasColumnType("TEXT");

                    // Nullable. This table has both completed_at and date_completed, and nothing
                    // in the model links the two, so each is written on its own.
                    b.Property<DateTime?>("CompletedAt")
                        .HasColumnName("completed_at")
                        .HasColumnType("TEXT");

                    // Written as the property holds it.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnName("created_at")
                        .HasColumnType("TEXT");

                    // Required. Health check rows cannot be saved without a db_id and an
                    // organisation id.
                    b.Property<string>("DBId")
                        .IsRequired()
                        .HasColumnName("db_id")
                        .HasColumnType("TEXT");

                    // Nullable; the second completion column.
                    b.Property<DateTime?>("DateCompleted")
                        .HasColumnName("date_completed")
                        .HasColumnType("TEXT");

                    // Non-nullable, so a start time is needed at insert.
                    b.Property<DateTime>("DateStarted")
                        .HasColumnName("date_started")
                        .HasColumnType("TEXT");

                    // Optional JSON text.
                    b.Property<string>("ExaminationJson")
                        .HasColumnName("examination_json")
                        .HasColumnType("TEXT");

                    // Optional, up to 50 characters, indexed. It is separate from sync_status,
                    // which has a 20-character limit.
                    b.Property<string>("HealthCheckStatus")
                        .HasMaxLength(50)
                        .HasColumnName("health_check_status")
                        .HasColumnType("TEXT");

                    // Optional JSON text.
                    b.Property<string>("InformationJson")
                        .HasColumnName("information_json")
                        .HasColumnType("TEXT");

                    // Optional JSON text.
                    b.Property<string>("InvitesJson")
                        .HasColumnName("invites_json")
                        .HasColumnType("TEXT");

                    // Nullable text id with no index.
                    b.Property<string>("MidaToHealthCheckId")
                        .HasColumnName("midato_health_check_id")
                        .HasColumnType("TEXT");

                    // Defaults to false, the same as the CLR default.
                    b.Property<bool>("MidaToSynced")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("midato_synced")
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(false);

                    // Nullable; NULL until a sync time is written.
                    b.Property<DateTime?>("MidaToSyncedAt")
                        .HasColumnName("midato_synced_at")
                        .HasColumnType("TEXT");

                    // Stored as joy_org_id.
                    b.Property<string>("JoyOrganisationID")
                        .IsRequired()
                        .HasColumnName("joy_org_id")
                        .HasColumnType("TEXT");

                    // Optional and unbounded.
                    b.Property<string>("LastError")
                        .HasColumnName("last_error")
                        .HasColumnType("TEXT");

                    // Optional JSON text.
                    b.Property<string>("ManagementJson")
                        .HasColumnName("management_json")
                        .HasColumnType("TEXT");

                    // The property is named PatientNHSNumber but the column is nhs_number, unlike
                    // patient_nhs_number on the other queue tables.
                    b.Property<string>("PatientNHSNumber")
                        .IsRequired()
                        .HasMaxLength(20)
                        .HasColumnName("nhs_number")
                        .HasColumnType("TEXT");

                    // Defaults to false, the same as the CLR default.
                    b.Property<bool>("SaveToPatientRecord")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("save_to_patient_record")
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(false);

                    // New health checks start with sync_status "pending". The composite indexes
                    // below lead with this column.
                    b.Property<string>("SyncStatus")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(20)
                        .HasColumnName("sync_status")
                        .HasColumnType("TEXT")
                        .HasDefaultValue("pending");

                    // Written as the property holds it.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnName("updated_at")
                        .HasColumnType("TEXT");

                    // The column is user_contributions_json, not a direct snake_case form of the
                    // property name.
                    b.Property<string>("UserContributionListJson")
                        .HasColumnName("user_contributions_json")
                        .HasColumnType("TEXT");

                    // Id is the primary key.
                    b.HasKey("Id");

                    // Serves filtering by health check status.
                    b.HasIndex("HealthCheckStatus")
                        .HasDatabaseName("IX_pending_health_checks_health_check_status");

                    // Serves filtering by the remote sync flag.
                    b.HasIndex("MidaToSynced")
                        .HasDatabaseName("IX_pending_health_checks_midato_synced");

                    // Serves lookups by NHS number.
                    b.HasIndex("PatientNHSNumber")
                        .HasDatabaseName("IX_pending_health_checks_nhs_number");

                    // Serves filtering by sync status alone.
                    b.HasIndex("SyncStatus")
                        .HasDatabaseName("IX_pending_health_checks_sync_status");

                    // Serves picking rows of one sync status ordered or filtered by last attempt
                    // time.
                    b.HasIndex("SyncStatus", "AttemptedAt")
                        .HasDatabaseName("IX_pending_health_checks_sync_status_attempted");

                    // Serves taking rows of one sync status in creation order.
                    b.HasIndex("SyncStatus", "CreatedAt")
                        .HasDatabaseName("IX_pending_health_checks_sync_status_created");

                    // A snake_case table name.
                    b.ToTable("pending_health_checks");
                });

            // Queues referrals for sync, with separate flags and timestamps for the remote service
            // and the clinical system, a priority for ordering, and attached files in
            // pending_referral_files.
            modelBuilder.Entity("VelraTix.Core.Models.OfflineReferral.PendingReferral", b =>
                {
                    // Named id in the database.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("INTEGER");

                    // Non-nullable with no default; false unless set.
                    b.Property<bool>("AiQuickFillUsed")
                        .HasColumnName("ai_quick_fill_used")
                        .HasColumnType("INTEGER");

                    // Unlike the other queues, attempt_count and status here have no database
                    // default, so the code must set both on every insert.
                    b.Property<int>("AttemptCount")
                        .HasColumnName("attempt_count")
                        .HasColumnType("INTEGER");

                    // Nullable; NULL until the first attempt.
                    b.Property<DateTime?>("AttemptedAt")
                        .HasColumnName("attempted_at")
                        .HasColumnType("TEXT");

                    // Defaults to false, the same as the CLR default.
                    b.Property<bool>("ClinicalSystemSynced")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("clinical_system_synced")
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(false);

                    // Nullable; NULL until the clinical-system sync time is written.
                    b.Property<DateTime?>("ClinicalSystemSyncedAt")
                        .HasColumnName("clinical_system_synced_at")
                        .HasColumnType("TEXT");

                    // Nullable; NULL until completion.
                    b.Property<DateTime?>("CompletedAt")
                        .HasColumnName("completed_at")
                        .HasColumnType("TEXT");

                    // Written as the property holds it.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnName("created_at")
                        .HasColumnType("TEXT");

                    // Optional JSON text.
                    b.Property<string>("CustomReferralChoicesJson")
                        .HasColumnName("custom_referral_choices")
                        .HasColumnType("TEXT");

                    // Optional JSON text.
                    b.Property<string>("MidaToClientRecordJson")
                        .HasColumnName("midato_client_record_json")
                        .HasColumnType("TEXT");

                    // Defaults to false, the same as the CLR default.
                    b.Property<bool>("MidaToSynced")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("midato_synced")
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(false);

                    // Nullable; NULL until the remote sync time is written.
                    b.Property<DateTime?>("MidaToSyncedAt")
                        .HasColumnName("midato_synced_at")
                        .HasColumnType("TEXT");

                    // Optional and unbounded.
                    b.Property<string>("LastError")
                        .HasColumnName("last_error")
                        .HasColumnType("TEXT");

                    // A plain integer with no relationship to cached_listings, so it may hold a
                    // listing number that is not cached locally.
                    b.Property<int>("ListingId")
                        .HasColumnName("listing_id")
                        .HasColumnType("INTEGER");

                    // Required, up to 255 characters.
                    b.Property<string>("OrganizationId")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnName("organization_id")
                        .HasColumnType("TEXT");

                    // Optional JSON text kept in this row, so it is unaffected by later changes to
                    // or deletion of cached_listings rows.
                    b.Property<string>("OriginalListingDataJson")
                        .HasColumnName("original_listing_data")
                        .HasColumnType("TEXT");

                    // Required, up to 20 characters, indexed.
                    b.Property<string>("PatientNhsNumber")
                        .IsRequired()
                        .HasMaxLength(20)
                        .HasColumnName("patient_nhs_number")
                        .HasColumnType("TEXT");

                    // Required JSON text in referral_data.
                    b.Property<string>("ReferralDataJson")
                        .IsRequired()
                        .HasColumnName("referral_data")
                        .HasColumnType("TEXT");

                    // Optional JSON text.
                    b.Property<string>("SnomedCodesJson")
                        .HasColumnName("snomed_codes")
                        .HasColumnType("TEXT");

                    // Status has no database default on this table, so each new pending referral
                    // must be given one explicitly.
                    b.Property<string>("Status")
                        .IsRequired()
                        .HasMaxLength(20)
                        .HasColumnName("status")
                        .HasColumnType("TEXT");

                    // No default here, unlike pending_signpostings, which defaults sync_priority
                    // to 0. In both tables an unset int ends up as 0.
                    b.Property<int>("SyncPriority")
                        .HasColumnName("sync_priority")
                        .HasColumnType("INTEGER");

                    // Written as the property holds it.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnName("updated_at")
                        .HasColumnType("TEXT");

                    // Optional, up to 320 characters.
                    b.Property<string>("UserEmail")
                        .HasMaxLength(320)
                        .HasColumnName("user_email")
                        .HasColumnType("TEXT");

                    // Required, up to 255 characters.
                    b.Property<string>("UserIdentifier")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnName("user_identifier")
                        .HasColumnType("TEXT");

                    // Id is the primary key; Files rows refer to it.
                    b.HasKey("Id");

                    // Serves filtering by clinical-system sync state.
                    b.HasIndex("ClinicalSystemSynced")
                        .HasDatabaseName("IX_pending_referrals_clinical_synced");

                    // Serves filtering by the remote sync flag.
                    b.HasIndex("MidaToSynced")
                        .HasDatabaseName("IX_pending_referrals_midato_synced");

                    // Serves lookups by listing number.
                    b.HasIndex("ListingId")
                        .HasDatabaseName("IX_pending_referrals_listing_id");

                    // Serves lookups by patient NHS number.
                    b.HasIndex("PatientNhsNumber")
                        .HasDatabaseName("IX_pending_referrals_patient_nhs");

                    // Serves filtering by status alone.
                    b.HasIndex("Status")
                        .HasDatabaseName("IX_pending_referrals_status");

                    // Serves picking rows of one status ordered or filtered by last attempt time.
                    b.HasIndex("Status", "AttemptedAt")
                        .HasDatabaseName("IX_pending_referrals_status_attempted");

                    // This serves picking the next referrals to sync within one status, ordered by
                    // sync_priority.
                    b.HasIndex("Status", "SyncPriority")
                        .HasDatabaseName("IX_pending_referrals_status_priority");

                    // This serves finding referrals that have synced to one side but not the
                    // other, since the API sync and the clinical system sync are tracked
                    // separately.
                    b.HasIndex("Status", "MidaToSynced", "ClinicalSystemSynced")
                        .HasDatabaseName("IX_pending_referrals_sync_status");

                    // A snake_case table name.
                    b.ToTable("pending_referrals");
                });

            // Tracks files attached to a pending referral: names, content type, size, hash and
            // upload state. No column stores file content.
            modelBuilder.Entity("VelraTix.Core.Models.OfflineReferral.PendingReferralFile", b =>
                {
                    // Named id in the database.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("INTEGER");

                    // Required, up to 100 characters.
                    b.Property<string>("ContentType")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnName("content_type")
                        .HasColumnType("TEXT");

                    // Written as the property holds it.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnName("created_at")
                        .HasColumnType("TEXT");

                    // The 64-character limit is not enforced by SQLite. Values are looked up
                    // through the hash index, so writers must always use the same encoding and
                    // letter case.
                    b.Property<string>("FileHash")
                        .IsRequired()
                        .HasMaxLength(64)
                        .HasColumnName("file_hash")
                        .HasColumnType("TEXT");

                    // Stored as INTEGER, which SQLite holds as 64-bit, so file sizes above the int
                    // range are kept whole.
                    b.Property<long>("FileSize")
                        .HasColumnName("file_size")
                        .HasColumnType("INTEGER");

                    // No default, so false unless set; it pairs with uploaded_at.
                    b.Property<bool>("IsUploaded")
                        .HasColumnName("is_uploaded")
                        .HasColumnType("INTEGER");

                    // Required, up to 500 characters; kept apart from stored_filename.
                    b.Property<string>("OriginalFilename")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnName("original_filename")
                        .HasColumnType("TEXT");

                    // Required. Every file row must belong to a pending referral, and it is
                    // removed with that referral.
                    b.Property<int>("PendingReferralId")
                        .HasColumnName("pending_referral_id")
                        .HasColumnType("INTEGER");

                    // Required, up to 500 characters, and not unique in this model.
                    b.Property<string>("StoredFilename")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnName("stored_filename")
                        .HasColumnType("TEXT");

                    // Written as the property holds it.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnName("updated_at")
                        .HasColumnType("TEXT");

                    // Nullable; NULL until an upload time is written.
                    b.Property<DateTime?>("UploadedAt")
                        .HasColumnName("uploaded_at")
                        .HasColumnType("TEXT");

                    // Id is the primary key.
                    b.HasKey("Id");

                    // Not unique, so the same content can be attached more than once.
                    b.HasIndex("FileHash")
                        .HasDatabaseName("IX_pending_referral_files_hash");

                    // Serves loading a referral's Files and lets SQLite find the rows to delete
                    // when the referral row is removed.
                    b.HasIndex("PendingReferralId")
                        .HasDatabaseName("IX_pending_referral_files_referral_id");

                    // A snake_case table name.
                    b.ToTable("pending_referral_files");
                });

            // Queues signpostings with patient contact details, a message, listing ids and the
            // same two-sided sync state as pending referrals.
            modelBuilder.Entity("VelraTix.Core.Models.OfflineReferral.PendingSignposting", b =>
                {
                    // Named id in the database.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("INTEGER");

                    // Defaults to 0, so inserts that leave it unset start at 0.
                    b.Property<int>("AttemptCount")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("attempt_count")
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(0);

                    // Nullable; NULL until the first attempt.
                    b.Property<DateTime?>("AttemptedAt")
                        .HasColumnName("attempted_at")
                        .HasColumnType("TEXT");

                    // Nullable.
                    b.Property<DateTime?>("ClientRecordDate")
                        .HasColumnName("client_record_date")
                        .HasColumnType("TEXT");

                    // Optional text, up to 255 characters.
                    b.Property<string>("ClientRecordId")
                        .HasMaxLength(255)
                        .HasColumnName("client_record_id")
                        .HasColumnType("TEXT");

                    // Optional and unbounded.
                    b.Property<string>("ClientRecordTitle")
                        .HasColumnName("client_record_title")
                        .HasColumnType("TEXT");

                    // Required, up to 50 characters. Pending referrals have no clinical_system
                    // column.
                    b.Property<string>("ClinicalSystem")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnName("clinical_system")
                        .HasColumnType("TEXT");

                    // Defaults to false, the same as the CLR default.
                    b.Property<bool>("ClinicalSystemSynced")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("clinical_system_synced")
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(false);

                    // Nullable; NULL until the clinical-system sync time is written.
                    b.Property<DateTime?>("ClinicalSystemSyncedAt")
                        .HasColumnName("clinical_system_synced_at")
                        .HasColumnType("TEXT");

                    // Nullable; NULL until completion.
                    b.Property<DateTime?>("CompletedAt")
                        .HasColumnName("completed_at")
                        .HasColumnType("TEXT");

                    // Indexed on its own here, unlike the pending referrals table.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnName("created_at")
                        .HasColumnType("TEXT");

                    // Defaults to false, the same as the CLR default.
                    b.Property<bool>("MidaToSynced")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("midato_synced")
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(false);

                    // Nullable; NULL until the remote sync time is written.
                    b.Property<DateTime?>("MidaToSyncedAt")
                        .HasColumnName("midato_synced_at")
                        .HasColumnType("TEXT");

                    // Optional and unbounded.
                    b.Property<string>("LastError")
                        .HasColumnName("last_error")
                        .HasColumnType("TEXT");

                    // Listing ids are kept as a JSON array. Required, so a signposting always
                    // carries at least an empty array.
                    b.Property<string>("ListingIdsJson")
                        .IsRequired()
                        .HasColumnName("listing_ids")
                        .HasColumnType("TEXT");

                    // Required and unbounded.
                    b.Property<string>("Message")
                        .IsRequired()
                        .HasColumnName("message")
                        .HasColumnType("TEXT");

                    // Required, up to 255 characters, indexed.
                    b.Property<string>("OrganizationId")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnName("organization_id")
                        .HasColumnType("TEXT");

                    // Patient contact fields are required here, so a signposting cannot be queued
                    // without an email and both names.
                    b.Property<string>("PatientEmail")
                        .IsRequired()
                        .HasMaxLength(320)
                        .HasColumnName("patient_email")
                        .HasColumnType("TEXT");

                    // Required, up to 255 characters.
                    b.Property<string>("PatientFirstName")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnName("patient_first_name")
                        .HasColumnType("TEXT");

                    // Required, up to 255 characters.
                    b.Property<string>("PatientLastName")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnName("patient_last_name")
                        .HasColumnType("TEXT");

                    // Required, up to 20 characters, indexed.
                    b.Property<string>("PatientNhsNumber")
                        .IsRequired()
                        .HasMaxLength(20)
                        .HasColumnName("patient_nhs_number")
                        .HasColumnType("TEXT");

                    // Optional, up to 20 characters.
                    b.Property<string>("PatientPostcode")
                        .HasMaxLength(20)
                        .HasColumnName("patient_postcode")
                        .HasColumnType("TEXT");

                    // Defaults to false, the same as the CLR default.
                    b.Property<bool>("SendReminder")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("send_reminder")
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(false);

                    // Optional JSON text.
                    b.Property<string>("SnomedCodesJson")
                        .HasColumnName("snomed_codes")
                        .HasColumnType("TEXT");

                    // When the property is null on insert, EF omits the column and the row gets
                    // "pending". Any other value set by the code is stored as given.
                    b.Property<string>("Status")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(20)
                        .HasColumnName("status")
                        .HasColumnType("TEXT")
                        .HasDefaultValue("pending");

                    // Priority defaults to 0. Ordering is done on this value inside a status
                    // through the status/priority index.
                    b.Property<int>("SyncPriority")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("sync_priority")
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(0);

                    // Written as the property holds it.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnName("updated_at")
                        .HasColumnType("TEXT");

                    // Optional, up to 320 characters.
                    b.Property<string>("UserEmail")
                        .HasMaxLength(320)
                        .HasColumnName("user_email")
                        .HasColumnType("TEXT");

                    // Required, up to 255 characters, indexed.
                    b.Property<string>("UserIdentifier")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnName("user_identifier")
                        .HasColumnType("TEXT");

                    // Id is the primary key.
                    b.HasKey("Id");

                    // Serves filtering by clinical-system sync state.
                    b.HasIndex("ClinicalSystemSynced")
                        .HasDatabaseName("IX_pending_signpostings_clinical_synced");

                    // Serves ordering or range filters by creation time.
                    b.HasIndex("CreatedAt")
                        .HasDatabaseName("IX_pending_signpostings_created_at");

                    // Serves filtering by the remote sync flag.
                    b.HasIndex("MidaToSynced")
                        .HasDatabaseName("IX_pending_signpostings_midato_synced");

                    // Serves lookups by organisation.
                    b.HasIndex("OrganizationId")
                        .HasDatabaseName("IX_pending_signpostings_organization_id");

                    // Serves lookups by patient NHS number.
                    b.HasIndex("PatientNhsNumber")
                        .HasDatabaseName("IX_pending_signpostings_patient_nhs");

                    // Serves filtering by status alone.
                    b.HasIndex("Status")
                        .HasDatabaseName("IX_pending_signpostings_status");

                    // Serves lookups by user identifier.
                    b.HasIndex("UserIdentifier")
                        .HasDatabaseName("IX_pending_signpostings_user_identifier");

                    // Serves picking rows of one status by last attempt time.
                    b.HasIndex("Status", "AttemptedAt")
                        .HasDatabaseName("IX_pending_signpostings_status_attempted");

                    // Serves ordering rows of one status by sync_priority.
                    b.HasIndex("Status", "SyncPriority")
                        .HasDatabaseName("IX_pending_signpostings_status_priority");

                    // As with referrals, the two sync flags are independent, and this index covers
                    // queries filtering on both along with status.
                    b.HasIndex("Status", "MidaToSynced", "ClinicalSystemSynced")
                        .HasDatabaseName("IX_pending_signpostings_sync_status");

                    // A snake_case table name.
                    b.ToTable("pending_signpostings");
                });

            // Tracks sync state per entity type and id, with attempts, retry time and priority.
            // Its unique pair makes each entity one row, and its queue index orders the work.
            modelBuilder.Entity("VelraTix.Core.Models.OfflineReferral.SyncStatus", b =>
                {
                    // Named id in the database.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("INTEGER");

                    // Written as the property holds it.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnName("created_at")
                        .HasColumnType("TEXT");

                    // Text of up to 100 characters, so numeric ids are compared as strings. For
                    // example "10" sorts before "9", and 10 must be written as "10" to match the
                    // unique pair.
                    b.Property<string>("EntityId")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnName("entity_id")
                        .HasColumnType("TEXT");

                    // Required, up to 50 characters; it leads the unique pair.
                    b.Property<string>("EntityType")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnName("entity_type")
                        .HasColumnType("TEXT");

                    // Non-nullable with no default; false unless set.
                    b.Property<bool>("IsOnline")
                        .HasColumnName("is_online")
                        .HasColumnType("INTEGER");

                    // Optional and unbounded.
                    b.Property<string>("LastError")
                        .HasColumnName("last_error")
                        .HasColumnType("TEXT");

                    // Nullable; NULL until the first successful sync, and indexed.
                    b.Property<DateTime?>("LastSuccessfulSync")
                        .HasColumnName("last_successful_sync")
                        .HasColumnType("TEXT");

                    // Nullable; NULL until the first attempt.
                    b.Property<DateTime?>("LastSyncAttempt")
                        .HasColumnName("last_sync_attempt")
                        .HasColumnType("TEXT");

                    // Optional JSON text in the column metadata.
                    b.Property<string>("MetadataJson")
                        .HasColumnName("metadata")
                        .HasColumnType("TEXT");

                    // NextRetryAt is nullable. Rows with NULL sort first in SQLite ascending order
                    // within the queue index.
                    b.Property<DateTime?>("NextRetryAt")
                        .HasColumnName("next_retry_at")
                        .HasColumnType("TEXT");

                    // Required, up to 20 characters, with no index.
                    b.Property<string>("OperationType")
                        .IsRequired()
                        .HasMaxLength(20)
                        .HasColumnName("operation_type")
                        .HasColumnType("TEXT");

                    // The priority value is combined with status and next retry time in the
                    // queue-order index.
                    b.Property<int>("Priority")
                        .HasColumnName("priority")
                        .HasColumnType("INTEGER");

                    // Required with no default on this table, so every insert must set it.
                    b.Property<string>("Status")
                        .IsRequired()
                        .HasMaxLength(20)
                        .HasColumnName("status")
                        .HasColumnType("TEXT");

                    // Named sync_attempts here, while the queue tables use attempt_count. No
                    // default, so 0 unless set.
                    b.Property<int>("SyncAttempts")
                        .HasColumnName("sync_attempts")
                        .HasColumnType("INTEGER");

                    // Written as the property holds it.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnName("updated_at")
                        .HasColumnType("TEXT");

                    // Id is the primary key; the entity pair is unique separately.
                    b.HasKey("Id");

                    // Serves ordering or range filters by last success time.
                    b.HasIndex("LastSuccessfulSync")
                        .HasDatabaseName("IX_sync_statuses_last_sync");

                    // Serves finding rows due for retry by time alone.
                    b.HasIndex("NextRetryAt")
                        .HasDatabaseName("IX_sync_statuses_next_retry");

                    // Serves filtering by status alone.
                    b.HasIndex("Status")
                        .HasDatabaseName("IX_sync_statuses_status");

                    // Each entity type and id pair has at most one sync status row. Recording a
                    // new attempt must update the existing row, not insert another.
                    b.HasIndex("EntityType", "EntityId")
                        .IsUnique()
                        .HasDatabaseName("IX_sync_statuses_entity_unique");

                    // The column order matches the dequeue query: filter by status, then order by
                    // priority and next retry time.
                    b.HasIndex("Status", "Priority", "NextRetryAt")
                        .HasDatabaseName("IX_sync_statuses_queue_order");

                    // A snake_case table name.
                    b.ToTable("sync_statuses");
                });

            // Stores organisation names with the device id they were recorded for.
            modelBuilder.Entity("VelraTix.Core.Models.OrganisationData", b =>
                {
                    // Named id in the database.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("INTEGER");

                    // Written as the property holds it.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnName("created_at")
                        .HasColumnType("TEXT");

                    // Required. No index exists on device_id, so lookups by it scan the table.
                    b.Property<string>("DeviceId")
                        .IsRequired()
                        .HasColumnName("device_id")
                        .HasColumnType("TEXT");

                    // Required with no length limit; nothing here makes it unique.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnName("name")
                        .HasColumnType("TEXT");

                    // Written as the property holds it.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnName("updated_at")
                        .HasColumnType("TEXT");

                    // Id is the only key and the only index of this table.
                    b.HasKey("Id");

                    // The table is organisations, not the class name.
                    b.ToTable("organisations");
                });

            // Keeps one last alert date per user id.
            modelBuilder.Entity("VelraTix.Core.Models.ProactiveAlertLog", b =>
                {
                    // Named id in the database.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("INTEGER");

                    // Non-nullable DateTime stored as text.
                    b.Property<DateTime>("AlertDate")
                        .HasColumnName("alert_date")
                        .HasColumnType("TEXT");

                    // Written as the property holds it.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnName("created_at")
                        .HasColumnType("TEXT");

                    // Written as the property holds it.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnName("updated_at")
                        .HasColumnType("TEXT");

                    // Required text with no length limit; it carries the unique index below.
                    b.Property<string>("UserId")
                        .IsRequired()
                        .HasColumnName("user_id")
                        .HasColumnType("TEXT");

                    // Id is the primary key; UserId is unique separately.
                    b.HasKey("Id");

                    // There is one alert log row per user id. AlertDate must be overwritten in
                    // place, since a second insert for the same user fails.
                    b.HasIndex("UserId")
                        .IsUnique();

                    // With no HasDatabaseName, EF derives this table's index name from the table
                    // and column names.
                    b.ToTable("proactive_alert_logs");
                });

            // Stores named referral templates as text, with two seeded rows.
            modelBuilder.Entity("VelraTix.Core.Models.ReferralTemplate", b =>
                {
                    // Named id in the database.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("INTEGER");

                    // Written as the property holds it; the seeded rows carry fixed values so the
                    // model does not change between runs.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnName("created_at")
                        .HasColumnType("TEXT");

                    // Defaults to false. No index or constraint limits how many rows have
                    // IsDefault true, so keeping a single default is up to the code that writes
                    // templates.
                    b.Property<bool>("IsDefault")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("is_default")
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(false);

                    // Required with no unique index, so two templates may share a name.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnName("name")
                        .HasColumnType("TEXT");

                    // Required and unbounded; the seeded text uses square-bracket placeholders.
                    b.Property<string>("Template")
                        .IsRequired()
                        .HasColumnName("template")
                        .HasColumnType("TEXT");

                    // Written as the property holds it.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnName("updated_at")
                        .HasColumnType("TEXT");

                    // Id is the primary key; the seeded rows fix ids 1 and 2.
                    b.HasKey("Id");

                    // A snake_case table name.
                    b.ToTable("referral_templates");

                    // Seed rows with fixed ids. Changing any value here, including the template
                    // text, makes the next migration emit an UpdateData for that row, and ids 1
                    // and 2 must not be reused by other inserts.
                    b.HasData(
                        new
                        {
                            Id = 1,
                            CreatedAt = new DateTime(2024, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc),
                            IsDefault = true,
                            Name = "Joy Referral Template",
                            Template = "Dear Colleague,\n\nRe: Referral for [Patient's Full Name],\n\nI am referring [Patient's First Name] to your clinic for further evaluation and management of [specific condition or concern].\n\nClinical Details:\n\nPresenting Complaint: [e.g., Persistent abdominal pain, recurrent headaches] (only include if explicitly mentioned in the transcript.)\n\nDuration: [e.g., Symptoms have been present for 6 months] (only include if explicitly mentioned in the transcript.)\n\nRelevant Findings: [e.g., Significant weight loss, abnormal imaging findings] (only include if explicitly mentioned in the transcript or the context, do not include duplicates)\n\nPast Medical History: [e.g., Hypertension, diabetes] (only include if explicitly mentioned in the transcript or the context, do not include duplicates)\n\nCurrent Medications: [e.g., List of current medications] (only include if explicitly mentioned in the transcript or the context, do not include duplicates)\n\nInvestigations:\n\nRecent Tests: [e.g., Blood tests, MRI, X-rays] (only include if explicitly mentioned in the transcript.)\n\nResults: [e.g., Elevated liver enzymes, abnormal MRI findings] (only include if explicitly mentioned in the transcript.)\n\nReason for Referral:\n\nDue to [e.g., worsening symptoms, need for specialized evaluation], I would appreciate your expert assessment and management recommendations for this patient.\n\nPatient's Contact Information:\n\nPhone Number: [Patient's Phone Number]\n\nEmail Address: [Patient's Email Address]\n\nNHS Number: [Patient's NHS Number]\n\nThank you for your attention to this referral. I look forward to your evaluation and recommendations.\n\nYours sincerely,\n[Doctor's Full Name]\n[Doctor's Title]",
                            UpdatedAt = new DateTime(2024, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc)
                        },
                        new
                        {
                            Id = 2,
                            CreatedAt = new DateTime(2024, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc),
                            IsDefault = false,
                            Name = "Joy Patient Template",
                            Template = "Patient: [Name]\nDate: [Date]\n\nReason for Visit\n- [Presenting concern]\n\nFindings\n- [Symptoms, examination findings, progression]\n\nAdvice\n- [Self-care guidance: rest, ice, pain relief]\n- [Safety-net: what to watch for and when to seek urgent help]\n\nFollow-Up\n- [Clear timeframe for routine review]\n\nAdditional Notes\n- [Reassurance, uncertainty, lifestyle advice]",
                            UpdatedAt = new DateTime(2024, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc)
                        });
                });

            // Records marketplace listings saved by an organisation.
            modelBuilder.Entity("VelraTix.Core.Models.SavedMarketplaceListing", b =>
                {
                    // Named id in the database.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("INTEGER");

                    // Required, up to 1000 characters, kept beside the single category.
                    b.Property<string>("Categories")
                        .IsRequired()
                        .HasMaxLength(1000)
                        .HasColumnName("categories")
                        .HasColumnType("TEXT");

                    // Required, up to 100 characters.
                    b.Property<string>("Category")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnName("category")
                        .HasColumnType("TEXT");

                    // Written as the property holds it.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnName("created_at")
                        .HasColumnType("TEXT");

                    // Required here, while cached listings keep image_url optional.
                    b.Property<string>("ImageUrl")
                        .IsRequired()
                        .HasMaxLength(1000)
                        .HasColumnName("image_url")
                        .HasColumnType("TEXT");

                    // A plain integer with no relationship to cached_listings.
                    b.Property<int>("ListingId")
                        .HasColumnName("listing_id")
                        .HasColumnType("INTEGER");

                    // Required, up to 255 characters, leading the unique pair.
                    b.Property<string>("OrganizationNorriFen")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnName("organization_norrifen")
                        .HasColumnType("TEXT");

                    // Spelled organization_name, unlike organisation_name in cached_listings.
                    b.Property<string>("OrganizationName")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnName("organization_name")
                        .HasColumnType("TEXT");

                    // Required, up to 100 characters.
                    b.Property<string>("ReferralType")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnName("referral_type")
                        .HasColumnType("TEXT");

                    // Required, up to 500 characters, indexed.
                    b.Property<string>("Title")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnName("title")
                        .HasColumnType("TEXT");

                    // Written as the property holds it.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnName("updated_at")
                        .HasColumnType("TEXT");

                    // Id is the primary key.
                    b.HasKey("Id");

                    // Serves lookups by listing number across organisations.
                    b.HasIndex("ListingId")
                        .HasDatabaseName("IX_saved_marketplace_listings_listing_id");

                    // Serves filtering or ordering by title.
                    b.HasIndex("Title")
                        .HasDatabaseName("IX_saved_marketplace_listings_title");

                    // A listing can be saved only once per organisation. The same ListingId may
                    // still appear under different organisations.
                    b.HasIndex("OrganizationNorriFen", "ListingId")
                        .IsUnique()
                        .HasDatabaseName("IX_saved_marketplace_listings_org_listing");

                    // A snake_case table name.
                    b.ToTable("saved_marketplace_listings");
                });

            // Stores configuration values by key and environment, with a flag saying whether the
            // value is encrypted.
            modelBuilder.Entity("VelraTix.Core.Models.Settings.SecureConfiguration", b =>
                {
                    // Named id in the database.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("INTEGER");

                    // Written as the property holds it.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnName("created_at")
                        .HasColumnType("TEXT");

                    // Optional, up to 500 characters.
                    b.Property<string>("Description")
                        .HasMaxLength(500)
                        .HasColumnName("description")
                        .HasColumnType("TEXT");

                    // Optional and unbounded; a key row may exist with no value.
                    b.Property<string>("EncryptedValue")
                        .HasColumnName("encrypted_value")
                        .HasColumnType("TEXT");

                    // Nullable. SQLite treats NULLs as distinct in a unique index, so rows with
                    // the same key and a null environment are not blocked by the key/environment
                    // index.
                    b.Property<string>("Environment")
                        .HasMaxLength(50)
                        .HasColumnName("environment")
                        .HasColumnType("TEXT");

                    // The default is true. When a row is added with IsEncrypted left false, EF
                    // omits the column and the stored value becomes true.
                    b.Property<bool>("IsEncrypted")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("is_encrypted")
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(true);

                    // Required, up to 255 characters, and the leading column of both indexes.
                    b.Property<string>("Key")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnName("key")
                        .HasColumnType("TEXT");

                    // Written as the property holds it.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnName("updated_at")
                        .HasColumnType("TEXT");

                    // Id is the primary key.
                    b.HasKey("Id");

                    // Key alone is not unique, so one key can have a row per environment.
                    b.HasIndex("Key");

                    // One row per key and environment.
                    b.HasIndex("Key", "Environment")
                        .IsUnique();

                    // With no HasDatabaseName, EF derives these index names from the table and
                    // column names.
                    b.ToTable("secure_configuration");
                });

            // Stores widget and experiment settings in a single table of typed columns.
            modelBuilder.Entity("VelraTix.Core.Models.SystemSettings", b =>
                {
                    // Named id in the database.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("INTEGER");

                    // The default is true, and a false set before the first save is treated as
                    // unset, so the stored value becomes true.
                    b.Property<bool>("AllowColleagueDataEntry")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("allow_colleague_data_entry")
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(true);

                    // The same rule applies: the column defaults to true, and a false on insert is
                    // indistinguishable from unset.
                    b.Property<bool>("Core20Plus5EnableProactiveCareAlert")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("core20plus5_enable_proactive_care_alert")
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(true);

                    // Written as the property holds it.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnName("created_at")
                        .HasColumnType("TEXT");

                    // The same rule applies: the column defaults to true, and a false on insert is
                    // indistinguishable from unset.
                    b.Property<bool>("RisingRiskEnableExperimentNudge")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("rising_risk_enable_experiment_nudge")
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(true);

                    // The integer defaults to 0. Its meaning is decided by the code that reads it.
                    b.Property<int>("RisingRiskStableExperiment")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("rising_risk_stable_experiment")
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(0);

                    // Unlike its neighbours this flag has no database default, so it is false
                    // unless set.
                    b.Property<bool>("RisingRiskUseConfirmationOnClose")
                        .HasColumnName("rising_risk_use_confirmation_on_close")
                        .HasColumnType("INTEGER");

                    // Defaults to false, the same as the CLR default.
                    b.Property<bool>("RisingRiskUseStubData")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("rising_risk_use_stub_data")
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(false);

                    // Written as the property holds it.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnName("updated_at")
                        .HasColumnType("TEXT");

                    // The widget settings are stored as integers with no database default, so
                    // inserts must set them or they store the CLR default of 0.
                    b.Property<int>("WidgetAppearance")
                        .HasColumnName("widget_appearance")
                        .HasColumnType("INTEGER");

                    // An integer here, whereas the organisation settings cache stores
                    // WidgetBehaviour as text.
                    b.Property<int>("WidgetBehaviour")
                        .HasColumnName("widget_behaviour")
                        .HasColumnType("INTEGER");

                    // Integer with no default; 0 unless set.
                    b.Property<int>("WidgetColour")
                        .HasColumnName("widget_colour")
                        .HasColumnType("INTEGER");

                    // Integer with no default; 0 unless set.
                    b.Property<int>("WidgetSize")
                        .HasColumnName("widget_size")
                        .HasColumnType("INTEGER");

                    // Id is the only key. No column or index limits this table to one row.
                    b.HasKey("Id");

                    // A snake_case table name.
                    b.ToTable("system_settings");
                });

            // Registers device ids with a hash of their API key, usage counters and the
            // organisation they are linked to.
            modelBuilder.Entity("VelraTix.Core.Models.SystmOne.SystmOneDeviceId", b =>
                {
                    // Named id in the database.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("INTEGER");

                    // Stored as a hash of the key. Lookups by key must hash the input the same way
                    // before querying this column.
                    b.Property<string>("ApiKeyHash")
                        .IsRequired()
                        .HasMaxLength(256)
                        .HasColumnName("api_key_hash")
                        .HasColumnType("TEXT");

                    // Optional, up to 256 characters.
                    b.Property<string>("AuthenticatedBy")
                        .HasMaxLength(256)
                        .HasColumnName("authenticated_by")
                        .HasColumnType("TEXT");

                    // Indexed on its own below.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnName("created_at")
                        .HasColumnType("TEXT");

                    // Required, up to 256 characters. It has no index, so lookups by device id
                    // scan the table.
                    b.Property<string>("DeviceId")
                        .IsRequired()
                        .HasMaxLength(256)
                        .HasColumnName("device_id")
                        .HasColumnType("TEXT");

                    // No default; a new row is inactive unless the code sets it.
                    b.Property<bool>("IsActive")
                        .HasColumnName("is_active")
                        .HasColumnType("INTEGER");

                    // Nullable; NULL until the first use, and indexed.
                    b.Property<DateTime?>("LastUsedAt")
                        .HasColumnName("last_used_at")
                        .HasColumnType("TEXT");

                    // Optional, up to 50 characters, indexed.
                    b.Property<string>("OrganizationCode")
                        .HasMaxLength(50)
                        .HasColumnName("organization_code")
                        .HasColumnType("TEXT");

                    // Optional, up to 500 characters.
                    b.Property<string>("OrganizationName")
                        .HasMaxLength(500)
                        .HasColumnName("organization_name")
                        .HasColumnType("TEXT");

                    // Written as the property holds it.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnName("updated_at")
                        .HasColumnType("TEXT");

                    // This counts uses and has no default, so new rows start at the CLR default of
                    // 0 set by EF.
                    b.Property<int>("UsageCount")
                        .HasColumnName("usage_count")
                        .HasColumnType("INTEGER");

                    // Id is the primary key; nothing else is unique.
                    b.HasKey("Id");

                    // Serves lookups by hash alone.
                    b.HasIndex("ApiKeyHash")
                        .HasDatabaseName("IX_systmone_device_ids_api_key_hash");

                    // Serves ordering or range filters by creation time.
                    b.HasIndex("CreatedAt")
                        .HasDatabaseName("IX_systmone_device_ids_created_at");

                    // Serves filtering on the active flag.
                    b.HasIndex("IsActive")
                        .HasDatabaseName("IX_systmone_device_ids_is_active");

                    // Serves ordering or range filters by last use.
                    b.HasIndex("LastUsedAt")
                        .HasDatabaseName("IX_systmone_device_ids_last_used_at");

                    // Serves lookups by organisation code.
                    b.HasIndex("OrganizationCode")
                        .HasDatabaseName("IX_systmone_device_ids_org_code");

                    // This serves lookups of active devices by key hash. The hash index is not
                    // unique, so several rows may share a hash.
                    b.HasIndex("ApiKeyHash", "IsActive")
                        .HasDatabaseName("IX_systmone_device_ids_api_key_active");

                    // Serves lookups of one organisation's active devices.
                    b.HasIndex("OrganizationCode", "IsActive")
                        .HasDatabaseName("IX_systmone_device_ids_org_active");

                    // A snake_case table name.
                    b.ToTable("systmone_device_ids");
                });

            // Stores per-user preferences, advert counters and copied user details in one row of
            // typed columns.
            modelBuilder.Entity("VelraTix.Core.Models.UserSettings", b =>
                {
                    // Named id in the database.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasColumnType("INTEGER");

                    // Non-nullable with no default; false unless set.
                    b.Property<bool>("AdDisabled")
                        .HasColumnName("ad_disabled")
                        .HasColumnType("INTEGER");

                    // Required text with no default, so every user settings insert must supply it.
                    b.Property<string>("AdLastShowed")
                        .IsRequired()
                        .HasColumnName("ad_last_showed")
                        .HasColumnType("TEXT");

                    // Integer with no default; 0 unless set.
                    b.Property<int>("AdShowedCount")
                        .HasColumnName("ad_showed_count")
                        .HasColumnType("INTEGER");

                    // The cached_user_* columns are optional copies of user details in this row.
                    // No relationship links them to cached_users.
                    b.Property<string>("CachedUserEmail")
                        .HasColumnName("cached_user_email")
                        .HasColumnType("TEXT");

                    b.Property<string>("CachedUserFirstName")
                        .HasColumnName("cached_user_first_name")
                        .HasColumnType("TEXT");

                    // Unlike the other cached_user_* columns this one is non-nullable, so it is
                    // false when unset.
                    b.Property<bool>("CachedUserGeneratedEmail")
                        .HasColumnName("cached_user_generated_email")
                        .HasColumnType("INTEGER");

                    // Optional text with no index.
                    b.Property<string>("CachedUserIdentifier")
                        .HasColumnName("cached_user_identifier")
                        .HasColumnType("TEXT");

                    // Optional text.
                    b.Property<string>("CachedUserJobRole")
                        .HasColumnName("cached_user_job_role")
                        .HasColumnType("TEXT");

                    // Optional text.
                    b.Property<string>("CachedUserLastName")
                        .HasColumnName("cached_user_last_name")
                        .HasColumnType("TEXT");

                    // Optional text.
                    b.Property<string>("CachedUserTitle")
                        .HasColumnName("cached_user_title")
                        .HasColumnType("TEXT");

                    // Written as the property holds it.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnName("created_at")
                        .HasColumnType("TEXT");

                    // This column is TEXT with a fixed default string written as year/month/day
                    // then time. Code that parses it must accept this slash-separated format, and
                    // plain string comparison orders such values by time only while every value
                    // uses the same format.
                    b.Property<string>("LastOpenedWidgetAt")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("last_opened_widget_at")
                        .HasColumnType("TEXT")
                        .HasDefaultValue("2025/01/01 00:00:00");

                    // Same format and default as last_opened_widget_at. Keep the two formats
                    // identical if they are ever compared.
                    b.Property<string>("LastShownBannerAt")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("last_shown_banner_at")
                        .HasColumnType("TEXT")
                        .HasDefaultValue("2025/01/01 00:00:00");

                    // Required text with no default, so every insert must supply it.
                    b.Property<string>("PracticePostcode")
                        .IsRequired()
                        .HasColumnName("practice_postcode")
                        .HasColumnType("TEXT");

                    // Optional text. No relationship ties it to the device id table.
                    b.Property<string>("S1DeviceId")
                        .HasColumnName("s1_device_id")
                        .HasColumnType("TEXT");

                    // Optional text.
                    b.Property<string>("SelectedService")
                        .HasColumnName("selected_service")
                        .HasColumnType("TEXT");

                    // Stored as service_categories_preference, a longer name than the property.
                    b.Property<string>("ServiceCategories")
                        .IsRequired()
                        .HasColumnName("service_categories_preference")
                        .HasColumnType("TEXT");

                    // Required text with no default.
                    b.Property<string>("ServicePricingPreference")
                        .IsRequired()
                        .HasColumnName("service_pricing_preference")
                        .HasColumnType("TEXT");

                    // The radius is stored as an integer. Its unit is set by the code that reads
                    // it.
                    b.Property<int>("ServiceRadiusPreference")
                        .HasColumnName("service_radius_preference")
                        .HasColumnType("INTEGER");

                    // Required text with no default.
                    b.Property<string>("ServiceSettingPreference")
                        .IsRequired()
                        .HasColumnName("service_setting_preference")
                        .HasColumnType("TEXT");

                    // Required text with no default.
                    b.Property<string>("ServiceSortByPreference")
                        .IsRequired()
                        .HasColumnName("service_sort_by_preference")
                        .HasColumnType("TEXT");

                    // The stored column name is spelled show_benefits_off_health_apps. Raw SQL
                    // must use that spelling, and renaming it requires a migration.
                    b.Property<bool>("ShowBenefitsOfHealthApps")
                        .HasColumnName("show_benefits_off_health_apps")
                        .HasColumnType("INTEGER");

                    // Non-nullable with no default; false unless set.
                    b.Property<bool>("ShowInsightsInfoBox")
                        .HasColumnName("show_insights_info_box")
                        .HasColumnType("INTEGER");

                    // Optional text.
                    b.Property<string>("SpecialtyRole")
                        .HasColumnName("specialty_role")
                        .HasColumnType("TEXT");

                    // Required text with no default.
                    b.Property<string>("SummaryVerbosity")
                        .IsRequired()
                        .HasColumnName("summary_verbosity")
                        .HasColumnType("TEXT");

                    // Written as the property holds it.
                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnName("updated_at")
                        .HasColumnType("TEXT");

                    // Non-nullable with no default; false unless set.
                    b.Property<bool>("UpgradeSettingsVersion")
                        .HasColumnName("upgrade_settings_version")
                        .HasColumnType("INTEGER");

                    // Id is the only key and the only index of this table.
                    b.HasKey("Id");

                    // A snake_case table name.
                    b.ToTable("user_settings");
                });

            // Relationships are declared in a second pass after every entity exists. This lets
            // self-references and alternate principal keys resolve no matter what order the
            // entities appear in.
            modelBuilder.Entity("VelraTix.Core.Models.Occupation", b =>
                {
                    // Restrict blocks deleting an occupation that still has children. A subtree
                    // has to be removed leaves first, or the children must be re-parented before
                    // the delete.
                    b.HasOne("VelraTix.Core.Models.Occupation", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Restrict);

                    // Registers Parent as the navigation for the self-relationship; Children is
                    // added in a later block on the principal side.
                    b.Navigation("Parent");
                });

            // The foreign key points at CachedListing.ListingId, the external listing number, not
            // at CachedListing.Id. HasPrincipalKey therefore makes ListingId an alternate key on
            // cached_listings, so that column must stay unique and non-null.
            modelBuilder.Entity("VelraTix.Core.Models.OfflineReferral.CachedReferralForm", b =>
                {
                    // This is a required one-to-one link. A form cannot be saved until a cached
                    // listing with the same ListingId exists, and deleting that listing deletes
                    // its form too.
                    b.HasOne("VelraTix.Core.Models.OfflineReferral.CachedListing", "CachedListing")
                        .WithOne()
                        .HasForeignKey("VelraTix.Core.Models.OfflineReferral.CachedReferralForm", "ListingId")
                        .HasPrincipalKey("VelraTix.Core.Models.OfflineReferral.CachedListing", "ListingId")
                        .IsRequired()
                        .OnDelete(DeleteBehavior.Cascade);

                    // Registers the navigation from a form to its listing. The listing side has no
                    // navigation back, which is why WithOne takes no argument, and HasForeignKey
                    // and HasPrincipalKey name their entity types because a one-to-one
                    // relationship does not say which side depends on the other.
                    b.Navigation("CachedListing");
                });

            // An optional many-to-one link through the external ListingId. For example, deleting
            // the cached listing with listing_id 42 deletes its referral form and sets listing_id
            // to NULL on every code row that held 42.
            modelBuilder.Entity("VelraTix.Core.Models.OfflineReferral.CachedSnomedCode", b =>
                {
                    // This is optional and many-to-one. Deleting a cached listing keeps its SNOMED
                    // codes but sets their listing_id to NULL, which is why ListingId on
                    // CachedSnomedCode is int?.
                    b.HasOne("VelraTix.Core.Models.OfflineReferral.CachedListing", "CachedListing")
                        .WithMany()
                        .HasForeignKey("ListingId")
                        .HasPrincipalKey("ListingId")
                        .OnDelete(DeleteBehavior.SetNull);

                    // Registers the navigation from a code row to its listing; CachedListing has
                    // no collection back to codes.
                    b.Navigation("CachedListing");
                });

            // A required many-to-one link from file rows to their pending referral through
            // PendingReferralId.
            modelBuilder.Entity("VelraTix.Core.Models.OfflineReferral.PendingReferralFile", b =>
                {
                    // Files belong to exactly one pending referral. Deleting the referral row
                    // deletes its file rows, but files already written to disk under
                    // StoredFilename are not touched by this rule.
                    b.HasOne("VelraTix.Core.Models.OfflineReferral.PendingReferral", "PendingReferral")
                        .WithMany("Files")
                        .HasForeignKey("PendingReferralId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Registers the navigation from a file row to its referral; the Files
                    // collection is added in the last block.
                    b.Navigation("PendingReferral");
                });

            // The principal-side collections are added only after the relationships above exist,
            // so the navigation names resolve.
            modelBuilder.Entity("VelraTix.Core.Models.Occupation", b =>
                {
                    // Children is the collection side of the Parent relationship configured above.
                    b.Navigation("Children");
                });

            // Adds the collection navigation for the file relationship.
            modelBuilder.Entity("VelraTix.Core.Models.OfflineReferral.PendingReferral", b =>
                {
                    // Files is the collection side of the PendingReferral relationship configured
                    // above.
                    b.Navigation("Files");
                });
#pragma warning restore 612, 618
        }
    }
}
