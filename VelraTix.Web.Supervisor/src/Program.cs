namespace VelraTix.Web.Supervisor;

internal static class Program
{
    public static async Task<int> Main(string[] args)
    {
        // The takeover watchdog is this same executable started in its own mode; it keeps its own
        // exit codes (0, 2 for bad arguments, 3).
        if (TakeoverWatchdogProgram.IsRequested(args))
            return await TakeoverWatchdogProgram.RunAsync(args).ConfigureAwait(false);

        var options = SupervisorOptions.Parse(args);
        SupervisorPlanAEpoch.Current = options.ParentStartTimeUtcTicks;
        // RunAsync returns once the launcher has gone or has sent shutdown.
        await new SupervisorHost(options).RunAsync().ConfigureAwait(false);
        return 0;
    }
}
