/*
 * Derives every on-disk location of the web runtime from a single root, which defaults to
 * <CommonApplicationData>/VelraTix/web. The supervisor and the app each get an active.json pointer
 * and a generations directory. Each property recomputes its path on access and creates nothing on
 * disk.
 */
namespace VelraTix.Web.Runtime;

public sealed class WebRuntimePaths
{
    public WebRuntimePaths(string root) => Root = root;

    public static WebRuntimePaths Default()
    {
        var common = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        return new WebRuntimePaths(Path.Combine(common, "VelraTix", "web"));
    }

    public string Root { get; }
    public string SupervisorRoot => Path.Combine(Root, "supervisor");
    public string SupervisorPointer => Path.Combine(SupervisorRoot, "active.json");
    public string SupervisorGenerations => Path.Combine(SupervisorRoot, "generations");
    public string AppRoot => Path.Combine(Root, "app");
    public string AppPointer => Path.Combine(AppRoot, "active.json");
    public string AppGenerations => Path.Combine(AppRoot, "generations");
    public string Staging => Path.Combine(Root, "staging");
    public string StatusFile => Path.Combine(Root, "status.json");
    public string BootstrapStatusFile => Path.Combine(Root, "bootstrap-status.json");
    public string TakeoverStateRoot => Path.Combine(Root, "takeover-state");

    /// <summary>
    /// Any kind other than the exact string "supervisor" maps to the app tree, so ("app", "1.2.0")
    /// gives Root/app/generations/1.2.0.
    /// </summary>
    public string GenerationDirectory(string kind, string version) =>
        Path.Combine(kind == "supervisor" ? SupervisorGenerations : AppGenerations, version);

    public string PointerPath(string kind) => kind == "supervisor" ? SupervisorPointer : AppPointer;

    /// <summary>
    /// Returns a fresh, unique path under Staging on each call. The directory itself is not
    /// created.
    /// </summary>
    public string NewStagingDirectory() => Path.Combine(Staging, Guid.NewGuid().ToString("N"));
}
