using System.IO;
using VelraTix.Core.Enums;
using VelraTix.Core.Models;
using VelraTix.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace VelraTix.Models;

/// <summary>
/// The widget's system settings held in static fields, like UserDataSettings. The system_settings
/// row is the durable copy: LoadSettings fills these fields from it, SaveSettings writes them back.
/// The organisation's settings may override the widget behaviour (ApplyBehaviourOverride).
/// </summary>
public static class SystemSettingsData
{
    private static ILogger _logger;

    private static readonly string path = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        "VelraTix");

    public static SystemSettingsAppearance WidgetAppearance { get; set; } = SystemSettingsAppearance.ClinicalSystemOpen;
    public static SystemSettingsSize WidgetSize { get; set; } = SystemSettingsSize.Medium;
    public static SystemSettingsColour WidgetColour { get; set; } = SystemSettingsColour.OriginalJoy;
    public static SystemSettingsBehaviour WidgetBehaviour { get; set; } = SystemSettingsBehaviour.Normal;
    public static bool AllowColleagueDataEntry { get; set; } = true;
    public static bool RisingRiskUseConfirmationOnClose { get; set; }
    public static bool RisingRiskUseStubData { get; set; }
    public static int RisingRiskStableExperiment { get; set; }
    public static bool RisingRiskEnableExperimentNudge { get; set; } = true;
    public static bool Core20Plus5EnableProactiveCareAlert { get; set; } = true;

    /// <summary>
    /// When the widget behaviour was last chosen, locally or by the organisation. An organisation
    /// setting older than this does not override the local choice.
    /// </summary>
    public static DateTime WidgetBehaviourUpdatedAt { get; set; } = DateTime.MinValue;

    /// <summary>Set by the organisation: the user may not change the widget behaviour.</summary>
    public static bool DisableBehaviourSettings { get; set; }

    public static void InitializeLogger(ILogger logger)
    {
        _logger = logger;
    }

    /// <summary>
    /// Creates the folder that holds the settings database, so the first load can create it.
    /// </summary>
    public static void EnsureSettingsFileExists()
    {
        try
        {
            Directory.CreateDirectory(path);
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "Error creating the settings folder {Path}", path);
        }
    }

    /// <summary>
    /// A silent widget reads no coded record; every other behaviour does.
    /// </summary>
    public static bool CanFetchClinicalEvents()
    {
        return WidgetBehaviour != SystemSettingsBehaviour.Silent;
    }

    /// <summary>
    /// Load settings from the database. If the database holds no settings yet, the current ones
    /// are stored in it.
    /// </summary>
    public static void LoadSettings(IServiceProvider provider)
    {
        var contextFactory = provider.GetRequiredService<IDbContextFactory<VelraTixDbContext>>();
        try
        {
            using var context = contextFactory.CreateDbContext();
            var settings = context.SystemSettings.AsNoTracking().FirstOrDefault();
            if (settings == null)
            {
                context.SystemSettings.Add(ToEntity(new VelraTix.Core.Models.SystemSettings()));
                context.SaveChanges();
                return;
            }

            WidgetAppearance = settings.WidgetAppearance;
            WidgetSize = settings.WidgetSize;
            WidgetColour = settings.WidgetColour;
            WidgetBehaviour = settings.WidgetBehaviour;
            AllowColleagueDataEntry = settings.AllowColleagueDataEntry;
            RisingRiskUseConfirmationOnClose = settings.RisingRiskUseConfirmationOnClose;
            RisingRiskUseStubData = settings.RisingRiskUseStubData;
            RisingRiskStableExperiment = settings.RisingRiskStableExperiment;
            RisingRiskEnableExperimentNudge = settings.RisingRiskEnableExperimentNudge;
            Core20Plus5EnableProactiveCareAlert = settings.Core20Plus5EnableProactiveCareAlert;
            WidgetBehaviourUpdatedAt = settings.UpdatedAt;
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "Error loading system settings from database");
        }
    }

    /// <summary>
    /// Save settings to the database.
    /// </summary>
    public static void SaveSettings(IServiceProvider provider)
    {
        var contextFactory = provider.GetRequiredService<IDbContextFactory<VelraTixDbContext>>();
        try
        {
            using var context = contextFactory.CreateDbContext();
            var settings = context.SystemSettings.FirstOrDefault();
            if (settings == null)
            {
                context.SystemSettings.Add(ToEntity(new VelraTix.Core.Models.SystemSettings()));
            }
            else
            {
                ToEntity(settings);
            }

            context.SaveChanges();
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "Error saving system settings to database");
        }
    }

    /// <summary>
    /// The organisation's widget behaviour replaces the local one when it is newer than the last
    /// choice, or when the organisation has locked the setting; the result is saved.
    /// </summary>
    public static void ApplyBehaviourOverride(OrganizationSettings organizationSettings, IServiceProvider provider)
    {
        if (organizationSettings == null)
        {
            return;
        }

        DisableBehaviourSettings = organizationSettings.DisableBehaviourSettings ?? false;

        if (!Enum.TryParse(organizationSettings.WidgetBehaviour, true, out SystemSettingsBehaviour behaviour))
        {
            return;
        }

        var updatedAt = organizationSettings.UpdatedAt ?? DateTime.MinValue;
        if (!DisableBehaviourSettings && updatedAt <= WidgetBehaviourUpdatedAt)
        {
            return;
        }

        if (WidgetBehaviour != behaviour)
        {
            _logger?.LogInformation("Widget behaviour set to {Behaviour} by the organisation settings", behaviour);
        }

        WidgetBehaviour = behaviour;
        WidgetBehaviourUpdatedAt = updatedAt > WidgetBehaviourUpdatedAt ? updatedAt : WidgetBehaviourUpdatedAt;
        SaveSettings(provider);
    }

    private static VelraTix.Core.Models.SystemSettings ToEntity(VelraTix.Core.Models.SystemSettings settings)
    {
        settings.WidgetAppearance = WidgetAppearance;
        settings.WidgetSize = WidgetSize;
        settings.WidgetColour = WidgetColour;
        settings.WidgetBehaviour = WidgetBehaviour;
        settings.AllowColleagueDataEntry = AllowColleagueDataEntry;
        settings.RisingRiskUseConfirmationOnClose = RisingRiskUseConfirmationOnClose;
        settings.RisingRiskUseStubData = RisingRiskUseStubData;
        settings.RisingRiskStableExperiment = RisingRiskStableExperiment;
        settings.RisingRiskEnableExperimentNudge = RisingRiskEnableExperimentNudge;
        settings.Core20Plus5EnableProactiveCareAlert = Core20Plus5EnableProactiveCareAlert;
        settings.UpdatedAt = WidgetBehaviourUpdatedAt > DateTime.MinValue ? WidgetBehaviourUpdatedAt : DateTime.UtcNow;
        return settings;
    }
}
