using System.Configuration;
using System.Runtime.CompilerServices;
using Stubs.SystmOne;

namespace VelraTix.Tests.App;

/// <summary>
/// The SystmOne stand-in on a free loopback port over a temporary copy of its sample records, and
/// the testhost appSettings the app reads its hosts from (as App.config gives them).
/// </summary>
internal sealed class SystmOneStandIn : IDisposable
{
    public const string ApiKey = "test-api-key";
    public const string AcceptedDevice = "7E1C4A52-3B0D-4F8E-9A61-2C5D8B90F314";

    private readonly SystmOneServer _server = new();

    public string DataDir { get; } = Path.Combine(Path.GetTempPath(), "vt-app-s1-" + Guid.NewGuid().ToString("N"));

    public SystmOneStandIn()
    {
        var sample = Path.Combine(AppContext.BaseDirectory, "SystmOneData");
        foreach (var file in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
        {
            var target = Path.Combine(DataDir, Path.GetRelativePath(sample, file));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target);
        }
        _server.Start(0, DataDir);
        SetAppSettings(("SystmOne:Host", "127.0.0.1"), ("SystmOne:Port", _server.Port.ToString()), ("SystmOne.ApiKey", ApiKey));
    }

    public string PatientRecord(string nhsNumber) => File.ReadAllText(Path.Combine(DataDir, "Patients", nhsNumber + ".xml"));

    /// <summary>
    /// MidaToService reads VelraTix.SignInSecret once, when first used: the testhost carries App.config's
    /// value from the start, as the program does.
    /// </summary>
    [ModuleInitializer]
    internal static void SignInSecretFromAppConfig()
    {
        var app = ConfigurationManager.OpenExeConfiguration(Path.Combine(AppContext.BaseDirectory, "VelraTix.dll"));
        SetAppSettings(("VelraTix.SignInSecret", app.AppSettings.Settings["VelraTix.SignInSecret"]?.Value ?? ""));
    }

    public static void SetAppSettings(params (string Key, string Value)[] values)
    {
        var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        foreach (var (key, value) in values)
        {
            config.AppSettings.Settings.Remove(key);
            config.AppSettings.Settings.Add(key, value);
        }
        config.Save(ConfigurationSaveMode.Modified);
        ConfigurationManager.RefreshSection("appSettings");
    }

    public void Dispose()
    {
        _server.Stop();
        try { Directory.Delete(DataDir, recursive: true); } catch { }
    }
}
