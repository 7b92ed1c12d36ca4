/*
 * Holds the database-mapped cache entities for listings, patients, referral forms, service
 * details, codes, completed referrals and signposting, plus three plain helper classes. Large
 * payloads such as whole records, question sets and images are kept as JSON or base64 strings in
 * TEXT columns, next to a few summary fields. Patient and user entries track freshness on two
 * separate clocks: IsExpired measures age since the inherited UpdatedAt, and IsStale measures time
 * since the last RecordAccess call. GenericReferralAnswer reshapes answer data for form
 * submission, CacheTableInfo formats table sizes for display, and CachedUser converts to and from
 * the User model.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace VelraTix.Core.Models.OfflineReferral;

/// <summary>
/// Cache entity for listings data.
/// </summary>
public class CachedListing : EntityBase
{
    [Required]
    [MaxLength(255)]
    [Column("organization_norrifen")]
    public string OrganizationNorriFen { get; set; } = string.Empty;
    
    [Column("listing_id")]
    public int ListingId { get; set; }

    [Required]
    [MaxLength(500)]
    [Column("title")]
    public string Title { get; set; } = string.Empty;

    [MaxLength(500)] 
    [Column("organisation_name")]
    public string? OrganisationName { get; set; }

    [Column("description", TypeName = "TEXT")]
    public string? Description { get; set; }

    [MaxLength(1000)]
    [Column("image_url")]
    public string? ImageUrl { get; set; }

    [MaxLength(100)]
    [Column("referral_type")]
    public string? ReferralType { get; set; }

    [MaxLength(500)] 
    [Column("refer_to")]
    public string? ReferTo { get; set; }

    /// <summary>
    /// The whole listing is stored as one serialized JSON string in an unbounded TEXT column, next
    /// to the summary fields above.
    /// </summary>
    [Column("full_listing_data", TypeName = "TEXT")]
    public string? FullListingDataJson { get; set; }

    /// <summary>
    /// The thumbnail is kept inline as base64 text, which is about a third larger than the raw
    /// image bytes.
    /// </summary>
    [Column("thumbnail_image_base64", TypeName = "TEXT")]
    public string? ThumbnailImageBase64 { get; set; }

    /// <summary>
    /// New rows start active unless a caller clears the flag.
    /// </summary>
    [Required]
    [Column("is_active")]
    public bool IsActive { get; set; } = true;
}

/// <summary>
/// Cache entity for patients.
/// </summary>
public class CachedPatient : EntityBase
{
    /// <summary>
    /// This entity has no Column attributes, so its columns take the property names under whatever
    /// conventions the context applies.
    /// </summary>
    [Required]
    [MaxLength(100)]
    public string NorriFen { get; set; } = string.Empty;

    [Required]
    [MaxLength(50)]
    public string ClinicalSystem { get; set; } = string.Empty;

    [MaxLength(100)]
    public string? FirstName { get; set; }

    [MaxLength(100)]
    public string? LastName { get; set; }

    [Required]
    [MaxLength(20)]
    public string NhsNumber { get; set; } = string.Empty;

    [Required]
    public string PatientRecordJson { get; set; } = string.Empty;

    /// <summary>
    /// A length of 32 fits the output of CalculateChecksum exactly: a 16-byte hash written as two
    /// lowercase hex characters per byte.
    /// </summary>
    [Required]
    [MaxLength(32)]
    public string Checksum { get; set; } = string.Empty;

    /// <summary>
    /// IsStale compares against this value. With the default of 12 hours, a patient last read 13
    /// hours ago is stale. A patient never passed to RecordAccess keeps DateTime.MinValue and is
    /// always stale. IsExpired instead uses the inherited UpdatedAt with a strict greater-than, so
    /// an entry exactly 24 hours old is not yet expired.
    /// </summary>
    public DateTime LastAccessedAt { get; set; }

    public int AccessCount { get; set; }

    public bool IsActive { get; set; } = true;

    /// <summary>
    /// Check if patient data is expired.
    /// </summary>
    public bool IsExpired(int ttlHours = 24) =>
        DateTime.UtcNow.Subtract(UpdatedAt).TotalHours > ttlHours;

    /// <summary>
    /// Check if patient needs background refresh.
    /// </summary>
    public bool IsStale(int staleHours = 12) =>
        DateTime.UtcNow.Subtract(LastAccessedAt).TotalHours > staleHours;

    /// <summary>
    /// Mark patient as accessed.
    /// </summary>
    public void RecordAccess()
    {
        // Only the access clock moves, and UpdatedAt is left alone, so reading an entry delays
        // IsStale but never IsExpired. The change exists in memory until the caller saves.
        LastAccessedAt = DateTime.UtcNow;
        AccessCount++;
    }

    /// <summary>
    /// Calculate checksum for patient data.
    /// </summary>
    public static string CalculateChecksum(string patientRecord)
    {
        // The using declaration disposes the hash instance once the single ComputeHash call
        // returns.
        using var md5 = MD5.Create();
        // Hashing the UTF-8 bytes makes equal record text give an equal checksum. A null record
        // makes GetBytes throw ArgumentNullException.
        var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(patientRecord));
        // BitConverter yields dash-separated uppercase pairs such as "0A-1B-…". Removing the
        // dashes and lowercasing gives "0a1b…", 32 characters in all.
        return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
    }
}

/// <summary>
/// Cache entity for referral forms.
/// </summary>
public class CachedReferralForm : EntityBase
{
    [Required]
    [Column("listing_id")]
    public int ListingId { get; set; }

    [Column("access_criteria", TypeName = "TEXT")]
    public string? AccessCriteria { get; set; }

    /// <summary>
    /// Standard questions are required JSON text, while the custom questions below may be null.
    /// </summary>
    [Required]
    [Column("standard_referral_questions", TypeName = "TEXT")]
    public string StandardReferralQuestionsJson { get; set; } = string.Empty;

    [Column("custom_referral_questions", TypeName = "TEXT")]
    public string? CustomReferralQuestionsJson { get; set; }

    [Required]
    [Column("is_active")]
    public bool IsActive { get; set; } = true;
    
    // Navigation properties
    public virtual CachedListing CachedListing { get; set; } = null!;
}

/// <summary>
/// Cache entity for service details and images.
/// </summary>
public class CachedServiceDetails : EntityBase
{
    [Required]
    [MaxLength(255)]
    [Column("organization_norrifen")]
    public string OrganizationNorriFen { get; set; } = string.Empty;

    [Required]
    [Column("listing_id")]
    public int ListingId { get; set; }

    [Column("full_service_details_json", TypeName = "TEXT")]
    public string? FullServiceDetailsJson { get; set; }

    /// <summary>
    /// The main image and the gallery are each held as a single text value. The gallery is one JSON
    /// string rather than separate rows.
    /// </summary>
    [Column("main_image_base64", TypeName = "TEXT")]
    public string? MainImageBase64 { get; set; }

    [Column("gallery_images_base64_json", TypeName = "TEXT")]
    public string? GalleryImagesBase64Json { get; set; }

    /// <summary>
    /// This value stays null until a caller sets it, so null marks details with no recorded fetch
    /// time.
    /// </summary>
    [Column("last_fetched_at")]
    public DateTime? LastFetchedAt { get; set; }

    [Required]
    [Column("is_active")]
    public bool IsActive { get; set; } = true;
}

/// <summary>
/// A cached code and display-term pair. ListingId and the CachedListing navigation are both
/// nullable, so a code can exist without a listing.
/// </summary>
public class CachedSnomedCode : EntityBase
{
    [Required]
    [MaxLength(18)]
    [Column("code")]
    public string Code { get; set; } = string.Empty;

    [Required]
    [MaxLength(1000)]
    [Column("display_term")]
    public string DisplayTerm { get; set; } = string.Empty;

    [Column("listing_id")]
    public int? ListingId { get; set; }

    [Column("description", TypeName = "TEXT")]
    public string? Description { get; set; }

    /// <summary>
    /// SystemUrl defaults to the SNOMED CT system identifier and, unlike Code, has no MaxLength
    /// bound.
    /// </summary>
    [Column("system_url")]
    public string SystemUrl { get; set; } = "http://snomed.info/sct";

    [Required]
    [Column("is_active")]
    public bool IsActive { get; set; } = true;
    
    // Navigation properties
    public virtual CachedListing? CachedListing { get; set; }
}

/// <summary>
/// Cache entity for completed referral records.
/// </summary>
public class CompletedReferral : EntityBase
{
    /// <summary>
    /// The pending referral link and the three MidaTo identifiers are all optional, so a completed
    /// referral can be stored before any of them are known.
    /// </summary>
    [Column("pending_referral_id")]
    public int? PendingReferralId { get; set; }

    [Column("midato_client_record_id")]
    public int? MidaToClientRecordId { get; set; }

    [Column("midato_client_id")]
    public int? MidaToClientId { get; set; }

    [MaxLength(50)]
    [Column("midato_person_id")]
    public string? MidaToPersonId { get; set; }

    [Required]
    [MaxLength(1000)]
    [Column("title")]
    public string Title { get; set; } = string.Empty;

    [Column("content", TypeName = "TEXT")]
    public string? Content { get; set; }

    [Column("snomed_codes", TypeName = "TEXT")]
    public string? SnomedCodesJson { get; set; }

    /// <summary>
    /// The default is taken when the object is constructed, not when the row is saved.
    /// </summary>
    [Required]
    [Column("completed_at")]
    public DateTime CompletedAt { get; set; } = DateTime.UtcNow;

    /// <summary>
    /// The sync flag starts false, and the filing time and record id start null, until code
    /// elsewhere records the filing.
    /// </summary>
    [Column("synced_to_clinical_system")]
    public bool SyncedToClinicalSystem { get; set; } = false;

    [Column("clinical_system_filed_at")]
    public DateTime? ClinicalSystemFiledAt { get; set; }

    [Column("clinical_system_record_id")]
    public string? ClinicalSystemRecordId { get; set; }

    [Column("full_client_record_data", TypeName = "TEXT")]
    public string? FullClientRecordDataJson { get; set; }
    
    // Navigation properties
    public virtual PendingReferral? PendingReferral { get; set; }
}

/// <summary>
/// Cache entity for completed signposting records.
/// </summary>
public class CompletedSignposting : EntityBase
{
    [Required]
    [MaxLength(20)]
    [Column("patient_nhs_number")]
    public string PatientNhsNumber { get; set; } = string.Empty;

    [Required]
    [Column("listing_ids", TypeName = "TEXT")]
    public string ListingIdsJson { get; set; } = string.Empty; // JSON array of listing IDs

    [Required]
    [MaxLength(255)]
    [Column("user_identifier")]
    public string UserIdentifier { get; set; } = string.Empty;

    [Required]
    [MaxLength(255)]
    [Column("organization_id")]
    public string OrganizationId { get; set; } = string.Empty;

    [Column("completed_at")]
    public DateTime CompletedAt { get; set; } = DateTime.UtcNow;

    /// <summary>
    /// The two sync flags are independent, so a signposting record can be synced to one side and
    /// not the other.
    /// </summary>
    [Column("midato_synced")]
    public bool MidaToSynced { get; set; } = false;

    [Column("clinical_system_synced")]
    public bool ClinicalSystemSynced { get; set; } = false;

    [MaxLength(255)]
    [Column("client_record_id")]
    public string? ClientRecordId { get; set; }
}


/// <summary>
/// Generic referral answer class for form submission
/// </summary>
public class GenericReferralAnswer
{
    public int Id { get; set; }
    public string Label { get; set; } = string.Empty;
    public string FormField { get; set; } = string.Empty;
    public bool Required { get; set; }
    public bool IsCustom { get; set; }
    public int QuestionTypeId { get; set; }
    /// <summary>
    /// Value is typed as object so that it can carry either the raw string or a parsed list of
    /// strings.
    /// </summary>
    public object? Value { get; set; }

    /// <summary>
    /// Converts ReferralAnswerData to GenericReferralAnswer for form submission
    /// </summary>
    public static GenericReferralAnswer FromReferralAnswerData(ReferralAnswerData data)
    {
        var valueObj = (object?)data.Value;
        // A list parse is tried only when the value, after leading whitespace, begins with '['.
        // For example, "[\"a\",\"b\"]" becomes a two-item list, while "plain" stays a string.
        if (!string.IsNullOrEmpty(data.Value) && data.Value.TrimStart().StartsWith("["))
        {
            try
            {
                valueObj = JsonConvert.DeserializeObject<List<string>>(data.Value);
            }
            catch
            {
                // Text that looks like an array but does not parse, such as "[unclosed", falls
                // back to the raw string. The bare catch swallows any exception from the parse.
                valueObj = data.Value;
            }
        }
        
        // QuestionTypeId is always 2, whatever the input. A null Label or FormField becomes an
        // empty string.
        return new GenericReferralAnswer
        {
            Id = data.Id,
            Required = data.IsRequired,
            Label = data.Label ?? string.Empty,
            FormField = data.FormField ?? string.Empty,
            IsCustom = data.IsCustom,
            QuestionTypeId = 2, // Default QuestionType
            Value = valueObj
        };
    }
}

/// <summary>
/// Statistics for cached table information
/// </summary>
public class CacheTableInfo
{
    public string TableName { get; set; } = string.Empty;
    public int RecordCount { get; set; }
    public long SizeInBytes { get; set; }
    public DateTime LastUpdated { get; set; } = DateTime.UtcNow;
    
    /// <summary>
    /// The formatted size is recomputed from SizeInBytes on each read.
    /// </summary>
    public string FormattedSize => FormatBytes(SizeInBytes);
    
    private static string FormatBytes(long bytes)
    {
        string[] sizes = { "B", "KB", "MB", "GB" };
        double len = bytes;
        int order = 0;
        // The loop divides by 1024 at most three times. 1536 gives "1.5 KB" and 1023 gives "1023
        // B". Two terabytes stop at "2048 GB", and negative sizes stay in bytes.
        while (len >= 1024 && order < sizes.Length - 1)
        {
            order++;
            len = len / 1024;
        }
        // The "0.##" format keeps up to two decimals and drops trailing zeros.
        return $"{len:0.##} {sizes[order]}";
    }
}

/// <summary>
/// Cache entity for users
/// </summary>
public class CachedUser : EntityBase
{
    [Required]
    [MaxLength(100)]
    public string NorriFen { get; set; } = string.Empty;
    [Required]
    [MaxLength(50)]
    public string ClinicalSystem { get; set; } = string.Empty;
    [Required]
    [MaxLength(200)]
    public string UserIdentifier { get; set; } = string.Empty;
    [MaxLength(200)]
    public string? Email { get; set; }
    [MaxLength(50)]
    public string? Title { get; set; }
    [MaxLength(100)]
    public string? FirstName { get; set; }
    [MaxLength(100)]
    public string? LastName { get; set; }
    [MaxLength(200)]
    public string? JobRole { get; set; }
    public bool GeneratedEmail { get; set; }
    [MaxLength(100)]
    public string? OrganizationCode { get; set; }
    [MaxLength(200)]
    public string? OrganizationName { get; set; }
    /// <summary>
    /// As with patients, this stays DateTime.MinValue until RecordAccess runs, which makes a
    /// never-accessed user stale.
    /// </summary>
    public DateTime LastAccessedAt { get; set; }
    public int AccessCount { get; set; }
    public bool IsActive { get; set; } = true;

    /// <summary>
    /// Check if user data is expired
    /// </summary>
    public bool IsExpired(int ttlHours = 24) =>
        DateTime.UtcNow.Subtract(UpdatedAt).TotalHours > ttlHours;

    /// <summary>
    /// Check if user needs background refresh
    /// </summary>
    public bool IsStale(int staleHours = 12) =>
        DateTime.UtcNow.Subtract(LastAccessedAt).TotalHours > staleHours;

    /// <summary>
    /// Mark user as accessed
    /// </summary>
    public void RecordAccess()
    {
        LastAccessedAt = DateTime.UtcNow;
        AccessCount++;
    }

    /// <summary>
    /// Convert cached user back to User model
    /// </summary>
    public User ToUser()
    {
        // Null optional fields become empty strings. NorriFen, ClinicalSystem and the organization
        // fields are not carried into the User.
        return new User
        {
            Identifier = UserIdentifier,
            Email = Email ?? string.Empty,
            Title = Title ?? string.Empty,
            FirstName = FirstName ?? string.Empty,
            LastName = LastName ?? string.Empty,
            JobRole = JobRole ?? string.Empty,
            GeneratedEmail = GeneratedEmail
        };
    }

    /// <summary>
    /// Create cached user from User model
    /// </summary>
    public static CachedUser FromUser(User user, string norriFen, string clinicalSystem, ClinicalSystemOrganisation? organization = null)
    {
        // Without an organization, the code and name stay null. LastAccessedAt starts at now and
        // AccessCount at zero, so a freshly cached user is not stale.
        return new CachedUser
        {
            NorriFen = norriFen,
            ClinicalSystem = clinicalSystem,
            UserIdentifier = user.Identifier,
            Email = user.Email,
            Title = user.Title,
            FirstName = user.FirstName,
            LastName = user.LastName,
            JobRole = user.JobRole,
            GeneratedEmail = user.GeneratedEmail,
            OrganizationCode = organization?.Code,
            OrganizationName = organization?.Name,
            LastAccessedAt = DateTime.UtcNow,
            IsActive = true
        };
    }
}
