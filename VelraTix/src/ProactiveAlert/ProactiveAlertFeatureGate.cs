/*
 * Turns server-driven proactive care alerts on only when the flag is true in the injected
 * configuration or in the legacy AppSettings, and the app's informational version is 1.1.34 or
 * later.
 */
using System;
using Microsoft.Extensions.Configuration;
using VelraTix.Core.Helpers;

namespace VelraTix.ProactiveAlert
{
    internal static class ProactiveAlertFeatureGate
    {
        private const string FlagKey = "FeatureFlags:UseServerDrivenProactiveCareAlert";
        private static readonly Version MinimumVersion = new Version(1, 1, 34);

        public static bool IsServerDrivenEnabled(IConfiguration configuration)
        {
            var configFlag = configuration.GetValue<bool>(FlagKey);
            // A missing or unparsable AppSettings value counts as false.
            var appSettingsFlag = bool.TryParse(System.Configuration.ConfigurationManager.AppSettings[FlagKey], out var v) && v;
            return (configFlag || appSettingsFlag) && MeetsMinimumVersion();
        }

        private static bool MeetsMinimumVersion()
        {
            var current = TryGetNumericVersion();
            return current is not null && current >= MinimumVersion;
        }

        private static Version? TryGetNumericVersion()
        {
            var v = SystemHelpers.GetInformationalVersion();
            if (string.IsNullOrWhiteSpace(v)) return null;
            // Drops any prerelease or build suffix so Version.TryParse can read it, e.g.
            // "1.1.35-beta+abc" becomes "1.1.35"; an unparsable result yields null, which fails
            // the gate.
            int cut = v.IndexOfAny(new[] { '-', '+' });
            return Version.TryParse(cut >= 0 ? v[..cut] : v, out var parsed) ? parsed : null;
        }
    }
}
