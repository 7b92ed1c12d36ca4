/*
 * Keeps the user's preferences, search filters and referral templates in static state, and mirrors
 * them to the first row of the UserSettings table through an EF Core context factory. Each
 * settings exchange with the database goes through a JSON round trip: GetJsonString packs the
 * static fields into a Newtonsoft-serialized object that is read back as a UserSettings entity,
 * and SetJsonString unpacks an entity's JSON back into the statics. LoadSettings fills the statics
 * from the database, or seeds the table from them when it is empty. SaveSettings writes the
 * statics back and syncs referral templates by name. CacheUser and GetCachedUser store and rebuild
 * a User from cached columns on that same row.
 */
using System.Text.Json;
using VelraTix.Core.Models;
using VelraTix.Core.Models.MidaTo;
using VelraTix.Core.Enums;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using static VelraTix.Core.Models.MidaTo.FiltersData;

namespace VelraTix.Data.Settings;

public static class UserDataSettings
{
    /// <summary>
    /// Set only by InitializeLogger. CacheUser and GetCachedUser log through it with a
    /// null-conditional call, while LoadSettings, SaveSettings and SetJsonString call it directly.
    /// </summary>
    private static ILogger _logger;

    private static readonly string path = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        "VelraTix");

    private static readonly string filePath = Path.Combine(path, "UserDataSetting.json");

    /// <summary>
    /// Fallback returned by SpecialtyRole while specialtyRole is empty. It is never stored, because
    /// GetJsonString serializes the raw field instead.
    /// </summary>
    private static string defaultSpecialtyRole = "General Practitioner";
    private static string specialtyRole = "";
    private static bool showBenefitsOfHealthApps = true;
    private static bool showInsightsInfoBox = true;
    private static string s1DeviceID = "";
    private static string selectedService = "";
    private static bool upgradeSettingsVersion = true;
    private static SummaryVerbosity summaryVerbosity = SummaryVerbosity.Standard;
    private static List<ReferralTemplate> referralTemplates = new();
    /// <summary>
    /// The three ad fields have no public accessor. They change only when SetJsonString applies
    /// loaded settings, and they leave only through GetJsonString.
    /// </summary>
    private static bool adDisabled = false;
    private static DateTime adLastShowed = new(2025, 1, 1);
    private static int adShowedCount = 0;
    /// <summary>
    /// A shared, mutable filter object: SetJsonString writes its properties in place rather than
    /// replacing it, so any reference obtained from SearchFilters sees loaded values.
    /// </summary>
    private static FiltersData _searchFilters = new();

    /// <summary>
    /// User database Id
    /// </summary>
    public static int Id { get; set; } = 0;

    /// <summary>
    /// User's specialty role
    /// </summary>
    /// <example>General Practitioner</example>
    /// Defaults to "General Practitioner" if not set
    public static string SpecialtyRole
    {
        get
        {
            // A null or empty stored role falls back to the default. For example, assigning ""
            // makes this getter return General Practitioner while SpecialtyRoleSelected becomes
            // false.
            if (!string.IsNullOrEmpty(specialtyRole))
            {
                return specialtyRole;
            }

            return defaultSpecialtyRole;
        }
        set => specialtyRole = value;
    }

    /// <summary>
    /// Whether the user has selected a specialty role
    /// </summary>
    public static bool SpecialtyRoleSelected => !string.IsNullOrEmpty(specialtyRole);

    /// <summary>
    /// Whether or not to show the benefits of health apps
    /// </summary>
    public static bool ShowBenefitsOfHealthApps
    {
        get => showBenefitsOfHealthApps;
        set => showBenefitsOfHealthApps = value;
    }

    /// <summary>
    /// Whether or not to show the insights info box
    /// </summary>
    public static bool ShowInsightsInfoBox
    {
        get => showInsightsInfoBox;
        set => showInsightsInfoBox = value;
    }

    /// <summary>
    /// Date and time the widget was last opened
    /// </summary>
    public static DateTime LastOpenedWidgetAt { get; set; } = DateTime.Now;

    /// <summary>
    /// Date and time the banner was last shown
    /// </summary>
    public static DateTime LastShownBannerAt { get; set; } = DateTime.MinValue;

    /// <summary>
    /// Current S1 device ID
    /// </summary>
    public static string S1DeviceID
    {
        get => s1DeviceID;
        set => s1DeviceID = value;
    }

    /// <summary>
    /// Current service selected by the user
    /// </summary>
    public static string SelectedService
    {
        get => selectedService;
        set => selectedService = value;
    }

    /// <summary>
    /// Whether or not to upgrade the settings version
    /// (Used to migrate settings from old versions).
    /// Default to true.
    /// </summary>
    public static bool UpgradeSettingsVersion
    {
        get => upgradeSettingsVersion;
        set => upgradeSettingsVersion = value;
    }

    /// <summary>
    /// The verbosity level for summaries in responses from JoyDocs
    /// </summary>
    public static SummaryVerbosity SummaryVerbosity
    {
        get => summaryVerbosity;
        set => summaryVerbosity = value;
    }

    /// <summary>
    /// List of personal referral templates for the user.
    /// </summary>
    /// <value>List of referral templates</value>
    public static List<ReferralTemplate> ReferralTemplates
    {
        get => referralTemplates;
        // SaveSettings diffs whatever list is held here against the stored templates. If the list
        // is null, template syncing is skipped.
        set => referralTemplates = value;
    }

    /// <summary>
    /// Search filters for the user's selected service
    /// </summary>
    /// <value>Filters data object</value>
    public static FiltersData SearchFilters
    {
        get => _searchFilters;
        set => _searchFilters = value;
    }

    public static void InitializeLogger(ILogger logger)
    {
        // Call this before LoadSettings or SaveSettings so that their catch blocks have a logger
        // to write to.
        _logger = logger;
    }

    /// <summary>
    /// Load settings from the database. If the database holds no settings yet,
    /// then the current settings are stored in it.
    /// </summary>
    /// <param name="provider"></param>
    public static void LoadSettings(IServiceProvider provider)
    {
        // Resolved outside the try, so a missing factory registration reaches the caller instead
        // of being logged.
        var contextFactory = provider.GetRequiredService<IDbContextFactory<VelraTixDbContext>>();
        try
        {
            using (var context = contextFactory.CreateDbContext())
            {
                // On first run the table is empty, so the current statics become the stored row;
                // these are the defaults plus anything set before loading.
                if (!context.UserSettings.Any())
                {
                    // Migration path - transfer current in-memory settings to the database
                    var settings = JsonConvert.DeserializeObject<UserSettings>(GetJsonString());
                    context.UserSettings.Add(settings);
                    context.SaveChanges();
                    // Re-applying the inserted entity copies back any key the database assigned on
                    // insert, so Id matches the stored row.
                    SetJsonString(JsonConvert.SerializeObject(settings));
                }
                else
                {
                    // Only the first row is read. It is fetched untracked because it is only
                    // serialized and then discarded.
                    SetJsonString(JsonConvert.SerializeObject(context.UserSettings.AsNoTracking()
                        .FirstOrDefault()) ?? string.Empty);
                }

                // Load referral templates if they exist
                if (context.ReferralTemplates.Any())
                {
                    // When the table holds no templates, the in-memory list is left as it was
                    // rather than cleared.
                    ReferralTemplates = context.ReferralTemplates.ToList();
                }
            }
        }
        catch (Exception exception)
        {
            // The error is logged and swallowed. Whatever had already been applied to the statics
            // before the failure stays in place.
            _logger.LogError(exception, "Error loading user settings from database");
        }
    }

    /// <summary>
    /// Save settings to the database
    /// </summary>
    /// <param name="provider"></param>
    public static void SaveSettings(IServiceProvider provider)
    {
        var contextFactory = provider.GetRequiredService<IDbContextFactory<VelraTixDbContext>>();
        try
        {
            using (var context = contextFactory.CreateDbContext())
            {
                // Round-trips the statics through JSON to get an entity with the same values. The
                // cached user columns are absent from that JSON, so they keep whatever defaults
                // UserSettings gives them.
                var currentSettings = JsonConvert.DeserializeObject<UserSettings>(GetJsonString());
                // The first row is tracked here, so SaveChanges picks up edits made to it.
                var dbSettings = context.UserSettings.FirstOrDefault();

                if (dbSettings != null)
                {
                    // Copies the round-tripped values onto the tracked row one field at a time.
                    // CachedUserGeneratedEmail and UpdatedAt are not assigned, so they keep their
                    // stored values.
                    dbSettings.UpgradeSettingsVersion = currentSettings.UpgradeSettingsVersion;
                    dbSettings.SelectedService = currentSettings.SelectedService;
                    dbSettings.SpecialtyRole = currentSettings.SpecialtyRole;
                    dbSettings.S1DeviceId = currentSettings.S1DeviceId;
                    dbSettings.AdDisabled = currentSettings.AdDisabled;
                    dbSettings.AdLastShowed = currentSettings.AdLastShowed;
                    dbSettings.AdShowedCount = currentSettings.AdShowedCount;
                    dbSettings.ShowBenefitsOfHealthApps = currentSettings.ShowBenefitsOfHealthApps;
                    dbSettings.ShowInsightsInfoBox = currentSettings.ShowInsightsInfoBox;
                    dbSettings.SummaryVerbosity = currentSettings.SummaryVerbosity;
                    dbSettings.LastOpenedWidgetAt = currentSettings.LastOpenedWidgetAt;
                    dbSettings.LastShownBannerAt = currentSettings.LastShownBannerAt;
                    // The ?? keeps the stored cached user values when the round-tripped entity has
                    // none, so a settings save doesn't wipe what CacheUser wrote.
                    dbSettings.CachedUserIdentifier = currentSettings.CachedUserIdentifier ?? dbSettings.CachedUserIdentifier;
                    dbSettings.CachedUserEmail = currentSettings.CachedUserEmail ?? dbSettings.CachedUserEmail;
                    dbSettings.CachedUserTitle = currentSettings.CachedUserTitle ?? dbSettings.CachedUserTitle;
                    dbSettings.CachedUserFirstName = currentSettings.CachedUserFirstName ?? dbSettings.CachedUserFirstName;
                    dbSettings.CachedUserLastName = currentSettings.CachedUserLastName ?? dbSettings.CachedUserLastName;
                    dbSettings.CachedUserJobRole = currentSettings.CachedUserJobRole ?? dbSettings.CachedUserJobRole;
                    dbSettings.PracticePostcode = currentSettings.PracticePostcode;
                    dbSettings.ServiceSettingPreference = currentSettings.ServiceSettingPreference;
                    dbSettings.ServicePricingPreference = currentSettings.ServicePricingPreference;
                    dbSettings.ServiceRadiusPreference = currentSettings.ServiceRadiusPreference;
                    dbSettings.ServiceSortByPreference = currentSettings.ServiceSortByPreference;
                    dbSettings.ServiceCategories = currentSettings.ServiceCategories;
                    // Marking the entry Modified flags every column, so the whole row is written
                    // even where values are unchanged.
                    context.Entry(dbSettings).State = EntityState.Modified;
                }
                else
                {
                    // No row exists yet, so the round-tripped entity is inserted with whatever Id
                    // the statics held.
                    context.UserSettings.Add(currentSettings);
                }

                // Save referral templates
                if (ReferralTemplates != null && context.ReferralTemplates != null)
                    {
                        var existingTemplates = context.ReferralTemplates.ToList();
                        // Names are compared ignoring case throughout the sync, so "Cardio" and
                        // "cardio" count as the same template.
                        var newTemplateNames = ReferralTemplates.Select(rt => rt.Name).ToHashSet(StringComparer.OrdinalIgnoreCase);
                        
                        // Remove templates that are not in the new list
                        var templatesToDelete = existingTemplates
                            .Where(dbTemplate => !newTemplateNames.Contains(dbTemplate.Name))
                            .ToList();
                        // Stored templates whose name no longer appears in memory are removed in
                        // the same save as the updates below.
                        if (templatesToDelete.Count > 0)
                        {
                            context.ReferralTemplates.RemoveRange(templatesToDelete);
                        }
                        
                        // Update or add templates
                        foreach (var rt in ReferralTemplates)
                        {
                            // Example: stored Cardio and Derm, in-memory cardio and Neuro. Derm
                            // was removed above, Cardio keeps its stored name but takes cardio's
                            // IsDefault and Template, and Neuro is added. If two in-memory entries
                            // match one stored template, the last one's values win.
                            var existing = existingTemplates.FirstOrDefault(x => string.Equals(x.Name, rt.Name, StringComparison.OrdinalIgnoreCase));
                            if (existing != null)
                            {
                                existing.IsDefault = rt.IsDefault;
                                existing.Template = rt.Template;
                                context.Entry(existing).State = EntityState.Modified;
                            }
                            else
                            {
                                context.ReferralTemplates.Add(rt);
                            }
                        }
                    }
                
                // A single SaveChanges call commits the settings row and all template changes
                // together.
                context.SaveChanges();
            }
        }
        catch (Exception ex)
        {
            // Failures are logged at information level and not rethrown, so callers cannot tell
            // that a save failed.
            _logger.LogInformation(ex, "An unexpected error occurred: {Message}", ex.Message);
        }
    }

    /// <summary>
    /// Get JSON string of current settings in the static classes
    /// </summary>
    /// <returns></returns>
    private static string GetJsonString()
    {
        // Enums are stored by name, and SetJsonString parses these names back ignoring case.
        var summaryVerbosityString = SummaryVerbosity.ToString();

        // The anonymous object's property names match UserSettings, so the JSON deserializes
        // straight into that entity. SpecialtyRole uses the raw field, so a role that was never
        // selected is saved as empty.
        var jsonString = JsonConvert.SerializeObject(new
        {
            Id,
            SpecialtyRole = specialtyRole,
            ShowBenefitsOfHealthApps = showBenefitsOfHealthApps,
            ShowInsightsInfoBox = showInsightsInfoBox,
            S1DeviceID = s1DeviceID,
            SelectedService = selectedService,
            UpgradeSettingsVersion,
            SummaryVerbosity = summaryVerbosityString,
            AdDisabled = adDisabled,
            AdLastShowed = adLastShowed,
            AdShowedCount = adShowedCount,
            LastOpenedWidgetAt = LastOpenedWidgetAt,
            LastShownBannerAt = LastShownBannerAt,
            PracticePostcode = SearchFilters.PracticePostCode ?? string.Empty,
            ServiceRadiusPreference = SearchFilters.Radius!,
            ServicePricingPreference = SearchFilters.Pricing.ToString(),
            ServiceSortByPreference = SearchFilters.SortPreference.ToString(),
            ServiceSettingPreference = SearchFilters.PostcodePreference.ToString(),
            ServiceCategories = SearchFilters.ServiceCategories ?? new List<ServiceItem>()
        });

        return jsonString;
    }

    /// <summary>
    /// Save JSON string to the static classes
    /// </summary>
    /// <param name="jsonString"></param>
    private static void SetJsonString(string jsonString)
    {
        // JSON that deserializes to null, such as "null", leaves every static untouched.
        var settings = JsonConvert.DeserializeObject<UserSettings>(jsonString);

        if (settings != null)
        {
            try
            {
                Id = settings.Id;
                specialtyRole = settings.SpecialtyRole ?? string.Empty;
                showBenefitsOfHealthApps = settings.ShowBenefitsOfHealthApps;
                showInsightsInfoBox = settings.ShowInsightsInfoBox;
                s1DeviceID = settings.S1DeviceId ?? string.Empty;
                selectedService = settings.SelectedService ?? string.Empty;
                upgradeSettingsVersion = settings.UpgradeSettingsVersion;
                adDisabled = settings.AdDisabled;
                // DateTime.Parse throws on an unparseable value, and the catch below then stops
                // the copy. Fields assigned above the failure keep their new values, and those
                // after it keep their old ones.
                adLastShowed = DateTime.Parse(settings.AdLastShowed);
                adShowedCount = settings.AdShowedCount;
                var summaryVerbosity = SummaryVerbosity.Standard;

                // The stored name is parsed ignoring case, so "standard" still matches Standard.
                Enum.TryParse(settings.SummaryVerbosity, true, out summaryVerbosity);

                SummaryVerbosity = summaryVerbosity;
                LastOpenedWidgetAt = DateTime.Parse(settings.LastOpenedWidgetAt);
                LastShownBannerAt = DateTime.Parse(settings.LastShownBannerAt);
                SearchFilters.PracticePostCode = settings.PracticePostcode ?? string.Empty;
                SearchFilters.Radius = settings.ServiceRadiusPreference;

                // Each filter enum is replaced only when its stored name parses; otherwise the
                // filter keeps its current value.
                if (Enum.TryParse(settings.ServicePricingPreference, true,
                        out ServicePricing pricing))
                {
                    SearchFilters.Pricing = pricing;
                }

                if (Enum.TryParse(settings.ServiceSortByPreference, true,
                        out SortBy servicePreference))
                {
                    SearchFilters.SortPreference = servicePreference;
                }

                if (Enum.TryParse(settings.ServiceSettingPreference, true,
                        out PostcodeType postcodePreference))
                {
                    SearchFilters.PostcodePreference = postcodePreference;
                }

                // A null category list becomes an empty one, so readers of SearchFilters need no
                // null check.
                SearchFilters.ServiceCategories = settings.ServiceCategories ?? new List<ServiceItem>();
            }
            catch (Exception ex)
            {
                _logger.LogInformation(ex, "An unexpected error occurred: {Message}", ex.Message);
            }
        }
    }

    /// <summary>
    /// Cache user data to database for offline mode
    /// </summary>
    /// <param name="user">User to cache</param>
    /// <param name="provider">Service provider for database access</param>
    public static void CacheUser(User user, IServiceProvider provider)
    {
        // A null user is ignored without logging.
        if (user == null) return;
        
        var contextFactory = provider.GetRequiredService<IDbContextFactory<VelraTixDbContext>>();
        try
        {
            using (var context = contextFactory.CreateDbContext())
            {
                // Only an existing settings row is updated. If LoadSettings has never seeded the
                // table, nothing is cached and nothing is logged.
                var settings = context.UserSettings.FirstOrDefault();
                if (settings != null)
                {
                    settings.CachedUserIdentifier = user.Identifier;
                    settings.CachedUserEmail = user.Email;
                    settings.CachedUserTitle = user.Title;
                    settings.CachedUserFirstName = user.FirstName;
                    settings.CachedUserLastName = user.LastName;
                    settings.CachedUserJobRole = user.JobRole;
                    settings.CachedUserGeneratedEmail = user.GeneratedEmail;
                    // This timestamp is in UTC, unlike the local DateTime.Now default used for
                    // LastOpenedWidgetAt.
                    settings.UpdatedAt = DateTime.UtcNow;
                    
                    // The row is tracked, so SaveChanges writes the changed columns without an
                    // explicit state change.
                    context.SaveChanges();
                    _logger?.LogInformation("[UserDataSettings::CacheUser] Cached user {UserName} for offline mode", user.FullName);
                }
            }
        }
        catch (Exception exception)
        {
            _logger?.LogError(exception, "[UserDataSettings::CacheUser] Error caching user");
        }
    }

    /// <summary>
    /// Get cached user from database for offline mode
    /// </summary>
    /// <param name="provider">Service provider for database access</param>
    /// <returns>Cached user or null if none exists</returns>
    public static User? GetCachedUser(IServiceProvider provider)
    {
        var contextFactory = provider.GetRequiredService<IDbContextFactory<VelraTixDbContext>>();
        try
        {
            using (var context = contextFactory.CreateDbContext())
            {
                var settings = context.UserSettings.FirstOrDefault();
                // An empty identifier counts as no cached user, so a row that CacheUser never
                // filled yields null.
                if (settings != null && !string.IsNullOrEmpty(settings.CachedUserIdentifier))
                {
                    // Missing text fields become empty strings, while GeneratedEmail is passed
                    // through exactly as stored.
                    var user = new User
                    {
                        Identifier = settings.CachedUserIdentifier,
                        Email = settings.CachedUserEmail ?? string.Empty,
                        Title = settings.CachedUserTitle ?? string.Empty,
                        FirstName = settings.CachedUserFirstName ?? string.Empty,
                        LastName = settings.CachedUserLastName ?? string.Empty,
                        JobRole = settings.CachedUserJobRole ?? string.Empty,
                        GeneratedEmail = settings.CachedUserGeneratedEmail
                    };
                    
                    _logger?.LogInformation("[UserDataSettings::GetCachedUser] Restored cached user {UserName} for offline mode", user.FullName);
                    return user;
                }
            }
        }
        catch (Exception exception)
        {
            _logger?.LogError(exception, "[UserDataSettings::GetCachedUser] Error retrieving cached user");
        }
        
        // Reached when there is no row, no cached identifier, or an exception that was logged
        // above.
        return null;
    }
}
