using System.Security.Cryptography;
using System.Text;
using VelraTix.Web.Runtime;

namespace VelraTix.Web.Supervisor;

/// <summary>The launcher start time this supervisor runs under; activation stamps it on a generation.</summary>
internal static class SupervisorPlanAEpoch
{
    public static long Current { get; set; }
}

/// <summary>
/// A startup takeover is allowed only for the active application generation whose signed manifest
/// declares it takeover-capable for this machine, that was staged under an earlier launcher start
/// (so a running launcher is never replaced mid-session), and that is not suppressed.
/// </summary>
internal static class SupervisorTakeoverEligibility
{
    public static bool CanTakeOver(
        string generation,
        string activeVersion,
        WebRuntimeManifest? manifest,
        TakeoverCapabilityMetadata? capability,
        long planAStartTimeUtcTicks,
        bool suppressed,
        string? machineIdentitySha256)
    {
        return !suppressed
            && manifest is { Kind: WebRuntimeManifest.ApplicationKind, StartupTakeoverCapable: true }
            && string.Equals(manifest.Version, generation, StringComparison.Ordinal)
            && string.Equals(activeVersion, generation, StringComparison.Ordinal)
            && capability is not null
            && string.Equals(capability.Generation, generation, StringComparison.Ordinal)
            && capability.StagedPlanAStartTimeUtcTicks > 0
            && capability.StagedPlanAStartTimeUtcTicks < planAStartTimeUtcTicks
            && PackageVerifier.AudienceAdmits(manifest.StartupTakeoverAudience, machineIdentitySha256);
    }
}

/// <summary>The grant goes out only once the exact launcher process is confirmed gone.</summary>
internal static class TakeoverGrantGate
{
    public static bool CanGrant(IExactProcessInspection processes, ExactProcessIdentity planA)
    {
        try { return processes.Observe(planA) == ExactProcessObservation.ConfirmedExited; }
        catch (Exception) { return false; }
    }
}

internal interface ISupervisorClinicalTakeoverExecution
{
    Task<bool> RunAsync(SupervisorHost host, string exePath, string generation, HealthLedger health,
        CancellationToken cancellationToken);
}

internal sealed class ProductionSupervisorClinicalTakeoverExecution : ISupervisorClinicalTakeoverExecution
{
    public Task<bool> RunAsync(SupervisorHost host, string exePath, string generation, HealthLedger health,
        CancellationToken cancellationToken)
        => host.RunClinicalTakeoverProductionAsync(exePath, generation, health, cancellationToken);
}

internal interface IMachineIdentityHashProvider
{
    /// <summary>Lowercase hex SHA-256 of this machine's stable identity.</summary>
    string GetSha256();
}

/// <summary>
/// Hashes the Windows MachineGuid (the machine id file elsewhere), which survives restarts and
/// reinstalls of the product.
/// </summary>
internal sealed class StableMachineIdentityHashProvider : IMachineIdentityHashProvider
{
    public string GetSha256()
    {
        string? identity;
        if (OperatingSystem.IsWindows())
        {
            using var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography");
            identity = key?.GetValue("MachineGuid") as string;
        }
        else
        {
            identity = File.ReadAllText("/etc/machine-id");
        }
        if (string.IsNullOrWhiteSpace(identity))
            throw new InvalidOperationException("The machine identity is not available.");
        return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(identity.Trim().ToLowerInvariant())))
            .ToLowerInvariant();
    }
}
