using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelraTix.Core.Models.MidaTo;
using static VelraTix.Core.Models.MidaTo.FiltersData;

namespace VelraTix.Core.Models;

/// <summary>
/// The user's settings row. Enums and dates are held as text, as UserDataSettings writes them.
/// </summary>
public class UserSettings : EntityBase
{
    [Column("specialty_role")]
    public string SpecialtyRole { get; set; }

    [Column("show_benefits_off_health_apps")]
    public bool ShowBenefitsOfHealthApps { get; set; }

    [Column("show_insights_info_box")]
    public bool ShowInsightsInfoBox { get; set; }

    [Column("s1_device_id")]
    public string S1DeviceId { get; set; }

    [Column("selected_service")]
    public string SelectedService { get; set; }

    [Column("upgrade_settings_version")]
    public bool UpgradeSettingsVersion { get; set; }

    [Required]
    [Column("summary_verbosity")]
    public string SummaryVerbosity { get; set; } = string.Empty;

    [Column("ad_disabled")]
    public bool AdDisabled { get; set; }

    [Required]
    [Column("ad_last_showed")]
    public string AdLastShowed { get; set; } = string.Empty;

    [Column("ad_showed_count")]
    public int AdShowedCount { get; set; }

    [Required]
    [Column("last_opened_widget_at")]
    public string LastOpenedWidgetAt { get; set; }

    [Required]
    [Column("last_shown_banner_at")]
    public string LastShownBannerAt { get; set; }

    [Required]
    [Column("practice_postcode")]
    public string PracticePostcode { get; set; } = string.Empty;

    [Column("service_radius_preference")]
    public int ServiceRadiusPreference { get; set; }

    [Required]
    [Column("service_pricing_preference")]
    public string ServicePricingPreference { get; set; } = string.Empty;

    [Required]
    [Column("service_sort_by_preference")]
    public string ServiceSortByPreference { get; set; } = string.Empty;

    [Required]
    [Column("service_setting_preference")]
    public string ServiceSettingPreference { get; set; } = string.Empty;

    /// <summary>
    /// Stored as JSON text (see VelraTixDbContext.OnModelCreating).
    /// </summary>
    [Required]
    [Column("service_categories_preference")]
    public List<ServiceItem> ServiceCategories { get; set; } = new();

    [Column("cached_user_identifier")]
    public string CachedUserIdentifier { get; set; }

    [Column("cached_user_email")]
    public string CachedUserEmail { get; set; }

    [Column("cached_user_title")]
    public string CachedUserTitle { get; set; }

    [Column("cached_user_first_name")]
    public string CachedUserFirstName { get; set; }

    [Column("cached_user_last_name")]
    public string CachedUserLastName { get; set; }

    [Column("cached_user_job_role")]
    public string CachedUserJobRole { get; set; }

    [Column("cached_user_generated_email")]
    public bool CachedUserGeneratedEmail { get; set; }
}
