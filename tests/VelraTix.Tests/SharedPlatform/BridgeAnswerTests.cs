using System.Text.Json;
using VelraTix.Altatec;
using VelraTix.SharedPlatformLibrary.VelraTixView;

namespace VelraTix.Tests.SharedPlatform;

// The bridge answers each request once, and refuses calls aimed at another patient than the one open.
public class BridgeAnswerTests
{
    private static readonly DateTime T0 = new(2026, 1, 1, 9, 0, 0, DateTimeKind.Utc);

    [Fact]
    public void A_request_is_answered_once_and_a_late_first_answer_closes_it()
    {
        var ledger = new BridgeAnswerLedger();
        ledger.Register("r1", 1000, T0);
        ledger.Register("r2", 1000, T0);

        Assert.Equal(BridgeAnswerClaim.First, ledger.Claim("r1", T0.AddMilliseconds(10)));
        Assert.Equal(BridgeAnswerClaim.AlreadyAnswered, ledger.Claim("r1", T0.AddMilliseconds(20)));
        Assert.True(ledger.IsDead("r1", T0.AddMilliseconds(30)));

        Assert.False(ledger.IsDead("r2", T0.AddMilliseconds(500)));
        Assert.Equal(BridgeAnswerClaim.Expired, ledger.Claim("r2", T0.AddSeconds(2)));
        Assert.Equal(BridgeAnswerClaim.AlreadyAnswered, ledger.Claim("r2", T0.AddSeconds(3)));
    }

    [Fact]
    public void Uncorrelated_and_unregistered_requests_are_always_answered()
    {
        var ledger = new BridgeAnswerLedger();
        Assert.Equal(BridgeAnswerClaim.First, ledger.Claim(null, T0));
        Assert.Equal(BridgeAnswerClaim.First, ledger.Claim("never-registered", T0));
        Assert.Equal(BridgeAnswerClaim.First, ledger.Claim("never-registered", T0));
    }

    [Fact]
    public void A_read_for_another_patient_than_the_open_one_is_refused()
    {
        // The clinician switched from dbid 42 to 43 while the page still asks about 42.
        Assert.NotNull(BridgePatientScope.AltatecReadRefusal("GetRecord", listScope: false, patientId: 42, openDbId: 43, sawPatientIdKey: true));
        Assert.Null(BridgePatientScope.AltatecReadRefusal("GetRecord", listScope: false, patientId: 43, openDbId: 43, sawPatientIdKey: true));
        // A list read may name any patient, but must name one.
        Assert.Null(BridgePatientScope.AltatecReadRefusal("GetRecord", listScope: true, patientId: 42, openDbId: 43, sawPatientIdKey: true));
        Assert.NotNull(BridgePatientScope.AltatecReadRefusal("GetRecord", listScope: true, patientId: null, openDbId: 43, sawPatientIdKey: false));
        // A named id that cannot be bound is refused rather than read as "no patient".
        Assert.NotNull(BridgePatientScope.AltatecReadRefusal("GetRecord", listScope: false, patientId: null, openDbId: 43, sawPatientIdKey: true));
    }

    [Fact]
    public void A_write_must_name_the_open_patient_by_id_and_nhs_number()
    {
        Assert.Null(BridgePatientScope.AltatecWriteRefusal("FileRecord", 43, 43, true, "943 476 5919", "9434765919"));
        Assert.NotNull(BridgePatientScope.AltatecWriteRefusal("FileRecord", 42, 43, true, null, null));
        Assert.NotNull(BridgePatientScope.AltatecWriteRefusal("FileRecord", 43, null, true, null, null));
        Assert.NotNull(BridgePatientScope.AltatecWriteRefusal("FileRecord", 43, 43, true, "9434765919", "4010232137"));
        Assert.NotNull(BridgePatientScope.AltatecWriteRefusal("FileRecord", null, 43, false, null, null));
    }

    [Fact]
    public void A_list_read_must_return_the_pinned_patient()
    {
        Assert.NotNull(BridgePatientScope.SystmOneListReadRefusal(null, "9434765919"));
        Assert.NotNull(BridgePatientScope.SystmOneListReadRefusal("9434765919", "4010232137"));
        Assert.Null(BridgePatientScope.SystmOneListReadRefusal("9434765919", "943 476 5919"));
        Assert.Equal(BridgeAckCode.PatientMismatch, AltatecListReadAck.CodeFor(AltatecListReadOutcome.WrongPatient));
        Assert.Equal(BridgeAckCode.Ok, AltatecListReadAck.CodeFor(AltatecListReadOutcome.Record));
        Assert.Equal(BridgeAckCode.Unknown, AltatecListReadAck.CodeFor(AltatecListReadOutcome.Failed));
    }

    [Theory]
    [InlineData("""{"type":"ehr.altatec.GetRecordByNhsNumber","body":{"patientScope":"list"}}""", true)]
    [InlineData("""{"type":"x","patientScope":"list"}""", true)]
    [InlineData("""{"type":"x","body":{"patientScope":"List"}}""", false)]
    [InlineData("""{"type":"x","body":{}}""", false)]
    public void List_scope_is_declared_by_patientScope_list(string json, bool expected)
    {
        using var doc = JsonDocument.Parse(json);
        Assert.Equal(expected, BridgePatientScope.IsListScope(doc.RootElement));
    }

    [Fact]
    public void Patient_ids_bind_only_from_the_exact_key_as_a_positive_integer()
    {
        Assert.True(BridgePatientScope.IsPatientIdKey("patientID"));
        Assert.False(BridgePatientScope.IsPatientIdKey("patient_id"));
        Assert.True(BridgePatientScope.IsPatientIdLookalike("patient_id"));
        using var doc = JsonDocument.Parse("""[42, "43", "4x", 0]""");
        var values = doc.RootElement.EnumerateArray().ToArray();
        Assert.True(BridgePatientScope.TryReadPatientId(values[0], out var a) && a == 42);
        Assert.True(BridgePatientScope.TryReadPatientId(values[1], out var b) && b == 43);
        Assert.False(BridgePatientScope.TryReadPatientId(values[2], out _));
        Assert.False(BridgePatientScope.TryReadPatientId(values[3], out _));
    }
}
