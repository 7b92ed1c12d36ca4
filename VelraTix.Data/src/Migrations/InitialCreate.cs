/*
 * Builds the whole local SQLite schema in one step: Up creates 26 tables, seeds two rows into
 * referral_templates, then creates the indexes, and Down drops the same 26 tables. Tables that
 * others point at are created before their dependents: cached_listings before
 * cached_referral_forms and cached_snomed_codes, and pending_referrals before
 * pending_referral_files. This way each foreign key names a table that already exists. Indexes are
 * added only after every table and seed row is in place. Down reverses the dependency order and
 * drops those two principal tables last. DateTime values are stored as TEXT and bool values as
 * INTEGER 0 or 1, the SQLite mapping used throughout.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace VelraTix.Data.Migrations
{
    /// <inheritdoc />
    public partial class InitialCreate : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every table in Up gets an INTEGER id marked Sqlite:Autoincrement. With that marker
            // SQLite never reuses an id after its row is deleted, where a plain rowid key could
            // reuse the highest freed value. access_token keeps token, org_id, username and system
            // as required TEXT. No index is defined on any of them later in Up, so a lookup by
            // token or username reads the whole table.
            migrationBuilder.CreateTable(
                name: "access_token",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    system = table.Column<string>(type: "TEXT", nullable: false),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    last_used = table.Column<DateTime>(type: "TEXT", nullable: true),
                    org_id = table.Column<string>(type: "TEXT", nullable: false),
                    token = table.Column<string>(type: "TEXT", nullable: false),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    username = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The primary key on id is the only constraint on access_token. The database
                    // accepts two rows with the same token, or with the same org_id and username.
                    table.PrimaryKey("PK_access_token", x => x.id);
                });

            // Columns here mix PascalCase names (AccessCount, ClinicalSystem, OdsCode, NorriFen)
            // with snake_case created_at and updated_at. The index names further down are all
            // snake_case even when the column is PascalCase, so raw SQL must use the column names
            // exactly as written here. SQLite does not enforce lengths on TEXT columns, so a
            // string longer than its maxLength is still stored.
            migrationBuilder.CreateTable(
                name: "cached_joy_ids",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    AccessCount = table.Column<int>(type: "INTEGER", nullable: false),
                    ClinicalSystem = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastAccessedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    NorriFen = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                    OdsCode = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    Source = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Uniqueness for cached_joy_ids does not come from this block. It comes from
                    // the unique index on OdsCode and ClinicalSystem created later in Up.
                    table.PrimaryKey("PK_cached_joy_ids", x => x.id);
                });

            // Each listing row carries two integer identifiers: the local autoincrement id and
            // listing_id. Other tables use listing_id to point at a listing. full_listing_data,
            // description and thumbnail_image_base64 have no maxLength at all, and only title and
            // organization_norrifen among the text columns are required.
            migrationBuilder.CreateTable(
                name: "cached_listings",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    description = table.Column<string>(type: "TEXT", nullable: true),
                    full_listing_data = table.Column<string>(type: "TEXT", nullable: true),
                    image_url = table.Column<string>(type: "TEXT", maxLength: 1000, nullable: true),
                    is_active = table.Column<bool>(type: "INTEGER", nullable: false),
                    listing_id = table.Column<int>(type: "INTEGER", nullable: false),
                    organisation_name = table.Column<string>(type: "TEXT", maxLength: 500, nullable: true),
                    organization_norrifen = table.Column<string>(type: "TEXT", maxLength: 255, nullable: false),
                    refer_to = table.Column<string>(type: "TEXT", maxLength: 500, nullable: true),
                    referral_type = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    thumbnail_image_base64 = table.Column<string>(type: "TEXT", nullable: true),
                    title = table.Column<string>(type: "TEXT", maxLength: 500, nullable: false),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_cached_listings", x => x.id);
                    // This alternate key makes listing_id unique. It is also what lets
                    // cached_referral_forms and cached_snomed_codes reference listing_id instead
                    // of id; without it those two foreign keys would have no unique principal
                    // column. IX_cached_listings_listing_id, created later, is a second unique
                    // index on the same column, so a duplicate listing_id is rejected either way.
                    table.UniqueConstraint("AK_cached_listings_listing_id", x => x.listing_id);
                });

            // PatientRecordJson is required and unbounded, while FirstName and LastName may be
            // null. NhsNumber, NorriFen and ClinicalSystem are required because together they form
            // the unique key defined further down. Example: rows with (A, X, n) and (A, Y, n) in
            // those three columns can both exist, but a second (A, X, n) is rejected. AccessCount
            // and LastAccessedAt have no default, so an insert that leaves them out fails.
            migrationBuilder.CreateTable(
                name: "cached_patients",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    AccessCount = table.Column<int>(type: "INTEGER", nullable: false),
                    Checksum = table.Column<string>(type: "TEXT", maxLength: 32, nullable: false),
                    ClinicalSystem = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    FirstName = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastAccessedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    LastName = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    NhsNumber = table.Column<string>(type: "TEXT", maxLength: 20, nullable: false),
                    NorriFen = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                    PatientRecordJson = table.Column<string>(type: "TEXT", nullable: false),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Only the id key is declared here; Checksum and NhsNumber get plain,
                    // non-unique indexes of their own later.
                    table.PrimaryKey("PK_cached_patients", x => x.id);
                });

            // UserIdentifier is required and, together with NorriFen and ClinicalSystem, forms the
            // unique key defined further down. Email may be null, while GeneratedEmail is a
            // separate required flag stored as 0 or 1. AccessCount, IsActive and LastAccessedAt
            // are required with no database default, so an insert that omits any of them fails.
            migrationBuilder.CreateTable(
                name: "cached_users",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    AccessCount = table.Column<int>(type: "INTEGER", nullable: false),
                    ClinicalSystem = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Email = table.Column<string>(type: "TEXT", maxLength: 200, nullable: true),
                    FirstName = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    GeneratedEmail = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    JobRole = table.Column<string>(type: "TEXT", maxLength: 200, nullable: true),
                    LastAccessedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    LastName = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    NorriFen = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                    OrganizationCode = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    OrganizationName = table.Column<string>(type: "TEXT", maxLength: 200, nullable: true),
                    Title = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UserIdentifier = table.Column<string>(type: "TEXT", maxLength: 200, nullable: false)
                },
                constraints: table =>
                {
                    // As with the other cached_* tables, the id key is separate from the identity
                    // used by the code. The composite unique index supplies that identity.
                    table.PrimaryKey("PK_cached_users", x => x.id);
                });

            // The boolean Enable... and ...Enabled columns and DisableBehaviourSettings are
            // required with no default, so a new row must give every one of them. SettingsJson,
            // ServerUpdatedAt and WidgetBehaviour may be null. OrganizationId is required and is
            // made unique by an index below, which allows one settings row per organization value.
            migrationBuilder.CreateTable(
                name: "CachedOrganizationSettings",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    DisableBehaviourSettings = table.Column<bool>(type: "INTEGER", nullable: false),
                    EnableHealthCheck = table.Column<bool>(type: "INTEGER", nullable: false),
                    EnableJoyAI = table.Column<bool>(type: "INTEGER", nullable: false),
                    EnableJoyChat = table.Column<bool>(type: "INTEGER", nullable: false),
                    JoyQuickFillEnabled = table.Column<bool>(type: "INTEGER", nullable: false),
                    JoyTranscriberEnabled = table.Column<bool>(type: "INTEGER", nullable: false),
                    OrganizationId = table.Column<string>(type: "TEXT", maxLength: 255, nullable: false),
                    ResilienceFilebackRateLimitEnabled = table.Column<bool>(type: "INTEGER", nullable: false),
                    ServerUpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SettingsJson = table.Column<string>(type: "TEXT", nullable: true),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    WidgetBehaviour = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true)
                },
                constraints: table =>
                {
                    // The key column is spelled Id here, not id. SQLite matches column names
                    // without regard to case, so raw SQL may use either spelling.
                    table.PrimaryKey("PK_CachedOrganizationSettings", x => x.Id);
                });

            // is_active is the only column in this table with a database default, true. It applies
            // when an insert leaves the column out. listing_id has no foreign key to
            // cached_listings and only a non-unique index, so several detail rows can share one
            // listing_id, and deleting a cached listing leaves these rows untouched.
            migrationBuilder.CreateTable(
                name: "CachedServiceDetails",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    full_service_details_json = table.Column<string>(type: "TEXT", nullable: true),
                    gallery_images_base64_json = table.Column<string>(type: "TEXT", nullable: true),
                    is_active = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: true),
                    last_fetched_at = table.Column<DateTime>(type: "TEXT", nullable: true),
                    listing_id = table.Column<int>(type: "INTEGER", nullable: false),
                    main_image_base64 = table.Column<string>(type: "TEXT", nullable: true),
                    organization_norrifen = table.Column<string>(type: "TEXT", maxLength: 255, nullable: false),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CachedServiceDetails", x => x.id);
                });

            // pending_referral_id is nullable and has no foreign key. The database therefore never
            // checks it against pending_referrals and does not change it when a pending referral
            // row is deleted. midato_client_id and midato_client_record_id are nullable integers,
            // while midato_person_id is TEXT. Only midato_client_record_id is made unique, through
            // a filtered index below.
            migrationBuilder.CreateTable(
                name: "completed_referrals",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    clinical_system_filed_at = table.Column<DateTime>(type: "TEXT", nullable: true),
                    clinical_system_record_id = table.Column<string>(type: "TEXT", nullable: true),
                    completed_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    content = table.Column<string>(type: "TEXT", nullable: true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    full_client_record_data = table.Column<string>(type: "TEXT", nullable: true),
                    midato_client_id = table.Column<int>(type: "INTEGER", nullable: true),
                    midato_client_record_id = table.Column<int>(type: "INTEGER", nullable: true),
                    midato_person_id = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    pending_referral_id = table.Column<int>(type: "INTEGER", nullable: true),
                    snomed_codes = table.Column<string>(type: "TEXT", nullable: true),
                    synced_to_clinical_system = table.Column<bool>(type: "INTEGER", nullable: false),
                    title = table.Column<string>(type: "TEXT", maxLength: 1000, nullable: false),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // title is the only required text column besides the timestamps. completed_at
                    // is required, while clinical_system_filed_at stays nullable.
                    table.PrimaryKey("PK_completed_referrals", x => x.id);
                });

            // listing_ids is a single required TEXT value with no foreign key to any listing
            // table, so the database does not check what it holds. clinical_system_synced and
            // midato_synced default to false, so a row inserted without them starts with both
            // flags off.
            migrationBuilder.CreateTable(
                name: "completed_signpostings",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    client_record_id = table.Column<string>(type: "TEXT", maxLength: 255, nullable: true),
                    clinical_system_synced = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: false),
                    completed_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    listing_ids = table.Column<string>(type: "TEXT", nullable: false),
                    midato_synced = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: false),
                    organization_id = table.Column<string>(type: "TEXT", maxLength: 255, nullable: false),
                    patient_nhs_number = table.Column<string>(type: "TEXT", maxLength: 20, nullable: false),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    user_identifier = table.Column<string>(type: "TEXT", maxLength: 255, nullable: false)
                },
                constraints: table =>
                {
                    // There is no unique rule beyond id. The indexes added later on this table are
                    // all single-column and non-unique.
                    table.PrimaryKey("PK_completed_signpostings", x => x.id);
                });

            // Forms a tree inside one table: ParentId points at another row's Id and is null for a
            // root row. Code and Term are required and indexed but not unique, so two occupations
            // may share a Code or a Term.
            migrationBuilder.CreateTable(
                name: "Occupations",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ParentId = table.Column<int>(type: "INTEGER", nullable: true),
                    Code = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    Term = table.Column<string>(type: "TEXT", maxLength: 500, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Occupations", x => x.Id);
                    // Restrict means deleting an occupation that still has child rows fails.
                    // Children must be deleted or re-pointed first, working from the deepest level
                    // up. Because the key refers to the same table, a child row whose ParentId
                    // names an Id not yet present is rejected while foreign keys are enforced.
                    // Rows therefore have to be inserted parent before child.
                    table.ForeignKey(
                        name: "FK_Occupations_Occupations_ParentId",
                        column: x => x.ParentId,
                        principalTable: "Occupations",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Each row has a required name and device_id. Nothing beyond the id key is unique and
            // no index is added for this table, so more than one row may carry the same device_id.
            migrationBuilder.CreateTable(
                name: "organisations",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    device_id = table.Column<string>(type: "TEXT", nullable: false),
                    name = table.Column<string>(type: "TEXT", nullable: false),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_organisations", x => x.id);
                });

            // status defaults to the string pending, attempt_count to 0 and is_anonymous to false
            // whenever an insert omits them. attempted_at and synced_at are nullable timestamps.
            // status is TEXT with no check constraint, so any string up to its model length of 20
            // is accepted.
            migrationBuilder.CreateTable(
                name: "pending_amplitude_events",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    attempt_count = table.Column<int>(type: "INTEGER", nullable: false, defaultValue: 0),
                    attempted_at = table.Column<DateTime>(type: "TEXT", nullable: true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    event_data = table.Column<string>(type: "TEXT", nullable: false),
                    event_type = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    is_anonymous = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: false),
                    last_error = table.Column<string>(type: "TEXT", nullable: true),
                    status = table.Column<string>(type: "TEXT", maxLength: 20, nullable: false, defaultValue: "pending"),
                    synced_at = table.Column<DateTime>(type: "TEXT", nullable: true),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Rows are reached through the status-based indexes defined later rather than
                    // through this key.
                    table.PrimaryKey("PK_pending_amplitude_events", x => x.id);
                });

            // sync_status and health_check_status sit side by side. sync_status is required with
            // default pending, while health_check_status is optional with no default, and each
            // gets its own index below. The section data lives in separate nullable *_json TEXT
            // columns. db_id, joy_org_id, nhs_number and date_started are required. midato_synced
            // and save_to_patient_record default to false.
            migrationBuilder.CreateTable(
                name: "pending_health_checks",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    attempt_count = table.Column<int>(type: "INTEGER", nullable: false, defaultValue: 0),
                    attempted_at = table.Column<DateTime>(type: "TEXT", nullable: true),
                    completed_at = table.Column<DateTime>(type: "TEXT", nullable: true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    db_id = table.Column<string>(type: "TEXT", nullable: false),
                    date_completed = table.Column<DateTime>(type: "TEXT", nullable: true),
                    date_started = table.Column<DateTime>(type: "TEXT", nullable: false),
                    examination_json = table.Column<string>(type: "TEXT", nullable: true),
                    health_check_status = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    information_json = table.Column<string>(type: "TEXT", nullable: true),
                    invites_json = table.Column<string>(type: "TEXT", nullable: true),
                    joy_org_id = table.Column<string>(type: "TEXT", nullable: false),
                    last_error = table.Column<string>(type: "TEXT", nullable: true),
                    management_json = table.Column<string>(type: "TEXT", nullable: true),
                    midato_health_check_id = table.Column<string>(type: "TEXT", nullable: true),
                    midato_synced = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: false),
                    midato_synced_at = table.Column<DateTime>(type: "TEXT", nullable: true),
                    nhs_number = table.Column<string>(type: "TEXT", maxLength: 20, nullable: false),
                    save_to_patient_record = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: false),
                    sync_status = table.Column<string>(type: "TEXT", maxLength: 20, nullable: false, defaultValue: "pending"),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    user_contributions_json = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Only the id key is declared; lookups by nhs_number or status go through the
                    // later indexes.
                    table.PrimaryKey("PK_pending_health_checks", x => x.id);
                });

            // This table is the principal for pending_referral_files, so it must exist before that
            // table is created. status, attempt_count, sync_priority and ai_quick_fill_used have
            // no database default here, unlike the matching columns of pending_signpostings, so an
            // insert must supply each of them. Only clinical_system_synced and midato_synced
            // default to false. referral_data is required and unbounded.
            migrationBuilder.CreateTable(
                name: "pending_referrals",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ai_quick_fill_used = table.Column<bool>(type: "INTEGER", nullable: false),
                    attempt_count = table.Column<int>(type: "INTEGER", nullable: false),
                    attempted_at = table.Column<DateTime>(type: "TEXT", nullable: true),
                    clinical_system_synced = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: false),
                    clinical_system_synced_at = table.Column<DateTime>(type: "TEXT", nullable: true),
                    completed_at = table.Column<DateTime>(type: "TEXT", nullable: true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    custom_referral_choices = table.Column<string>(type: "TEXT", nullable: true),
                    last_error = table.Column<string>(type: "TEXT", nullable: true),
                    listing_id = table.Column<int>(type: "INTEGER", nullable: false),
                    midato_client_record_json = table.Column<string>(type: "TEXT", nullable: true),
                    midato_synced = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: false),
                    midato_synced_at = table.Column<DateTime>(type: "TEXT", nullable: true),
                    organization_id = table.Column<string>(type: "TEXT", maxLength: 255, nullable: false),
                    original_listing_data = table.Column<string>(type: "TEXT", nullable: true),
                    patient_nhs_number = table.Column<string>(type: "TEXT", maxLength: 20, nullable: false),
                    referral_data = table.Column<string>(type: "TEXT", nullable: false),
                    snomed_codes = table.Column<string>(type: "TEXT", nullable: true),
                    status = table.Column<string>(type: "TEXT", maxLength: 20, nullable: false),
                    sync_priority = table.Column<int>(type: "INTEGER", nullable: false),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    user_email = table.Column<string>(type: "TEXT", maxLength: 320, nullable: true),
                    user_identifier = table.Column<string>(type: "TEXT", maxLength: 255, nullable: false)
                },
                constraints: table =>
                {
                    // pending_referral_files.pending_referral_id refers to this id with cascade
                    // delete. Removing a referral row therefore removes its file rows as well.
                    table.PrimaryKey("PK_pending_referrals", x => x.id);
                });

            // Most status and counter columns have database defaults here: status is pending,
            // attempt_count and sync_priority are 0, and send_reminder, clinical_system_synced and
            // midato_synced are false. Patient first name, last name, email and NHS number are
            // required, as are message and listing_ids. patient_postcode and the three
            // client_record_* columns may be null.
            migrationBuilder.CreateTable(
                name: "pending_signpostings",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    attempt_count = table.Column<int>(type: "INTEGER", nullable: false, defaultValue: 0),
                    attempted_at = table.Column<DateTime>(type: "TEXT", nullable: true),
                    client_record_date = table.Column<DateTime>(type: "TEXT", nullable: true),
                    client_record_id = table.Column<string>(type: "TEXT", maxLength: 255, nullable: true),
                    client_record_title = table.Column<string>(type: "TEXT", nullable: true),
                    clinical_system = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    clinical_system_synced = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: false),
                    clinical_system_synced_at = table.Column<DateTime>(type: "TEXT", nullable: true),
                    completed_at = table.Column<DateTime>(type: "TEXT", nullable: true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    last_error = table.Column<string>(type: "TEXT", nullable: true),
                    listing_ids = table.Column<string>(type: "TEXT", nullable: false),
                    message = table.Column<string>(type: "TEXT", nullable: false),
                    midato_synced = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: false),
                    midato_synced_at = table.Column<DateTime>(type: "TEXT", nullable: true),
                    organization_id = table.Column<string>(type: "TEXT", maxLength: 255, nullable: false),
                    patient_email = table.Column<string>(type: "TEXT", maxLength: 320, nullable: false),
                    patient_first_name = table.Column<string>(type: "TEXT", maxLength: 255, nullable: false),
                    patient_last_name = table.Column<string>(type: "TEXT", maxLength: 255, nullable: false),
                    patient_nhs_number = table.Column<string>(type: "TEXT", maxLength: 20, nullable: false),
                    patient_postcode = table.Column<string>(type: "TEXT", maxLength: 20, nullable: true),
                    send_reminder = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: false),
                    snomed_codes = table.Column<string>(type: "TEXT", nullable: true),
                    status = table.Column<string>(type: "TEXT", maxLength: 20, nullable: false, defaultValue: "pending"),
                    sync_priority = table.Column<int>(type: "INTEGER", nullable: false, defaultValue: 0),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    user_email = table.Column<string>(type: "TEXT", maxLength: 320, nullable: true),
                    user_identifier = table.Column<string>(type: "TEXT", maxLength: 255, nullable: false)
                },
                constraints: table =>
                {
                    // No foreign key leaves this table; listing_ids is plain TEXT, as in
                    // completed_signpostings.
                    table.PrimaryKey("PK_pending_signpostings", x => x.id);
                });

            // Each row pairs a user_id with an alert_date. Nothing makes that pair unique, so the
            // same user and date can be recorded more than once. user_id is indexed below.
            migrationBuilder.CreateTable(
                name: "proactive_alert_logs",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    alert_date = table.Column<DateTime>(type: "TEXT", nullable: false),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    user_id = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_proactive_alert_logs", x => x.id);
                });

            // is_default defaults to false. That default is how the second seed row below ends up
            // as a non-default template, because its insert omits the column.
            migrationBuilder.CreateTable(
                name: "referral_templates",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    is_default = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: false),
                    name = table.Column<string>(type: "TEXT", nullable: false),
                    template = table.Column<string>(type: "TEXT", nullable: false),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_referral_templates", x => x.id);
                });

            // All descriptive columns are required here, whereas in cached_listings image_url and
            // organisation_name may be null. The column is organization_name here but
            // organisation_name there. The unique index below allows a given listing_id once per
            // organization_norrifen value.
            migrationBuilder.CreateTable(
                name: "saved_marketplace_listings",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    categories = table.Column<string>(type: "TEXT", maxLength: 1000, nullable: false),
                    category = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    image_url = table.Column<string>(type: "TEXT", maxLength: 1000, nullable: false),
                    listing_id = table.Column<int>(type: "INTEGER", nullable: false),
                    organization_name = table.Column<string>(type: "TEXT", maxLength: 500, nullable: false),
                    organization_norrifen = table.Column<string>(type: "TEXT", maxLength: 255, nullable: false),
                    referral_type = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                    title = table.Column<string>(type: "TEXT", maxLength: 500, nullable: false),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_saved_marketplace_listings", x => x.id);
                });

            // encrypted_value may be null. is_encrypted defaults to true when an insert omits it.
            // key is required and is covered by two unique indexes created below, one on key alone
            // and one on key with environment.
            migrationBuilder.CreateTable(
                name: "secure_configuration",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    description = table.Column<string>(type: "TEXT", maxLength: 500, nullable: true),
                    encrypted_value = table.Column<string>(type: "TEXT", nullable: true),
                    environment = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    is_encrypted = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: true),
                    key = table.Column<string>(type: "TEXT", maxLength: 255, nullable: false),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_secure_configuration", x => x.id);
                });

            // One row per entity_type and entity_id pair, enforced by a unique index below.
            // status, operation_type, priority and sync_attempts are required with no defaults.
            // next_retry_at, last_sync_attempt and last_successful_sync may be null.
            migrationBuilder.CreateTable(
                name: "sync_statuses",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    entity_id = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                    entity_type = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    is_online = table.Column<bool>(type: "INTEGER", nullable: false),
                    last_error = table.Column<string>(type: "TEXT", nullable: true),
                    last_successful_sync = table.Column<DateTime>(type: "TEXT", nullable: true),
                    last_sync_attempt = table.Column<DateTime>(type: "TEXT", nullable: true),
                    metadata = table.Column<string>(type: "TEXT", nullable: true),
                    next_retry_at = table.Column<DateTime>(type: "TEXT", nullable: true),
                    operation_type = table.Column<string>(type: "TEXT", maxLength: 20, nullable: false),
                    priority = table.Column<int>(type: "INTEGER", nullable: false),
                    status = table.Column<string>(type: "TEXT", maxLength: 20, nullable: false),
                    sync_attempts = table.Column<int>(type: "INTEGER", nullable: false),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The queue-order index created later leads with status, then priority, then
                    // next_retry_at, so reads in that order do not need this key.
                    table.PrimaryKey("PK_sync_statuses", x => x.id);
                });

            // allow_colleague_data_entry and rising_risk_enable_experiment_nudge default to true,
            // rising_risk_use_stub_data to false, and rising_risk_stable_experiment to 0.
            // rising_risk_use_confirmation_on_close and the four widget_* integers have no
            // default, so inserts must give them. Nothing in the schema limits this table to a
            // single row.
            migrationBuilder.CreateTable(
                name: "system_settings",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    allow_colleague_data_entry = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    rising_risk_enable_experiment_nudge = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: true),
                    rising_risk_stable_experiment = table.Column<int>(type: "INTEGER", nullable: false, defaultValue: 0),
                    rising_risk_use_confirmation_on_close = table.Column<bool>(type: "INTEGER", nullable: false),
                    rising_risk_use_stub_data = table.Column<bool>(type: "INTEGER", nullable: false, defaultValue: false),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    widget_appearance = table.Column<int>(type: "INTEGER", nullable: false),
                    widget_behaviour = table.Column<int>(type: "INTEGER", nullable: false),
                    widget_colour = table.Column<int>(type: "INTEGER", nullable: false),
                    widget_size = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_system_settings", x => x.id);
                });

            // api_key_hash and device_id are required. usage_count and is_active have no default,
            // so an insert must supply both. api_key_hash is indexed alone and together with
            // is_active, but neither index is unique, so two rows can hold the same hash.
            migrationBuilder.CreateTable(
                name: "systmone_device_ids",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    api_key_hash = table.Column<string>(type: "TEXT", maxLength: 256, nullable: false),
                    authenticated_by = table.Column<string>(type: "TEXT", maxLength: 256, nullable: true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    device_id = table.Column<string>(type: "TEXT", maxLength: 256, nullable: false),
                    is_active = table.Column<bool>(type: "INTEGER", nullable: false),
                    last_used_at = table.Column<DateTime>(type: "TEXT", nullable: true),
                    organization_code = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    organization_name = table.Column<string>(type: "TEXT", maxLength: 500, nullable: true),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    usage_count = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // No uniqueness exists on device_id either; only id is a key.
                    table.PrimaryKey("PK_systmone_device_ids", x => x.id);
                });

            // last_opened_widget_at and last_shown_banner_at are TEXT, not DateTime, and each has
            // a fixed timestamp string as its database default. Code reading them handles that
            // string form instead of a stored DateTime. ad_last_showed is also TEXT, with no
            // default. practice_postcode, summary_verbosity and the service_*_preference columns
            // are required, so a new row needs a value for each. The cached_user_* text columns
            // may all be null.
            migrationBuilder.CreateTable(
                name: "user_settings",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ad_disabled = table.Column<bool>(type: "INTEGER", nullable: false),
                    ad_last_showed = table.Column<string>(type: "TEXT", nullable: false),
                    ad_showed_count = table.Column<int>(type: "INTEGER", nullable: false),
                    cached_user_email = table.Column<string>(type: "TEXT", nullable: true),
                    cached_user_first_name = table.Column<string>(type: "TEXT", nullable: true),
                    cached_user_generated_email = table.Column<bool>(type: "INTEGER", nullable: false),
                    cached_user_identifier = table.Column<string>(type: "TEXT", nullable: true),
                    cached_user_job_role = table.Column<string>(type: "TEXT", nullable: true),
                    cached_user_last_name = table.Column<string>(type: "TEXT", nullable: true),
                    cached_user_title = table.Column<string>(type: "TEXT", nullable: true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    last_opened_widget_at = table.Column<string>(type: "TEXT", nullable: false, defaultValue: "2025/01/01 00:00:00"),
                    last_shown_banner_at = table.Column<string>(type: "TEXT", nullable: false, defaultValue: "2025/01/01 00:00:00"),
                    practice_postcode = table.Column<string>(type: "TEXT", nullable: false),
                    s1_device_id = table.Column<string>(type: "TEXT", nullable: true),
                    selected_service = table.Column<string>(type: "TEXT", nullable: true),
                    service_categories_preference = table.Column<string>(type: "TEXT", nullable: false),
                    service_pricing_preference = table.Column<string>(type: "TEXT", nullable: false),
                    service_radius_preference = table.Column<int>(type: "INTEGER", nullable: false),
                    service_setting_preference = table.Column<string>(type: "TEXT", nullable: false),
                    service_sort_by_preference = table.Column<string>(type: "TEXT", nullable: false),
                    show_benefits_off_health_apps = table.Column<bool>(type: "INTEGER", nullable: false),
                    show_insights_info_box = table.Column<bool>(type: "INTEGER", nullable: false),
                    specialty_role = table.Column<string>(type: "TEXT", nullable: true),
                    summary_verbosity = table.Column<string>(type: "TEXT", nullable: false),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    upgrade_settings_version = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_user_settings", x => x.id);
                });

            // Created after cached_listings because its listing_id references that table.
            // standard_referral_questions is required, while custom_referral_questions and
            // access_criteria may be null.
            migrationBuilder.CreateTable(
                name: "cached_referral_forms",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    listing_id = table.Column<int>(type: "INTEGER", nullable: false),
                    access_criteria = table.Column<string>(type: "TEXT", nullable: true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    custom_referral_questions = table.Column<string>(type: "TEXT", nullable: true),
                    is_active = table.Column<bool>(type: "INTEGER", nullable: false),
                    standard_referral_questions = table.Column<string>(type: "TEXT", nullable: false),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_cached_referral_forms", x => x.id);
                    // The key points at cached_listings.listing_id, the alternate key, not at id.
                    // Cascade means deleting a cached listing also deletes its referral form.
                    // Together with the unique index on listing_id below, each listing has at most
                    // one form, and a form cannot be inserted before its listing row exists.
                    table.ForeignKey(
                        name: "FK_cached_referral_forms_cached_listings_listing_id",
                        column: x => x.listing_id,
                        principalTable: "cached_listings",
                        principalColumn: "listing_id",
                        onDelete: ReferentialAction.Cascade);
                });

            // listing_id is nullable here, so a code row can exist with no listing. code is
            // required and indexed but not unique, so the same code may appear on several rows.
            migrationBuilder.CreateTable(
                name: "cached_snomed_codes",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    listing_id = table.Column<int>(type: "INTEGER", nullable: true),
                    code = table.Column<string>(type: "TEXT", maxLength: 18, nullable: false),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    description = table.Column<string>(type: "TEXT", nullable: true),
                    display_term = table.Column<string>(type: "TEXT", maxLength: 1000, nullable: false),
                    is_active = table.Column<bool>(type: "INTEGER", nullable: false),
                    system_url = table.Column<string>(type: "TEXT", nullable: true),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_cached_snomed_codes", x => x.id);
                    // SetNull means deleting a cached listing keeps its code rows and clears their
                    // listing_id, instead of deleting them as cached_referral_forms does. Example:
                    // deleting the listing whose listing_id is 42 leaves its codes with listing_id
                    // null, and from then on they match no listing.
                    table.ForeignKey(
                        name: "FK_cached_snomed_codes_cached_listings_listing_id",
                        column: x => x.listing_id,
                        principalTable: "cached_listings",
                        principalColumn: "listing_id",
                        onDelete: ReferentialAction.SetNull);
                });

            // stored_filename and original_filename are kept apart, and file_size is a 64-bit
            // long. is_uploaded and the nullable uploaded_at are separate columns, so the database
            // does not keep them in step with each other.
            migrationBuilder.CreateTable(
                name: "pending_referral_files",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    pending_referral_id = table.Column<int>(type: "INTEGER", nullable: false),
                    content_type = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    file_hash = table.Column<string>(type: "TEXT", maxLength: 64, nullable: false),
                    file_size = table.Column<long>(type: "INTEGER", nullable: false),
                    is_uploaded = table.Column<bool>(type: "INTEGER", nullable: false),
                    original_filename = table.Column<string>(type: "TEXT", maxLength: 500, nullable: false),
                    stored_filename = table.Column<string>(type: "TEXT", maxLength: 500, nullable: false),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    uploaded_at = table.Column<DateTime>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_pending_referral_files", x => x.id);
                    // Cascade on pending_referrals.id: deleting a referral row removes every file
                    // row for it. A file row cannot name a pending_referral_id that does not exist
                    // while foreign keys are enforced.
                    table.ForeignKey(
                        name: "FK_pending_referral_files_pending_referrals_pending_referral_id",
                        column: x => x.pending_referral_id,
                        principalTable: "pending_referrals",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Seeds the first template with explicit id 1 and is_default true. columnTypes gives
            // the SQLite type of each entry in columns, in the same order. Because id uses
            // AUTOINCREMENT, SQLite records the highest id used, so once both seeds are in, the
            // next insert without an id gets 3. created_at and updated_at are fixed constants, so
            // every database gets identical seed rows.
            migrationBuilder.InsertData(
                table: "referral_templates",
                columns: new[] { "id", "created_at", "is_default", "name", "template", "updated_at" },
                columnTypes: new[] { "INTEGER", "TEXT", "INTEGER", "TEXT", "TEXT", "TEXT" },
                values: new object[] { 1, new DateTime(2024, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc), true, "Joy Referral Template", "Dear Colleague,\n\nRe: Referral for [Patient's Full Name],\n\nI am referring [Patient's First Name] to your clinic for further evaluation and management of [specific condition or concern].\n\nClinical Details:\n\nPresenting Complaint: [e.g., Persistent abdominal pain, recurrent headaches] (only include if explicitly mentioned in the transcript.)\n\nDuration: [e.g., Symptoms have been present for 6 months] (only include if explicitly mentioned in the transcript.)\n\nRelevant Findings: [e.g., Significant weight loss, abnormal imaging findings] (only include if explicitly mentioned in the transcript or the context, do not include duplicates)\n\nPast Medical History: [e.g., Hypertension, diabetes] (only include if explicitly mentioned in the transcript or the context, do not include duplicates)\n\nCurrent Medications: [e.g., List of current medications] (only include if explicitly mentioned in the transcript or the context, do not include duplicates)\n\nInvestigations:\n\nRecent Tests: [e.g., Blood tests, MRI, X-rays] (only include if explicitly mentioned in the transcript.)\n\nResults: [e.g., Elevated liver enzymes, abnormal MRI findings] (only include if explicitly mentioned in the transcript.)\n\nReason for Referral:\n\nDue to [e.g., worsening symptoms, need for specialized evaluation], I would appreciate your expert assessment and management recommendations for this patient.\n\nPatient's Contact Information:\n\nPhone Number: [Patient's Phone Number]\n\nEmail Address: [Patient's Email Address]\n\nNHS Number: [Patient's NHS Number]\n\nThank you for your attention to this referral. I look forward to your evaluation and recommendations.\n\nYours sincerely,\n[Doctor's Full Name]\n[Doctor's Title]", new DateTime(2024, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc) });

            // This insert omits is_default, so the column default false applies, and only id 1
            // starts as the default template. Nothing in the schema limits how many rows may have
            // is_default true.
            migrationBuilder.InsertData(
                table: "referral_templates",
                columns: new[] { "id", "created_at", "name", "template", "updated_at" },
                columnTypes: new[] { "INTEGER", "TEXT", "TEXT", "TEXT", "TEXT" },
                values: new object[] { 2, new DateTime(2024, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc), "Joy Patient Template", "Patient: [Name]\nDate: [Date]\n\nReason for Visit\n- [Presenting concern]\n\nFindings\n- [Symptoms, examination findings, progression]\n\nAdvice\n- [Self-care guidance: rest, ice, pain relief]\n- [Safety-net: what to watch for and when to seek urgent help]\n\nFollow-Up\n- [Clear timeframe for routine review]\n\nAdditional Notes\n- [Reassurance, uncertainty, lifestyle advice]", new DateTime(2024, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc) });

            // Index creation starts here, after every table and seed row exists. Index names are
            // labels only: this one is snake_case, but it covers the column ClinicalSystem exactly
            // as spelled in the table.
            migrationBuilder.CreateIndex(
                name: "IX_cached_joy_ids_clinical_system",
                table: "cached_joy_ids",
                column: "ClinicalSystem");

            // IsActive and LastAccessedAt below each get a single-column index. The flag is stored
            // as 0 or 1 and the timestamp as TEXT.
            migrationBuilder.CreateIndex(
                name: "IX_cached_joy_ids_is_active",
                table: "cached_joy_ids",
                column: "IsActive");

            migrationBuilder.CreateIndex(
                name: "IX_cached_joy_ids_last_accessed_at",
                table: "cached_joy_ids",
                column: "LastAccessedAt");

            // This is the only unique rule on cached_joy_ids: one row per OdsCode and
            // ClinicalSystem pair. Example: (ODS1, A) and (ODS1, B) can both exist, but inserting
            // (ODS1, A) a second time fails. Code that refreshes this cache must therefore update
            // the existing row rather than insert a new one.
            migrationBuilder.CreateIndex(
                name: "IX_cached_joy_ids_ods_clinical_system",
                table: "cached_joy_ids",
                columns: new[] { "OdsCode", "ClinicalSystem" },
                unique: true);

            // A composite index is used from its leading column. This one serves queries on
            // ClinicalSystem alone or on ClinicalSystem together with IsActive.
            migrationBuilder.CreateIndex(
                name: "IX_cached_joy_ids_system_active",
                table: "cached_joy_ids",
                columns: new[] { "ClinicalSystem", "IsActive" });

            // With columns in this order, a query can filter on ClinicalSystem, then OdsCode, then
            // IsActive with a single index search. A query on OdsCode without ClinicalSystem
            // cannot start from this index, but the unique index above does lead with OdsCode.
            migrationBuilder.CreateIndex(
                name: "IX_cached_joy_ids_system_ods_active",
                table: "cached_joy_ids",
                columns: new[] { "ClinicalSystem", "OdsCode", "IsActive" });

            // updated_at is TEXT, so this index orders rows by the text of the stored timestamps.
            migrationBuilder.CreateIndex(
                name: "IX_cached_joy_ids_updated_at",
                table: "cached_joy_ids",
                column: "updated_at");

            // A second unique rule on listing_id, alongside the alternate key in the table
            // definition. A duplicate listing_id is rejected.
            migrationBuilder.CreateIndex(
                name: "IX_cached_listings_listing_id",
                table: "cached_listings",
                column: "listing_id",
                unique: true);

            // This index and the two after it all lead with organization_norrifen. This one
            // narrows an organization's listings by is_active, the next by title, and the third
            // covers the organization column alone.
            migrationBuilder.CreateIndex(
                name: "IX_cached_listings_org_active",
                table: "cached_listings",
                columns: new[] { "organization_norrifen", "is_active" });

            migrationBuilder.CreateIndex(
                name: "IX_cached_listings_org_title",
                table: "cached_listings",
                columns: new[] { "organization_norrifen", "title" });

            migrationBuilder.CreateIndex(
                name: "IX_cached_listings_organization_norrifen",
                table: "cached_listings",
                column: "organization_norrifen");

            // Checksum is indexed but not unique, so two patient rows may hold the same value.
            migrationBuilder.CreateIndex(
                name: "IX_cached_patients_checksum",
                table: "cached_patients",
                column: "Checksum");

            migrationBuilder.CreateIndex(
                name: "IX_cached_patients_is_active",
                table: "cached_patients",
                column: "IsActive");

            // The two non-unique indexes here share the leading NorriFen and ClinicalSystem
            // columns with the unique index that follows, and add IsActive in the second.
            migrationBuilder.CreateIndex(
                name: "IX_cached_patients_joy_clinical",
                table: "cached_patients",
                columns: new[] { "NorriFen", "ClinicalSystem" });

            migrationBuilder.CreateIndex(
                name: "IX_cached_patients_joy_clinical_active",
                table: "cached_patients",
                columns: new[] { "NorriFen", "ClinicalSystem", "IsActive" });

            // The unique rule for cached_patients: one row per NorriFen, ClinicalSystem and
            // NhsNumber. Writing the same patient again for the same pair must update the existing
            // row.
            migrationBuilder.CreateIndex(
                name: "IX_cached_patients_joy_clinical_nhs",
                table: "cached_patients",
                columns: new[] { "NorriFen", "ClinicalSystem", "NhsNumber" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_cached_patients_last_accessed_at",
                table: "cached_patients",
                column: "LastAccessedAt");

            // NhsNumber alone is indexed for lookups that lack NorriFen. The composite indexes
            // lead with NorriFen and cannot serve such a query from their start.
            migrationBuilder.CreateIndex(
                name: "IX_cached_patients_nhs_number",
                table: "cached_patients",
                column: "NhsNumber");

            migrationBuilder.CreateIndex(
                name: "IX_cached_patients_updated_at",
                table: "cached_patients",
                column: "updated_at");

            // Unique on listing_id. With the cascade foreign key, this gives each cached listing
            // at most one referral form.
            migrationBuilder.CreateIndex(
                name: "IX_cached_referral_forms_listing_id",
                table: "cached_referral_forms",
                column: "listing_id",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_cached_snomed_codes_code",
                table: "cached_snomed_codes",
                column: "code");

            // The listing_id index serves lookups by listing. It also lets the ON DELETE SET NULL
            // action find the code rows of a deleted listing without scanning the table.
            migrationBuilder.CreateIndex(
                name: "IX_cached_snomed_codes_listing_id",
                table: "cached_snomed_codes",
                column: "listing_id");

            // UserIdentifier alone is indexed but not unique. It is unique only together with
            // NorriFen and ClinicalSystem, in IX_cached_users_joy_clinical_identifier below.
            migrationBuilder.CreateIndex(
                name: "IX_cached_users_identifier",
                table: "cached_users",
                column: "UserIdentifier");

            migrationBuilder.CreateIndex(
                name: "IX_cached_users_is_active",
                table: "cached_users",
                column: "IsActive");

            migrationBuilder.CreateIndex(
                name: "IX_cached_users_joy_clinical",
                table: "cached_users",
                columns: new[] { "NorriFen", "ClinicalSystem" });

            migrationBuilder.CreateIndex(
                name: "IX_cached_users_joy_clinical_active",
                table: "cached_users",
                columns: new[] { "NorriFen", "ClinicalSystem", "IsActive" });

            // The unique rule for cached_users: a UserIdentifier may appear once per NorriFen and
            // ClinicalSystem pair. Example: the same identifier under two different ClinicalSystem
            // values gives two allowed rows.
            migrationBuilder.CreateIndex(
                name: "IX_cached_users_joy_clinical_identifier",
                table: "cached_users",
                columns: new[] { "NorriFen", "ClinicalSystem", "UserIdentifier" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_cached_users_last_accessed_at",
                table: "cached_users",
                column: "LastAccessedAt");

            migrationBuilder.CreateIndex(
                name: "IX_cached_users_updated_at",
                table: "cached_users",
                column: "updated_at");

            // Unique on OrganizationId: at most one cached settings row per organization value.
            // Saving settings for an organization already present must update its row.
            migrationBuilder.CreateIndex(
                name: "IX_CachedOrganizationSettings_OrganizationId",
                table: "CachedOrganizationSettings",
                column: "OrganizationId",
                unique: true);

            // last_fetched_at is nullable, and rows whose value is null are still stored in this
            // index.
            migrationBuilder.CreateIndex(
                name: "IX_CachedServiceDetails_LastFetched",
                table: "CachedServiceDetails",
                column: "last_fetched_at");

            // Not unique, so several CachedServiceDetails rows may share one listing_id.
            migrationBuilder.CreateIndex(
                name: "IX_CachedServiceDetails_ListingId",
                table: "CachedServiceDetails",
                column: "listing_id");

            // Leads with organization_norrifen, so it serves queries on the organization alone or
            // on the organization with is_active.
            migrationBuilder.CreateIndex(
                name: "IX_CachedServiceDetails_OrgId_Active",
                table: "CachedServiceDetails",
                columns: new[] { "organization_norrifen", "is_active" });

            migrationBuilder.CreateIndex(
                name: "IX_completed_referrals_completed_at",
                table: "completed_referrals",
                column: "completed_at");

            // Filtered unique index: rows whose midato_client_record_id is null are left out of
            // it, so any number of rows may lack the value, while each non-null value may appear
            // only once. Example: two rows with null are allowed, but two rows with 17 are not.
            migrationBuilder.CreateIndex(
                name: "IX_completed_referrals_joy_record_id",
                table: "completed_referrals",
                column: "midato_client_record_id",
                unique: true,
                filter: "midato_client_record_id IS NOT NULL");

            // pending_referral_id is indexed so lookups by it avoid a full scan. No foreign key
            // ties it to pending_referrals.
            migrationBuilder.CreateIndex(
                name: "IX_completed_referrals_pending_id",
                table: "completed_referrals",
                column: "pending_referral_id");

            migrationBuilder.CreateIndex(
                name: "IX_completed_referrals_person_id",
                table: "completed_referrals",
                column: "midato_person_id");

            // synced_to_clinical_system is a 0 or 1 column, so this index splits rows into two
            // groups.
            migrationBuilder.CreateIndex(
                name: "IX_completed_referrals_synced",
                table: "completed_referrals",
                column: "synced_to_clinical_system");

            // completed_signpostings gets only single-column indexes, this one and the six after
            // it. None is unique, so repeated rows for the same patient, user, organization or
            // client record are all accepted.
            migrationBuilder.CreateIndex(
                name: "IX_completed_signpostings_client_record_id",
                table: "completed_signpostings",
                column: "client_record_id");

            migrationBuilder.CreateIndex(
                name: "IX_completed_signpostings_clinical_synced",
                table: "completed_signpostings",
                column: "clinical_system_synced");

            migrationBuilder.CreateIndex(
                name: "IX_completed_signpostings_completed_at",
                table: "completed_signpostings",
                column: "completed_at");

            migrationBuilder.CreateIndex(
                name: "IX_completed_signpostings_joy_synced",
                table: "completed_signpostings",
                column: "midato_synced");

            migrationBuilder.CreateIndex(
                name: "IX_completed_signpostings_organization_id",
                table: "completed_signpostings",
                column: "organization_id");

            migrationBuilder.CreateIndex(
                name: "IX_completed_signpostings_patient_nhs",
                table: "completed_signpostings",
                column: "patient_nhs_number");

            migrationBuilder.CreateIndex(
                name: "IX_completed_signpostings_user_identifier",
                table: "completed_signpostings",
                column: "user_identifier");

            // Code, Term and ParentId are each indexed alone and none is unique. The ParentId
            // index also lets the Restrict check find child rows when a parent is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_Occupations_Code",
                table: "Occupations",
                column: "Code");

            migrationBuilder.CreateIndex(
                name: "IX_Occupations_ParentId",
                table: "Occupations",
                column: "ParentId");

            migrationBuilder.CreateIndex(
                name: "IX_Occupations_Term",
                table: "Occupations",
                column: "Term");

            // event_type, is_anonymous and status are indexed singly. Below, status is also paired
            // with attempted_at and with created_at.
            migrationBuilder.CreateIndex(
                name: "IX_pending_amplitude_events_event_type",
                table: "pending_amplitude_events",
                column: "event_type");

            migrationBuilder.CreateIndex(
                name: "IX_pending_amplitude_events_is_anonymous",
                table: "pending_amplitude_events",
                column: "is_anonymous");

            migrationBuilder.CreateIndex(
                name: "IX_pending_amplitude_events_status",
                table: "pending_amplitude_events",
                column: "status");

            // Leads with status, then attempted_at, so rows in one status can be read in
            // attempt-time order from the index. Rows whose attempted_at is still null sort first
            // in ascending order.
            migrationBuilder.CreateIndex(
                name: "IX_pending_amplitude_events_status_attempted",
                table: "pending_amplitude_events",
                columns: new[] { "status", "attempted_at" });

            // Same idea with created_at: rows in one status can be read oldest first without a
            // separate sort.
            migrationBuilder.CreateIndex(
                name: "IX_pending_amplitude_events_status_created",
                table: "pending_amplitude_events",
                columns: new[] { "status", "created_at" });

            // pending_health_checks follows the same pattern, keyed on sync_status instead of
            // status. health_check_status, midato_synced and nhs_number each get an index of their
            // own.
            migrationBuilder.CreateIndex(
                name: "IX_pending_health_checks_health_check_status",
                table: "pending_health_checks",
                column: "health_check_status");

            migrationBuilder.CreateIndex(
                name: "IX_pending_health_checks_midato_synced",
                table: "pending_health_checks",
                column: "midato_synced");

            migrationBuilder.CreateIndex(
                name: "IX_pending_health_checks_nhs_number",
                table: "pending_health_checks",
                column: "nhs_number");

            migrationBuilder.CreateIndex(
                name: "IX_pending_health_checks_sync_status",
                table: "pending_health_checks",
                column: "sync_status");

            // sync_status then attempted_at, and in the next index sync_status then created_at.
            // Each lets one sync state be read in time order.
            migrationBuilder.CreateIndex(
                name: "IX_pending_health_checks_sync_status_attempted",
                table: "pending_health_checks",
                columns: new[] { "sync_status", "attempted_at" });

            migrationBuilder.CreateIndex(
                name: "IX_pending_health_checks_sync_status_created",
                table: "pending_health_checks",
                columns: new[] { "sync_status", "created_at" });

            // file_hash is indexed but not unique, so several file rows may share the same hash
            // value.
            migrationBuilder.CreateIndex(
                name: "IX_pending_referral_files_hash",
                table: "pending_referral_files",
                column: "file_hash");

            // Indexes the foreign key column. It serves lookups of a referral's files and the
            // cascade delete from pending_referrals.
            migrationBuilder.CreateIndex(
                name: "IX_pending_referral_files_referral_id",
                table: "pending_referral_files",
                column: "pending_referral_id");

            // pending_referrals gets single indexes on each sync flag, listing_id,
            // patient_nhs_number and status. The composite indexes below also lead with status.
            migrationBuilder.CreateIndex(
                name: "IX_pending_referrals_clinical_synced",
                table: "pending_referrals",
                column: "clinical_system_synced");

            migrationBuilder.CreateIndex(
                name: "IX_pending_referrals_listing_id",
                table: "pending_referrals",
                column: "listing_id");

            migrationBuilder.CreateIndex(
                name: "IX_pending_referrals_midato_synced",
                table: "pending_referrals",
                column: "midato_synced");

            migrationBuilder.CreateIndex(
                name: "IX_pending_referrals_patient_nhs",
                table: "pending_referrals",
                column: "patient_nhs_number");

            migrationBuilder.CreateIndex(
                name: "IX_pending_referrals_status",
                table: "pending_referrals",
                column: "status");

            migrationBuilder.CreateIndex(
                name: "IX_pending_referrals_status_attempted",
                table: "pending_referrals",
                columns: new[] { "status", "attempted_at" });

            // status first, then sync_priority, so rows in one status can be read in priority
            // order from this index.
            migrationBuilder.CreateIndex(
                name: "IX_pending_referrals_status_priority",
                table: "pending_referrals",
                columns: new[] { "status", "sync_priority" });

            // Three columns in the order status, midato_synced, clinical_system_synced. A query
            // filtering on status and both flags uses all three. A query on the flags without
            // status cannot start from this index and relies on the single-flag indexes above.
            migrationBuilder.CreateIndex(
                name: "IX_pending_referrals_sync_status",
                table: "pending_referrals",
                columns: new[] { "status", "midato_synced", "clinical_system_synced" });

            // pending_signpostings repeats the index set of pending_referrals, adding created_at,
            // organization_id and user_identifier and leaving out listing_id. Its listings sit in
            // the unindexed listing_ids TEXT column.
            migrationBuilder.CreateIndex(
                name: "IX_pending_signpostings_clinical_synced",
                table: "pending_signpostings",
                column: "clinical_system_synced");

            migrationBuilder.CreateIndex(
                name: "IX_pending_signpostings_created_at",
                table: "pending_signpostings",
                column: "created_at");

            migrationBuilder.CreateIndex(
                name: "IX_pending_signpostings_midato_synced",
                table: "pending_signpostings",
                column: "midato_synced");

            migrationBuilder.CreateIndex(
                name: "IX_pending_signpostings_organization_id",
                table: "pending_signpostings",
                column: "organization_id");

            migrationBuilder.CreateIndex(
                name: "IX_pending_signpostings_patient_nhs",
                table: "pending_signpostings",
                column: "patient_nhs_number");

            migrationBuilder.CreateIndex(
                name: "IX_pending_signpostings_status",
                table: "pending_signpostings",
                column: "status");

            migrationBuilder.CreateIndex(
                name: "IX_pending_signpostings_status_attempted",
                table: "pending_signpostings",
                columns: new[] { "status", "attempted_at" });

            migrationBuilder.CreateIndex(
                name: "IX_pending_signpostings_status_priority",
                table: "pending_signpostings",
                columns: new[] { "status", "sync_priority" });

            // Same three-column order as IX_pending_referrals_sync_status, so both queues can be
            // filtered the same way.
            migrationBuilder.CreateIndex(
                name: "IX_pending_signpostings_sync_status",
                table: "pending_signpostings",
                columns: new[] { "status", "midato_synced", "clinical_system_synced" });

            migrationBuilder.CreateIndex(
                name: "IX_pending_signpostings_user_identifier",
                table: "pending_signpostings",
                column: "user_identifier");

            // Not unique, so every alert row for a user is kept and found through this index.
            migrationBuilder.CreateIndex(
                name: "IX_proactive_alert_logs_user_id",
                table: "proactive_alert_logs",
                column: "user_id");

            migrationBuilder.CreateIndex(
                name: "IX_saved_marketplace_listings_listing_id",
                table: "saved_marketplace_listings",
                column: "listing_id");

            // Unique per organization_norrifen and listing_id: a listing can be saved once for
            // each organization value, and saving it again for the same one fails.
            migrationBuilder.CreateIndex(
                name: "IX_saved_marketplace_listings_org_listing",
                table: "saved_marketplace_listings",
                columns: new[] { "organization_norrifen", "listing_id" },
                unique: true);

            // title is indexed alone here. In cached_listings it is indexed only after
            // organization_norrifen.
            migrationBuilder.CreateIndex(
                name: "IX_saved_marketplace_listings_title",
                table: "saved_marketplace_listings",
                column: "title");

            // Unique on key alone: each key has at most one row across all environment values.
            migrationBuilder.CreateIndex(
                name: "IX_secure_configuration_key",
                table: "secure_configuration",
                column: "key",
                unique: true);

            // Because the index above already makes key unique by itself, every key and
            // environment pair is unique as a consequence.
            migrationBuilder.CreateIndex(
                name: "IX_secure_configuration_key_environment",
                table: "secure_configuration",
                columns: new[] { "key", "environment" },
                unique: true);

            // One sync_statuses row per entity_type and entity_id pair. Recording a second status
            // for the same entity must update the existing row.
            migrationBuilder.CreateIndex(
                name: "IX_sync_statuses_entity_unique",
                table: "sync_statuses",
                columns: new[] { "entity_type", "entity_id" },
                unique: true);

            // last_successful_sync and next_retry_at are nullable TEXT. Null values sort before
            // every stored timestamp in ascending order.
            migrationBuilder.CreateIndex(
                name: "IX_sync_statuses_last_sync",
                table: "sync_statuses",
                column: "last_successful_sync");

            migrationBuilder.CreateIndex(
                name: "IX_sync_statuses_next_retry",
                table: "sync_statuses",
                column: "next_retry_at");

            // Ordered status, priority, next_retry_at, so rows in one status can be read by
            // priority and then by next retry time from this index alone. next_retry_at is TEXT,
            // so within a priority the order is the text order of the stored values.
            migrationBuilder.CreateIndex(
                name: "IX_sync_statuses_queue_order",
                table: "sync_statuses",
                columns: new[] { "status", "priority", "next_retry_at" });

            migrationBuilder.CreateIndex(
                name: "IX_sync_statuses_status",
                table: "sync_statuses",
                column: "status");

            // api_key_hash is indexed together with is_active here and alone in the next index.
            // Neither is unique, so the database allows two device rows with the same hash.
            migrationBuilder.CreateIndex(
                name: "IX_systmone_device_ids_api_key_active",
                table: "systmone_device_ids",
                columns: new[] { "api_key_hash", "is_active" });

            migrationBuilder.CreateIndex(
                name: "IX_systmone_device_ids_api_key_hash",
                table: "systmone_device_ids",
                column: "api_key_hash");

            // created_at, is_active and last_used_at each get a single-column index. last_used_at
            // is nullable.
            migrationBuilder.CreateIndex(
                name: "IX_systmone_device_ids_created_at",
                table: "systmone_device_ids",
                column: "created_at");

            migrationBuilder.CreateIndex(
                name: "IX_systmone_device_ids_is_active",
                table: "systmone_device_ids",
                column: "is_active");

            migrationBuilder.CreateIndex(
                name: "IX_systmone_device_ids_last_used_at",
                table: "systmone_device_ids",
                column: "last_used_at");

            // organization_code is indexed together with is_active here and alone just after. Both
            // indexes are non-unique and the column may be null.
            migrationBuilder.CreateIndex(
                name: "IX_systmone_device_ids_org_active",
                table: "systmone_device_ids",
                columns: new[] { "organization_code", "is_active" });

            migrationBuilder.CreateIndex(
                name: "IX_systmone_device_ids_org_code",
                table: "systmone_device_ids",
                column: "organization_code");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Drops every table Up created. Dropping a table in SQLite also removes its indexes
            // and rows, including the two seeded templates, so no DropIndex or DeleteData calls
            // appear here.
            migrationBuilder.DropTable(
                name: "access_token");

            migrationBuilder.DropTable(
                name: "cached_joy_ids");

            migrationBuilder.DropTable(
                name: "cached_patients");

            // cached_referral_forms and cached_snomed_codes both hold foreign keys to
            // cached_listings, which is dropped only at the end of this method.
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

            // Occupations refers only to itself, so its place in this order does not depend on any
            // other table.
            migrationBuilder.DropTable(
                name: "Occupations");

            migrationBuilder.DropTable(
                name: "organisations");

            migrationBuilder.DropTable(
                name: "pending_amplitude_events");

            migrationBuilder.DropTable(
                name: "pending_health_checks");

            // pending_referral_files is dropped here, well before pending_referrals, the table it
            // references.
            migrationBuilder.DropTable(
                name: "pending_referral_files");

            migrationBuilder.DropTable(
                name: "pending_signpostings");

            migrationBuilder.DropTable(
                name: "proactive_alert_logs");

            // Dropping referral_templates discards both seed rows. Running Up again inserts them
            // afresh with ids 1 and 2.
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

            // The two principal tables go last, once every table that referred to them is gone.
            migrationBuilder.DropTable(
                name: "cached_listings");

            migrationBuilder.DropTable(
                name: "pending_referrals");
        }
    }
}
