using System.Configuration;
using System.Globalization;

namespace VelraTix.PlatformServices;

/// <summary>
/// Typed reads of App.config appSettings; a missing or unreadable value gives the default.
/// </summary>
internal static class ConfigMgr
{
    public static int GetAppSettingInt(string key, int defaultValue) =>
        int.TryParse(ConfigurationManager.AppSettings[key], NumberStyles.Integer, CultureInfo.InvariantCulture, out var value)
            ? value
            : defaultValue;
}
