using VelraTix.Web.Lifecycle;
using VelraTix.Web.Runtime;

namespace VelraTix.Web.Supervisor;

/// <summary>
/// The launch arguments the bootstrap passes to the supervisor. Each option takes the following
/// argument as its value; the names follow the ones the supervisor itself passes to the web host.
/// </summary>
internal sealed class SupervisorOptions
{
    public WebRuntimePaths Paths { get; init; } = WebRuntimePaths.Default();
    public int ParentPid { get; init; }
    public long ParentStartTimeUtcTicks { get; init; }
    public string? LifecyclePipe { get; init; }
    public string Generation { get; init; } = "bundled";
    public string? ActivationId { get; init; }
    public string? BootstrapVersion { get; init; }
    /// <summary>The folder holding the bundled VelraTix.Web.exe; by default the supervisor's own.</summary>
    public string BundledDir { get; init; } = AppContext.BaseDirectory;
    /// <summary>
    /// True only when the launcher's identity, its lifecycle pipe and the activation id were all
    /// given and every argument parsed. Startup takeover stays off otherwise.
    /// </summary>
    public bool IsNormalLaunchValid { get; init; }

    public static SupervisorOptions Parse(string[] args)
    {
        var parsed = true;
        var parentPid = 0;
        long parentStartTicks = 0;
        string? lifecyclePipe = null, activationId = null, bootstrapVersion = null;
        string generation = "bundled", bundledDir = AppContext.BaseDirectory;
        WebRuntimePaths? paths = null;
        for (var i = 0; i < args.Length; i++)
        {
            // A flag without a following value makes the launch invalid but is otherwise ignored.
            var value = i + 1 < args.Length ? args[i + 1] : null;
            if (value is null) { parsed = false; break; }
            switch (args[i])
            {
                case "--parent-pid": parsed &= int.TryParse(value, out parentPid); break;
                case "--parent-start-time-utc-ticks": parsed &= long.TryParse(value, out parentStartTicks); break;
                case "--lifecycle-pipe": lifecyclePipe = value; break;
                case "--generation": generation = value; break;
                case "--activation-id": activationId = value; break;
                case "--bootstrap-version": bootstrapVersion = value; break;
                case "--bundled-dir": bundledDir = Path.GetFullPath(value); break;
                case "--data-root": paths = new WebRuntimePaths(Path.GetFullPath(value)); break;
                default: parsed = false; continue;
            }
            i++;
        }

        return new SupervisorOptions
        {
            Paths = paths ?? WebRuntimePaths.Default(),
            ParentPid = parentPid,
            ParentStartTimeUtcTicks = parentStartTicks,
            LifecyclePipe = lifecyclePipe,
            Generation = generation,
            ActivationId = activationId,
            BootstrapVersion = bootstrapVersion,
            BundledDir = bundledDir,
            IsNormalLaunchValid = parsed && parentPid > 0 && parentStartTicks > 0
                && lifecyclePipe?.StartsWith(LifecycleProtocol.PipeNamePrefix, StringComparison.Ordinal) == true
                && !string.IsNullOrWhiteSpace(activationId)
        };
    }
}
