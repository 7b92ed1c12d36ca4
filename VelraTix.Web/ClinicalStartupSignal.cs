using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace VelraTix.Web.App;

/// <summary>
/// The clinical takeover start of VelraTix.Web.exe: the same <see cref="VelraTix.App"/> runs
/// in-process on its own UI thread. Compiled into VelraTix so MainWindow can tell a takeover start
/// from a normal one.
/// </summary>
internal static class ClinicalStartupSignal
{
    private static readonly TaskCompletionSource ReadySource = new(TaskCreationOptions.RunContinuationsAsynchronously);
    private static string[] _applicationArguments = Array.Empty<string>();

    /// <summary>True once a trusted takeover has begun in this process.</summary>
    public static bool IsClinicalTakeoverStartup { get; private set; }

    /// <summary>Completes when the application has finished starting.</summary>
    public static Task Ready => ReadySource.Task;

    public static string[] ApplicationArguments => _applicationArguments;

    public static void Begin(string[] applicationArguments)
    {
        _applicationArguments = applicationArguments ?? Array.Empty<string>();
        IsClinicalTakeoverStartup = true;
    }

    /// <summary>Called by the application when its start-up has completed.</summary>
    public static void MarkReady() => ReadySource.TrySetResult();

    /// <summary>
    /// Runs the application on a new STA thread; the task ends when the application exits.
    /// </summary>
    public static Task RunApplication()
    {
        var exited = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        var thread = new Thread(() =>
        {
            try
            {
                var app = new VelraTix.App();
                app.InitializeComponent();
                app.Run();
                exited.TrySetResult();
            }
            catch (Exception ex)
            {
                ReadySource.TrySetException(ex);
                exited.TrySetException(ex);
            }
        })
        {
            IsBackground = false,
            Name = "VelraTix clinical takeover UI"
        };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        return exited.Task;
    }

    /// <summary>Asks the running application to shut down; nothing happens when none runs.</summary>
    public static void RequestShutdown()
    {
        var application = Application.Current;
        application?.Dispatcher.BeginInvoke(() => application.Shutdown());
    }
}
