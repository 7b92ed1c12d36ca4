using Microsoft.Extensions.Logging.Abstractions;
using VelraTix.ClinicalObserver;
using VelraTix.ClinicalObserver.Diagnostics;

namespace VelraTix.Tests.Observer;

public class DiagnosticSnapshotTests
{
    private sealed class SeenObserver(ClinicalSystemInstance instance) : IClinicalObserver
    {
        public IReadOnlyList<ClinicalSystemInstance> Instances { get; } = [instance];
        public ClinicalSystemInstance? Active => instance;
        public bool IsObservationAvailable => true;
        public string? ObservationUnavailableReason => null;
        public event EventHandler<InstanceAppearedEventArgs>? InstanceAppeared { add { } remove { } }
        public event EventHandler<InstanceDisappearedEventArgs>? InstanceDisappeared { add { } remove { } }
        public event EventHandler<PatientChangedEventArgs>? PatientChanged { add { } remove { } }
        public event EventHandler<FooterContextChangedEventArgs>? FooterContextChanged { add { } remove { } }
        public event EventHandler<ActiveChangedEventArgs>? ActiveChanged { add { } remove { } }
        public event EventHandler<OrganisationChangedEventArgs>? OrganisationChanged { add { } remove { } }
        public event EventHandler<ApiReachabilityChangedEventArgs>? ApiReachabilityChanged { add { } remove { } }
        public event EventHandler<ObservationAvailabilityChangedEventArgs>? ObservationAvailabilityChanged { add { } remove { } }
        public void Start() { }
        public void Stop() { }
    }

    [Fact]
    public async Task A_snapshot_has_the_patients_name_and_nhs_number_redacted_and_a_second_request_is_rate_limited()
    {
        var now = DateTimeOffset.UtcNow;
        var patient = new PatientObservation("hash-1", "Mrs Jane PATIENTSON", BannerKind.NhsBased, now,
            Surname: "PATIENTSON", Forenames: "Jane", NhsNumber: "4857773456");
        var instance = new ClinicalSystemInstance(Guid.NewGuid(), 4242, ClinicalSystem.Altatec, "10075", "Example Surgery",
            PatientPresence.Present, patient, "ALTATEC DB=10075 - Chart of Jane Patientson, NHS 485 777 3456", true, true, now, now, now);
        var directory = Directory.CreateTempSubdirectory("velratix-snapshot-");
        try
        {
            var service = new DiagnosticSnapshotService(new SeenObserver(instance),
                new DiagnosticSnapshotOptions { Directory = directory.FullName }, NullLogger<DiagnosticSnapshotService>.Instance);

            var result = await service.CaptureAsync("test");
            var skipped = await service.CaptureAsync("again");

            Assert.True(result.Captured);
            var json = await File.ReadAllTextAsync(Path.Combine(directory.FullName, $"{result.SnapshotId}.json"));
            Assert.Contains("Chart of [PATIENT] [PATIENT], NHS [NHS_NUMBER]", json);
            Assert.DoesNotContain("Patientson", json, StringComparison.OrdinalIgnoreCase);
            Assert.DoesNotContain("485 777 3456", json);
            Assert.False(skipped.Captured);
            Assert.Equal("rate-limited", skipped.SkipReason);
        }
        finally
        {
            directory.Delete(recursive: true);
        }
    }
}
