using VelraTix.Web.Supervisor;

namespace VelraTix.Tests.Web;

public class SupervisorProgramTests
{
    [Fact]
    public async Task WatchdogModeIsDispatchedAndRefusesMalformedArguments()
    {
        Assert.Equal(2, await VelraTix.Web.Supervisor.Program.Main(["--takeover-watchdog", "--watchdog-input-handle", "3"]));
    }
}
