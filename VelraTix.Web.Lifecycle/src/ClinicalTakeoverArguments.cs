/*
 * Parses the command line of a process started in clinical takeover mode and checks supervisor
 * messages against the parsed identity. Recognized takeover and transport options are taken out of
 * the arguments, and everything else is passed through to the application. TryParse must succeed
 * first. The record it returns holds the correlation fields that MatchesGrant and MatchesAuthority
 * compare and that Correlated stamps onto outgoing messages, so both directions of the exchange
 * carry the same generation, takeover id and plan A process identity.
 */
namespace VelraTix.Web.Lifecycle;

public sealed record ClinicalTakeoverArguments(
    string PipeName,
    string Generation,
    string TakeoverId,
    int PlanAProcessId,
    long PlanAProcessStartTimeUtcTicks,
    int SupervisorProcessId,
    long SupervisorProcessStartTimeUtcTicks,
    string SupervisorGeneration,
    string[] ApplicationArguments)
{
    /// <summary>
    /// Both sets are matched ordinally. A name in either set takes the next argument as its value,
    /// and neither is forwarded to the application.
    /// </summary>
    private static readonly HashSet<string> TakeoverNames = new(StringComparer.Ordinal)
    {
        "--takeover-mode",
        "--takeover-id",
        "--plan-a-pid",
        "--plan-a-start-time-utc-ticks"
    };

    private static readonly HashSet<string> TransportNames = new(StringComparer.Ordinal)
    {
        "--supervisor-pipe",
        "--generation",
        "--parent-pid",
        "--parent-start-time-utc-ticks",
        "--supervisor-generation"
    };

    public static bool TryParse(string[] args, out ClinicalTakeoverArguments result)
    {
        // The out value is null on every false return.
        result = null!;
        var values = new Dictionary<string, string>(StringComparer.Ordinal);
        var applicationArguments = new List<string>();
        for (var index = 0; index < args.Length; index++)
        {
            var name = args[index];
            // Anything that is not a known option name is passed through in order, including a
            // value that follows an unknown option.
            if (!TakeoverNames.Contains(name) && !TransportNames.Contains(name))
            {
                applicationArguments.Add(name);
                continue;
            }
            // A known option as the last argument, or a repeated one, rejects the whole command
            // line; for example ['--generation'] and ['--generation','a','--generation','b'] both
            // return false.
            if (index + 1 >= args.Length || values.ContainsKey(name)) return false;
            // The pre-increment skips the value so it is not rescanned as a name, which means a
            // value such as '--generation' is still taken as a value.
            values[name] = args[++index];
        }

        // Every option is required. Text values must be non-blank, process ids and start ticks
        // must parse and be positive, and the supervisor generation must parse as a Version such
        // as '2.1'. The mode must equal 'clinical' exactly, case-sensitively.
        if (!values.TryGetValue("--takeover-mode", out var mode) ||
            !string.Equals(mode, "clinical", StringComparison.Ordinal) ||
            !values.TryGetValue("--supervisor-pipe", out var pipe) ||
            string.IsNullOrWhiteSpace(pipe) ||
            !values.TryGetValue("--generation", out var generation) ||
            string.IsNullOrWhiteSpace(generation) ||
            !values.TryGetValue("--takeover-id", out var takeoverId) ||
            string.IsNullOrWhiteSpace(takeoverId) ||
            !values.TryGetValue("--plan-a-pid", out var planAPidText) ||
            !int.TryParse(planAPidText, out var planAPid) ||
            planAPid <= 0 ||
            !values.TryGetValue("--plan-a-start-time-utc-ticks", out var planAStartText) ||
            !long.TryParse(planAStartText, out var planAStart) ||
            planAStart <= 0 ||
            !values.TryGetValue("--parent-pid", out var supervisorPidText) ||
            !int.TryParse(supervisorPidText, out var supervisorPid) ||
            supervisorPid <= 0 ||
            !values.TryGetValue("--parent-start-time-utc-ticks", out var supervisorStartText) ||
            !long.TryParse(supervisorStartText, out var supervisorStart) ||
            supervisorStart <= 0 ||
            !values.TryGetValue("--supervisor-generation", out var supervisorGeneration) ||
            string.IsNullOrWhiteSpace(supervisorGeneration) ||
            !Version.TryParse(supervisorGeneration, out _))
        {
            return false;
        }

        result = new ClinicalTakeoverArguments(
            pipe,
            generation,
            takeoverId,
            planAPid,
            planAStart,
            supervisorPid,
            supervisorStart,
            supervisorGeneration,
            [.. applicationArguments]);
        return true;
    }

    /// <summary>
    /// A grant counts only if it repeats this process's correlation fields and confirms that plan A
    /// exited; a null PlanAExited fails the == true test.
    /// </summary>
    public bool MatchesGrant(LifecycleMessage message) =>
        message.ProtocolVersion == 2 &&
        message.Type == "takeover_grant" &&
        string.Equals(message.Generation, Generation, StringComparison.Ordinal) &&
        string.Equals(message.TakeoverId, TakeoverId, StringComparison.Ordinal) &&
        message.PlanAProcessId == PlanAProcessId &&
        message.PlanAProcessStartTimeUtcTicks == PlanAProcessStartTimeUtcTicks &&
        message.PlanAExited == true;

    /// <summary>
    /// The pattern is &gt; 0 rejects a null handle, so a caller may read AuthorityHandle.Value once
    /// this returns true.
    /// </summary>
    public bool MatchesAuthority(LifecycleMessage message) =>
        message.ProtocolVersion == 2 &&
        message.Type == "takeover_authority" &&
        string.Equals(message.Generation, Generation, StringComparison.Ordinal) &&
        string.Equals(message.TakeoverId, TakeoverId, StringComparison.Ordinal) &&
        message.PlanAProcessId == PlanAProcessId &&
        message.PlanAProcessStartTimeUtcTicks == PlanAProcessStartTimeUtcTicks &&
        message.AuthorityHandle is > 0;

    /// <summary>
    /// Builds a protocol 2 message of the given type that echoes the correlation fields; callers
    /// set extra fields such as Sequence or Failure afterwards.
    /// </summary>
    public LifecycleMessage Correlated(string type) => new()
    {
        ProtocolVersion = 2,
        Type = type,
        Generation = Generation,
        TakeoverId = TakeoverId,
        PlanAProcessId = PlanAProcessId,
        PlanAProcessStartTimeUtcTicks = PlanAProcessStartTimeUtcTicks
    };
}
