using VelraTix.SharedPlatformLibrary.Diagnostics;

namespace VelraTix.Tests.SharedPlatform;

public sealed class LogRetentionSweeperTests : IDisposable
{
    private readonly string _root = Path.Combine(Path.GetTempPath(), "velratix-sweep-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        if (Directory.Exists(_root)) Directory.Delete(_root, recursive: true);
    }

    private string File(string relative, int ageDays)
    {
        var path = Path.Combine(_root, relative);
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        System.IO.File.WriteAllText(path, "x");
        System.IO.File.SetLastWriteTimeUtc(path, DateTime.UtcNow.AddDays(-ageDays));
        return path;
    }

    [Fact]
    public void Old_logs_go_and_recent_ones_stay()
    {
        var oldLog = File(Path.Combine("Logs", "bridge-flow-old.log"), 31);
        var newLog = File(Path.Combine("Logs", "bridge-flow-new.log"), 29);
        var oldConsole = File(Path.Combine("Logs", "web-console", "web-console-old.log"), 8);
        var newConsole = File(Path.Combine("Logs", "web-console", "web-console-new.log"), 6);

        var result = new LogRetentionSweeper(_root).RunPeriodicSweep();

        Assert.False(System.IO.File.Exists(oldLog));
        Assert.False(System.IO.File.Exists(oldConsole));
        Assert.True(System.IO.File.Exists(newLog));
        Assert.True(System.IO.File.Exists(newConsole));
        Assert.Equal(2, result.FilesDeleted);
    }

    [Fact]
    public void Only_the_startup_sweep_purges_retired_recordings()
    {
        var recording = File(Path.Combine("Recordings", "a.wav"), 0);

        new LogRetentionSweeper(_root).RunPeriodicSweep();
        Assert.True(System.IO.File.Exists(recording));

        new LogRetentionSweeper(_root).RunStartupSweep();
        Assert.False(Directory.Exists(Path.Combine(_root, "Recordings")));
    }
}
