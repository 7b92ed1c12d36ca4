using Microsoft.Extensions.Configuration;
using VelraTix.PlatformServices;
using VelraTix.Web.Runtime;

namespace VelraTix.Tests.Web;

/// <summary>
/// VelraTix.exe's side of the web runtime: WebRuntimeRelaunchPolicy's schedule, and
/// WebRuntimeService launching the supervisor from beside the app on that schedule.
/// </summary>
public sealed class WebRuntimeLaunchTests : IDisposable
{
    private static readonly DateTimeOffset T0 = new(2026, 3, 2, 9, 0, 0, TimeSpan.Zero);
    private readonly string _root = Path.Combine(Path.GetTempPath(), "vt-webrt-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        try { Directory.Delete(_root, true); } catch { }
    }

    [Fact]
    public void LaunchesWithoutASessionBackOffThirtySecondsTwoTenThenSixtyMinutes_AndAStableSessionResetsTheSteps()
    {
        var policy = new WebRuntimeRelaunchPolicy();
        var now = T0;
        foreach (var step in new[] { 0.5, 2, 10, 60, 60 })
        {
            policy.OnLaunching(now);
            Assert.Equal(now + TimeSpan.FromMinutes(step), policy.NextAttempt);
            Assert.False(policy.IsDue(policy.NextAttempt - TimeSpan.FromSeconds(1)));
            now = policy.NextAttempt;
        }

        // A worker that was ready for under two minutes does not count as healthy.
        policy.OnSupervisorReady(now);
        policy.OnSupervisorReleased(now + TimeSpan.FromMinutes(1));
        Assert.Equal(now + TimeSpan.FromMinutes(61), policy.NextAttempt);

        policy.OnLaunching(now);
        policy.OnSupervisorReady(now);
        policy.OnSupervisorReleased(now + TimeSpan.FromMinutes(2));
        Assert.Equal(0, policy.AttemptsWithoutSession);
        Assert.Equal(now + TimeSpan.FromMinutes(2) + TimeSpan.FromSeconds(5), policy.NextAttempt);
        policy.OnLaunching(now);
        Assert.Equal(now + TimeSpan.FromSeconds(30), policy.NextAttempt);
    }

    [Fact]
    public void APolicyBlockPausesLaunchesForFourHoursUntilAWorkerIsReady()
    {
        var policy = new WebRuntimeRelaunchPolicy();
        policy.OnLaunching(T0);
        Assert.True(policy.OnLaunchOutcome(BootstrapLaunchOutcome.BlockedByPolicy, T0));
        Assert.False(policy.OnLaunchOutcome(BootstrapLaunchOutcome.BlockedByPolicy, T0));
        Assert.Equal(T0 + TimeSpan.FromHours(4), policy.NextAttempt);
        policy.OnLaunching(policy.NextAttempt);
        Assert.Equal(T0 + TimeSpan.FromHours(8), policy.NextAttempt);

        policy.OnSupervisorReady(T0 + TimeSpan.FromHours(4));
        Assert.False(policy.Paused);
        Assert.True(WebRuntimeRelaunchPolicy.IsApplicationControlBlock(
            new InvalidOperationException("launch", new System.ComponentModel.Win32Exception(1260))));
    }

    [Fact]
    public void AMissingSupervisorIsRetriedEveryThirtySecondsWithoutCountingAnAttempt()
    {
        var policy = new WebRuntimeRelaunchPolicy();
        policy.OnLaunching(T0);
        policy.OnLaunching(T0);

        Assert.False(policy.OnLaunchOutcome(BootstrapLaunchOutcome.Missing, T0));
        Assert.Equal(1, policy.AttemptsWithoutSession);
        Assert.Equal(T0 + TimeSpan.FromSeconds(30), policy.NextAttempt);
    }

    [Fact]
    public async Task WithTheRuntimeOn_TheSupervisorBesideTheAppIsLaunchedOnTheDataRoot_AndWhileOffNothingIs()
    {
        var install = Directory.CreateDirectory(Path.Combine(_root, "install")).FullName;
        var launches = Path.Combine(_root, "launches.txt");
        // A script in the supervisor's place notes each launch's arguments.
        var supervisor = Path.Combine(install, WebRuntimeService.SupervisorExeName);
        File.WriteAllText(supervisor, $"#!/bin/sh\necho \"$@\" >> '{launches}'\n");
        File.SetUnixFileMode(supervisor, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string> { [WebRuntimeService.RuntimeFlagKey] = "false" })
            .Build();
        using var service = new WebRuntimeService(null, configuration, () => null, new WebRuntimePaths(Path.Combine(_root, "web")), install);

        // Off for the organisation: no launch, and the flag is asked again five minutes later.
        service.Tick(T0);
        configuration[WebRuntimeService.RuntimeFlagKey] = "true";
        service.Tick(T0 + TimeSpan.FromMinutes(4));
        service.Tick(T0 + TimeSpan.FromMinutes(5));

        for (var i = 0; i < 200 && !File.Exists(launches); i++)
            await Task.Delay(50);
        var launch = Assert.Single(File.ReadAllLines(launches));
        Assert.Contains("--bundled-dir " + install, launch);
        Assert.Contains("--data-root " + Path.Combine(_root, "web"), launch);
    }
}
