using System.Collections.Specialized;
using Stubs.SystmOne;
using VelraTix.Services.Interfaces;
using VelraTix.SystmOne;

namespace VelraTix.Tests.Services;

/// <summary>
/// S1ClientApiService as AddVelraTixServices registers it, over the SystmOne client registered by
/// AddSystmOne and the SystmOne stand-in on a free loopback port.
/// </summary>
public sealed class S1ClientApiServiceTests : IAsyncLifetime
{
    private const string ApiKey = "test-api-key";
    private const string AcceptedDevice = "7E1C4A52-3B0D-4F8E-9A61-2C5D8B90F314";

    private readonly string _dataDir = Path.Combine(Path.GetTempPath(), "vt-services-s1-" + Guid.NewGuid().ToString("N"));
    private readonly SystmOneServer _server = new();
    private ServicesHost _host;

    public Task InitializeAsync()
    {
        var sample = Path.Combine(AppContext.BaseDirectory, "SystmOneData");
        foreach (var file in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
        {
            var target = Path.Combine(_dataDir, Path.GetRelativePath(sample, file));
            Directory.CreateDirectory(Path.GetDirectoryName(target)!);
            File.Copy(file, target);
        }

        _server.Start(0, _dataDir);
        _host = new ServicesHost(services => services.AddSystmOne(new NameValueCollection
        {
            ["SystmOne:Host"] = "127.0.0.1",
            ["SystmOne:Port"] = _server.Port.ToString(),
            ["SystmOne:RequestTimeoutSeconds"] = "10",
        }));
        return Task.CompletedTask;
    }

    public async Task DisposeAsync()
    {
        await _host.DisposeAsync();
        _server.Stop();
        Directory.Delete(_dataDir, recursive: true);
    }

    [Fact]
    public async Task ReadsTheOpenPatientsDemographicsAndCodedRecord()
    {
        var s1 = _host.Get<IS1ClientApiService>();
        s1.InvalidatePatientRecordCache("test start");

        var patient = await s1.GetPatientDemographicsAsync(ApiKey, AcceptedDevice);
        var coded = await s1.GetCodedRecordAsync(ApiKey, AcceptedDevice, new DateTime(2024, 1, 1), DateTime.Now);

        Assert.Equal(("9990001234", "Margaret", "Ellison", "14", "Mill Lane", true),
            (patient.NHSNumber, patient.FirstName, patient.LastName, patient.AddressLine1, patient.AddressLine2, patient.SmsConsent));
        Assert.Equal("White British", patient.Ethnicity);
        // Only events inside the window: the 2023 event is left out.
        var visit = Assert.Single(coded.ClinicalEvents);
        Assert.Equal(new[] { ("27113001", "71.5", "kg"), ("60621009", "27.1", "kg/m2") },
            visit.SnomedCodes.Select(c => (c.Code, c.Value, c.Units)));
    }
}
