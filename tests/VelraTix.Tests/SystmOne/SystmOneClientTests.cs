using System.Collections.Specialized;
using System.Xml;
using Microsoft.Extensions.DependencyInjection;
using Stubs.SystmOne;
using VelraTix.Core.IntegratedClient.FunctionParameters;
using VelraTix.Core.Models;
using VelraTix.SystmOne;
using VelraTix.SystmOne.Interfaces;
using VelraTix.SystmOne.Models;

namespace VelraTix.Tests.SystmOne;

/// <summary>
/// The SystmOne client as AddSystmOne() registers it, talking to the SystmOne stand-in on a free
/// loopback port over a copy of the stand-in's sample records.
/// </summary>
public sealed class SystmOneClientTests : IAsyncLifetime
{
    private const string ApiKey = "test-api-key";
    private const string AcceptedDevice = "7E1C4A52-3B0D-4F8E-9A61-2C5D8B90F314";
    private const string RefusedDevice = "0B9F2D61-84C7-4E3A-B5D2-91A6F07C3E48";
    private const string FirstPatient = "9990001234";
    private const string SecondPatient = "9990005678";

    private readonly string _dataDir = Path.Combine(Path.GetTempPath(), "velratix-s1-" + Guid.NewGuid().ToString("N"));
    private readonly SystmOneServer _server = new();
    private ServiceProvider _services;

    private IS1Client Client => _services.GetRequiredService<IS1Client>();
    private IS1ClinicalRecordReader Reader => _services.GetRequiredService<IS1ClinicalRecordReader>();

    public Task InitializeAsync()
    {
        var sample = Path.Combine(AppContext.BaseDirectory, "SystmOneData");
        foreach (var file in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
        {
            var target = Path.Combine(_dataDir, Path.GetRelativePath(sample, file));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target);
        }

        _server.Start(0, _dataDir);
        _services = new ServiceCollection()
            .AddSystmOne(new NameValueCollection
            {
                ["SystmOne:Host"] = "127.0.0.1",
                ["SystmOne:Port"] = _server.Port.ToString(),
                ["SystmOne:RequestTimeoutSeconds"] = "10",
            })
            .BuildServiceProvider();
        return Task.CompletedTask;
    }

    public async Task DisposeAsync()
    {
        await _services.DisposeAsync();
        _server.Stop();
        Directory.Delete(_dataDir, recursive: true);
    }

    private void OpenPatient(string nhsNumber) => File.WriteAllText(Path.Combine(_dataDir, "CurrentPatient.txt"), nhsNumber);

    private Task<S1Response> SendAsync(string function, string rawXmlParameters, string deviceId = AcceptedDevice) =>
        Client.SendAsync(new S1Request
        {
            ApiKey = ApiKey,
            DeviceId = deviceId,
            Function = function,
            RawXmlParameters = rawXmlParameters,
        });

    [Fact]
    public async Task Reader_ReadsTheRecordOfWhicheverPatientIsOpen()
    {
        var first = await Reader.GetCurrentPatientEventsAsync(ApiKey, AcceptedDevice);

        OpenPatient(SecondPatient);
        var second = await Reader.GetCurrentPatientEventsAsync(ApiKey, AcceptedDevice);

        // One entry per code: the second event carries two codes sharing its date and author.
        Assert.Equal(new[] { "38341003", "27113001", "60621009" }, first.Select(e => e.Code));
        var hypertension = first[0];
        Assert.Equal("Hypertensive disorder", hypertension.Term);
        Assert.Equal("Snomed", hypertension.Scheme);
        Assert.Equal("2023-06-02", hypertension.Date);
        Assert.Equal("Home readings consistently raised.", hypertension.DescriptiveText);
        Assert.Equal("Dr Anna Patel", hypertension.DoneBy);
        Assert.Equal("Riverside Medical Practice", hypertension.DoneAt);
        Assert.All(first.Skip(1), e => Assert.Equal(("2024-11-20", "Mr James Brooks"), (e.Date, e.DoneBy)));

        var asthma = Assert.Single(second);
        Assert.Equal(("195967001", "Asthma", "2025-02-14"), (asthma.Code, asthma.Term, asthma.Date));
    }

    [Fact]
    public async Task UpdatePatientRecord_FilesAnEventThatTheNextReadReturns()
    {
        var record = new UpdatePatientRecord
        {
            NHSNumber = SecondPatient,
            Message = "Asthma review: inhaler technique good",
            Date = DateTime.Now,
            SnomedCodes = new List<SnomedCode> { new() { Title = "Asthma annual review", Code = "270442000" } },
        };
        using var sw = new StringWriter();
        using (var writer = XmlWriter.Create(sw, new XmlWriterSettings { OmitXmlDeclaration = true, ConformanceLevel = ConformanceLevel.Fragment }))
        {
            record.WriteXml(writer);
        }

        var filed = await SendAsync("UpdatePatientRecord", sw.ToString());
        OpenPatient(SecondPatient);
        var events = await Reader.GetCurrentPatientEventsAsync(ApiKey, AcceptedDevice);

        Assert.True(filed.IsSuccess, filed.ErrorMessage);
        Assert.Equal(2, events.Count);
        var review = events.Single(e => e.Code == "270442000");
        Assert.Equal("Asthma annual review", review.Term);
        Assert.Equal("Asthma review: inhaler technique good", review.DescriptiveText);
        Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), review.Date);
        Assert.Equal("Dr Anna Patel", review.DoneBy);
    }

    [Fact]
    public void UpdatePatientRecord_WithoutCodes_StillWritesTheNarrative()
    {
        var record = new UpdatePatientRecord { NHSNumber = SecondPatient, Message = "Seen in clinic", Date = DateTime.Now };
        using var sw = new StringWriter();
        using (var writer = XmlWriter.Create(sw, new XmlWriterSettings { OmitXmlDeclaration = true, ConformanceLevel = ConformanceLevel.Fragment }))
        {
            record.WriteXml(writer);
        }

        Assert.Contains("<Line>Seen in clinic</Line>", sw.ToString());
    }

    [Fact]
    public async Task ErrorMessageReply_IsAFailedResponseAndKeepsTheBinding()
    {
        await Client.BindAsync(AcceptedDevice);

        var response = await SendAsync("GetPatientRecord", "<Identity><NhsNumber>9990000000</NhsNumber></Identity>", deviceId: string.Empty);
        var events = await Reader.GetCurrentPatientEventsAsync(ApiKey, AcceptedDevice);

        Assert.False(response.IsSuccess);
        Assert.Equal("No patient found with NHS number 9990000000", response.ErrorMessage);
        Assert.Equal(AcceptedDevice, Client.BoundDeviceId);
        Assert.Equal(3, events.Count);
    }

    [Fact]
    public async Task RefusedDevice_FailsTheRequestAndClearsTheBinding()
    {
        await Client.BindAsync(RefusedDevice);

        // The request carries no DeviceID of its own, so the bound (refused) one is stamped on.
        var response = await SendAsync("GetOrganisationMetaData", "<LoggedOnUserOnly/>", deviceId: string.Empty);

        Assert.False(response.IsSuccess);
        Assert.Contains($"DeviceID [{RefusedDevice}] has been refused", response.ErrorMessage);
        Assert.Null(Client.BoundDeviceId);
    }

    [Fact]
    public async Task Notifier_PublishesClientRecordReadsButNotTheReadersOwn()
    {
        var published = new List<S1EventsRetrievedEventArgs>();
        _services.GetRequiredService<IS1EventsNotifier>().EventsRetrieved += (_, e) => published.Add(e);

        await Reader.GetCurrentPatientEventsAsync(ApiKey, AcceptedDevice);
        var response = await SendAsync("GetPatientRecord", $"<Identity><NhsNumber>{SecondPatient}</NhsNumber></Identity>");

        var args = Assert.Single(published);
        Assert.Equal(SecondPatient, args.NhsNumber);
        Assert.Equal("P-100678", args.PseudoNumber);
        Assert.Equal(response.RequestUID, args.RequestUid);
        Assert.Equal("195967001", Assert.Single(args.Events).Code);
    }

    [Fact]
    public async Task ConnectionPool_ReconnectsAfterTheServerDropsTheConnection()
    {
        var before = await SendAsync("GetOrganisationMetaData", "<LoggedOnUserOnly/>");

        _server.DropConnections();
        // Give the pooled connection's read loop time to see the end of the stream, as an idle
        // client would, so the next request takes the reconnect path rather than racing the teardown.
        await Task.Delay(200);
        var after = await SendAsync("GetOrganisationMetaData", "<LoggedOnUserOnly/>");

        Assert.True(before.IsSuccess, before.ErrorMessage);
        Assert.True(after.IsSuccess, after.ErrorMessage);
        Assert.Equal("apatel", after.GetValue<string>("//User/UserName"));
        Assert.Equal("A81001", after.GetValue<string>("//Site/ID"));
        var stats = Client.GetConnectionPoolStats();
        Assert.Equal((1, 0, 1, _server.Port), (stats.TotalConnections, stats.ActiveConnections, stats.AvailableConnections, stats.Port));
    }
}
