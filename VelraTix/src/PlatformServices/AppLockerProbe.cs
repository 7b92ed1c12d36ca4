using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;

namespace VelraTix.PlatformServices;

/// <summary>
/// Diagnostic only: reports the machine's AppLocker exe/dll policy. It changes no behaviour and
/// controls no launch.
/// </summary>
/// <remarks>
/// The targets are two bootstrap executables and a downloaded executable. The policy that runs exes
/// and dlls enforces them independently, so the interesting question is which of those are permitted.
/// Measuring the policy shows whether a Lordedor publisher rule covers them, whether an explicit path
/// rule does, and whether a deny rule names any of them.
/// </remarks>
internal static class AppLockerProbe
{
    internal const string PolicyKey = @"SOFTWARE\Policies\Microsoft\Windows\SrpV2";
    internal const string LordedorPublisher = "O=LORDEDOR LTD";

    public static void RunOnce(Microsoft.Extensions.Logging.ILogger? logger, string installDirectory)
    {
        // The task is deliberately not awaited. Every failure is caught inside it, so nothing
        // reaches the caller.
        _ = Task.Run(async () =>
        {
            try
            {
                // Well clear of launch, and never able to fail one.
                await Task.Delay(TimeSpan.FromSeconds(30)).ConfigureAwait(false);

                var exe = ReadCollection("Exe");
                var dll = ReadCollection("Dll");
                var targets = TargetsFor(installDirectory);

                logger?.LogInformation("[AppLockerProbe] {Summary}", Summarise(exe, dll, targets, SystemDrive()));
            }
            catch (Exception ex)
            {
                // Only the exception type name is logged, not its message.
                logger?.LogInformation("[AppLockerProbe] Could not read AppLocker policy ({Type})", ex.GetType().Name);
            }
        });
    }

    internal static IReadOnlyList<Target> TargetsFor(string installDirectory)
    {
        // Trailing separators are removed so the appended "\VelraTix.exe" never produces a
        // doubled backslash.
        var root = installDirectory.TrimEnd('\\', '/');
        return new[]
        {
            new Target("VelraTix.exe", root + @"\VelraTix.exe", "VelraTix.exe"),
            new Target("WebLauncher", root + @"\VelraTix.Web.Bootstrap.exe", "VelraTix.Web.Bootstrap.exe"),
            new Target("DownloadedWeb", root + @"\web\app\generations\9.9.9\VelraTix.Web.exe", "VelraTix.Web.exe"),
        };
    }

    private static string SystemDrive()
    {
        var drive = Environment.GetEnvironmentVariable("SystemDrive") ?? "C:";
        // A trailing backslash is trimmed so the expansions in PathMatches yield "C:\Windows"
        // rather than "C:\\Windows".
        return drive.TrimEnd('\\');
    }

    private static Collection ReadCollection(string name)
    {
        using var root = Registry.LocalMachine.OpenSubKey(PolicyKey + @"\" + name);
        if (root is null)
        {
            return new Collection(name, "NotConfigured", Array.Empty<Rule>());
        }

        // EnforcementMode must be a DWORD: 1 is Enforced and 0 is AuditOnly. A missing value, a
        // value of another type or any other number is reported as NotConfigured.
        var enforcement = root.GetValue("EnforcementMode") is int mode
            ? mode switch { 1 => "Enforced", 0 => "AuditOnly", _ => "NotConfigured" }
            : "NotConfigured";

        var rules = new List<Rule>();
        foreach (var sub in root.GetSubKeyNames())
        {
            using var key = root.OpenSubKey(sub);
            // Subkeys without a string Value are skipped rather than treated as errors.
            if (key?.GetValue("Value") is not string xml)
            {
                continue;
            }

            var rule = ParseRule(xml);
            if (rule is not null)
            {
                rules.Add(rule);
            }
        }

        return new Collection(name, enforcement, rules);
    }

    internal static Rule? ParseRule(string xml)
    {
        try
        {
            var doc = System.Xml.Linq.XElement.Parse(xml);
            // Only an explicit "Deny" action, compared case-insensitively, makes a rule a deny. A
            // missing or different Action counts as an allow.
            var allow = !string.Equals((string?)doc.Attribute("Action"), "Deny", StringComparison.OrdinalIgnoreCase);

            switch (doc.Name.LocalName)
            {
                case "FilePublisherRule":
                    var fp = doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "FilePublisherCondition");
                    return new Rule("Publisher", allow,
                        (string?)fp?.Attribute("PublisherName"),
                        (string?)fp?.Attribute("ProductName"),
                        (string?)fp?.Attribute("BinaryName"),
                        Path: null, HashFileName: null);

                case "FilePathRule":
                    var fpath = doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "FilePathCondition");
                    return new Rule("Path", allow, null, null, null, (string?)fpath?.Attribute("Path"), null);

                case "FileHashRule":
                    // Only the name is useful: the hash value says nothing about whether this build is covered.
                    var fh = doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "FileHash");
                    return new Rule("Hash", allow, null, null, null, Path: null, (string?)fh?.Attribute("SourceFileName"));
            }
        }
        catch
        {
        }

        // Malformed XML and rule elements other than the three handled kinds end up here. The
        // caller drops them, so they appear in no count.
        return null;
    }

    internal static Verdict Evaluate(Collection exe, Target target, string systemDrive)
    {
        // AuditOnly and NotConfigured both return before any rule is examined, so a deny rule in
        // an unenforced collection yields NotEnforced.
        if (exe.Enforcement != "Enforced")
        {
            return Verdict.NotEnforced;
        }

        // A deny always wins, and we must search for one even when an allow also matches: otherwise a
        // publisher allow would be reported as the whole story when a deny prevents the launch.
        if (exe.Rules.Any(r => !r.Allow && Matches(r, target, systemDrive)))
        {
            return Verdict.Denied;
        }

        var allows = exe.Rules.Where(r => r.Allow && Matches(r, target, systemDrive)).ToList();
        // When several allow kinds match, the verdict reports the strongest evidence first:
        // publisher, then path, then hash.
        if (allows.Any(r => r.Kind == "Publisher"))
        {
            return Verdict.Publisher;
        }

        if (allows.Any(r => r.Kind == "Path"))
        {
            return Verdict.Path;
        }

        if (allows.Any(r => r.Kind == "Hash"))
        {
            return Verdict.HashNamed; // hash rules name a file; a rebuilt binary will not match
        }

        return Verdict.NotAllowed;
    }

    private static bool Matches(Rule rule, Target target, string systemDrive)
    {
        switch (rule.Kind)
        {
            case "Publisher":
                return PublisherMatches(rule.Publisher)
                    && WildcardMatches(rule.Binary, target.FileName)
                    // A rule is only meaningful evidence for us if it would cover VelraTix; a generic
                    // Microsoft allow for some unrelated product is not the question we are asking.
                    && (IsAny(rule.Product) || (rule.Product ?? "").Contains("VELRATIX", StringComparison.OrdinalIgnoreCase));

            case "Path":
                return rule.Path is not null && PathMatches(rule.Path, target.FullPath, systemDrive);

            case "Hash":
                // Recorded so a hash-only policy can be seen up front; it cannot admit a rebuilt file.
                return string.Equals(rule.HashFileName, target.FileName, StringComparison.OrdinalIgnoreCase);

            default:
                return false;
        }
    }

    private static bool IsAny(string? value) => string.IsNullOrEmpty(value) || value == "*";

    private static bool PublisherMatches(string? publisher) =>
        IsAny(publisher) || publisher!.StartsWith(LordedorPublisher, StringComparison.OrdinalIgnoreCase);

    private static bool WildcardMatches(string? pattern, string value)
    {
        if (IsAny(pattern))
        {
            return true;
        }

        var regex = "^" + Regex.Escape(pattern!).Replace(@"\*", ".*") + "$";
        return Regex.IsMatch(value, regex, RegexOptions.IgnoreCase);
    }

    /// <summary>AppLocker path semantics: %OSDRIVE%/%WINDIR%/%SYSTEM32%, * as a wildcard (and * = whole dir).</summary>
    internal static bool PathMatches(string pattern, string fullPath, string systemDrive)
    {
        // %PROGRAMFILES% expands with a trailing *, so one pattern covers both "Program Files" and
        // "Program Files (x86)". For example, with systemDrive "C:", "%OSDRIVE%\Apps\" becomes
        // "C:\Apps\*".
        var expanded = pattern
            .Replace("%OSDRIVE%", systemDrive, StringComparison.OrdinalIgnoreCase)
            .Replace("%WINDIR%", systemDrive + @"\Windows", StringComparison.OrdinalIgnoreCase)
            .Replace("%SYSTEM32%", systemDrive + @"\Windows\System32", StringComparison.OrdinalIgnoreCase)
            .Replace("%PROGRAMFILES%", systemDrive + @"\Program Files*", StringComparison.OrdinalIgnoreCase)
            .Replace("%PROGRAMDATA%", systemDrive + @"\ProgramData", StringComparison.OrdinalIgnoreCase);

        // A trailing backslash grants the whole directory; treat it as a wildcard.
        if (expanded.EndsWith('\\'))
        {
            expanded += "*";
        }

        // Regex.Escape turns * into \*, which is then widened to .*. A wildcard therefore also
        // crosses backslashes: "C:\Apps\*" matches "C:\Apps\web\VelraTix.Web.exe".
        var regex = "^" + Regex.Escape(expanded).Replace(@"\*", ".*") + "$";
        return Regex.IsMatch(fullPath, regex, RegexOptions.IgnoreCase);
    }

    internal static string Summarise(Collection exe, Collection dll, IReadOnlyList<Target> targets, string systemDrive)
    {
        // Unlike Matches, this list ignores the product and binary fields. It shows every allow
        // from Lordedor or any publisher.
        var lordedorPublisher = exe.Rules
            .Where(r => r.Kind == "Publisher" && r.Allow && PublisherMatches(r.Publisher))
            .Select(r => $"{(IsAny(r.Publisher) ? "any-publisher" : "lordedor")}/product={r.Product ?? "*"}/file={r.Binary ?? "*"}")
            .Distinct()
            .ToList();

        var allowPaths = exe.Rules
            .Where(r => r.Kind == "Path" && r.Allow && r.Path is not null)
            .Select(r => Regex.Replace(r.Path!, @"(\\Users\\)[^\\*]+", "$1~", RegexOptions.IgnoreCase))
            .Distinct()
            .Take(8)
            .ToList();

        // Verdicts use only the exe collection. The dll collection contributes just its
        // enforcement mode.
        var verdicts = targets.Select(t => $"{t.Label}={Evaluate(exe, t, systemDrive)}");

        return $"exe={exe.Enforcement} dll={dll.Enforcement} " +
               $"rules publisher={exe.Rules.Count(r => r.Kind == "Publisher")} path={exe.Rules.Count(r => r.Kind == "Path")} " +
               $"hash={exe.Rules.Count(r => r.Kind == "Hash")} deny={exe.Rules.Count(r => !r.Allow)}; " +
               $"verdicts {string.Join(" ", verdicts)}; " +
               $"lordedor-rules=[{string.Join(", ", lordedorPublisher)}]; allow-paths=[{string.Join(", ", allowPaths)}]";
    }

    internal enum Verdict { NotEnforced, Publisher, Path, HashNamed, Denied, NotAllowed }

    internal sealed record Rule(string Kind, bool Allow, string? Publisher, string? Product, string? Binary, string? Path, string? HashFileName);
    internal sealed record Collection(string Name, string Enforcement, IReadOnlyList<Rule> Rules);
    internal sealed record Target(string Label, string FullPath, string FileName);
}
