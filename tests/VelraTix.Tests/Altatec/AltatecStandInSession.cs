using System.Runtime.InteropServices;
using System.Xml.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Stubs.Altatec;
using VelraTix.Altatec;
using VelraTix.Altatec.Contracts;
using VelraTix.Altatec.Messaging;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Tests.Altatec;

/// <summary>
/// One Altatec stand-in on free loopback ports over a temp copy of its sample records, and the
/// client registered through <c>AddAltatec</c> with App.config pointing at it.
/// </summary>
internal sealed class AltatecStandInSession : IDisposable
{
    internal const int Cdb = 51234;
    internal const string LoggedOnUser = "0b5e8f1c-6a2d-4f3b-9c7e-2d4a6b8c0e11";

    private static readonly string Root = Directory.CreateTempSubdirectory("velratix-altatec-").FullName;

    static AltatecStandInSession()
    {
        // The process trusts the stand-in's certificate through its trust store (SSL_CERT_FILE),
        // which the native TLS library reads from the native environment once, before the first
        // TLS handshake. Per-user ALTATEC files go to temp.
        var pem = Path.Combine(Root, "altatec-stand-in.pem");
        AltatecStub.WritePem(pem);
        SetNativeEnvironmentVariable("SSL_CERT_FILE", pem, 1);
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateDirectory(Path.Combine(Root, "appdata")).FullName);
    }

    private readonly AltatecStub _stub;
    private readonly ServiceProvider _provider;
    private readonly IServiceScope _scope;

    public AltatecStandInSession()
    {
        var run = Directory.CreateDirectory(Path.Combine(Root, Guid.NewGuid().ToString("N"))).FullName;
        DataDir = Path.Combine(run, "data");
        CopyDirectory(Path.Combine(AppContext.BaseDirectory, "AltatecData"), DataDir);
        _stub = AltatecStub.Start(0, 0, DataDir);

        VelraTix.Tests.App.SystmOneStandIn.SetAppSettings(
            ("Altatec.SupplierId", "3f0c2a9e-7b41-4d6a-9e15-2c8b7d4f6a10"),
            ("Altatec.Address", _stub.Address),
            ("Altatec.FramePort", _stub.FramePort.ToString()));

        Run = run;
        var services = new ServiceCollection();
        services.AddLogging();
        services.AddAltatec("2.1");
        UseStandInRepository(services);
        _provider = services.BuildServiceProvider();
        _scope = _provider.CreateScope();
    }

    public string DataDir { get; }

    private string Run { get; }

    /// <summary>
    /// The repository's own seams over what AddAltatec registered: the desktop client counts as
    /// running (the stand-in is its frame), and activation sentinels live in this run's folder.
    /// </summary>
    public void UseStandInRepository(IServiceCollection services) =>
        services.AddScoped<IAltatecRepository>(sp => new AltatecRepository(
            sp.GetRequiredService<IAltatecFrameClient>(),
            sp.GetRequiredService<IAltatecInteropClient>(),
            sp.GetRequiredService<ILogger<AltatecRepository>>())
        {
            IsAltatecRunning = () => true,
            ActivationFilePathFor = (product, cdb) => Path.Combine(Run, "activation", product, cdb + ".activated"),
        });

    public int FramePort => _stub.FramePort;

    public T Get<T>() => _scope.ServiceProvider.GetRequiredService<T>();

    /// <summary>What the ALTATEC desktop shows: the logged-on user in role and the open patient.</summary>
    public void SetFrame(string userInRoleGuid, string patientId) =>
        new XElement("Frame", new XElement("UserInRoleGuid", userInRoleGuid), new XElement("PatientID", patientId))
            .Save(Path.Combine(DataDir, "frame.xml"));

    public void RevokeSecurityKey(string key)
    {
        var path = Path.Combine(DataDir, "practice.xml");
        var practice = XElement.Load(path);
        practice.Descendants("SecurityKey").Where(k => k.Value == key).Remove();
        practice.Save(path);
    }

    public void Dispose()
    {
        _scope.Dispose();
        _provider.Dispose();
        _stub.Dispose();
    }

    [DllImport("libc", EntryPoint = "setenv")]
    private static extern int SetNativeEnvironmentVariable(string name, string value, int overwrite);

    private static void CopyDirectory(string from, string to)
    {
        foreach (var file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            var target = Path.Combine(to, Path.GetRelativePath(from, file));
            Directory.CreateDirectory(Path.GetDirectoryName(target)!);
            File.Copy(file, target);
        }
    }
}
