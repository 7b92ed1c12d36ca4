using VelraTix.Core.Models;
using VelraTix.SharedPlatformLibrary.HealthChecker.Validators;

namespace VelraTix.Tests.SharedPlatform;

public class HealthCheckValidatorTests
{
    private static SnomedCode Code(string code) => new() { Title = "t", Code = code, Term = "t" };

    private static HealthCheckExamination CompleteExamination() => new()
    {
        ManualPulseRateValue = 72,
        PulseRhythm = Code("254038019"),
        TotalCholesterolHDLRatio = Code("1015681000000109"),
        HbA1cOrGlucose = Code("1003671000000109"),
    };

    [Fact]
    public void A_complete_examination_passes()
        => Assert.True(new HealthCheckExaminationValidator().Validate(CompleteExamination()).IsValid);

    [Fact]
    public void The_empty_required_field_is_named()
    {
        var examination = CompleteExamination();
        examination.PulseRhythm = new SnomedCode();

        var result = new HealthCheckExaminationValidator().Validate(examination);

        var error = Assert.Single(result.Errors);
        Assert.Equal(nameof(HealthCheckExamination.PulseRhythm), error.PropertyName);
        Assert.Equal("Pulse rhythm must be selected.", error.ErrorMessage);
    }

    [Fact]
    public void A_high_blood_pressure_requires_the_brief_intervention()
    {
        var examination = CompleteExamination();
        examination.SystolicBP = 150;
        examination.DiastolicBP = 95;

        var result = new HealthCheckExaminationValidator().Validate(examination);

        Assert.Contains(result.Errors, e => e.PropertyName == nameof(HealthCheckExamination.BriefInterventionPhysicalActivityBP));
    }

    [Fact]
    public void A_moderately_active_patient_needs_no_physical_activity_intervention()
    {
        var information = new HealthCheckInformation { PhysicalActivityIndex = new SnomedCode { Title = "Moderately active", Code = "c" } };

        var result = new HealthCheckInformationValidator().Validate(information);

        Assert.DoesNotContain(result.Errors, e => e.PropertyName == nameof(HealthCheckInformation.BriefInterventionPhysicalActivity));
    }

    [Fact]
    public void Invitation_notes_are_required_only_once_a_consultation_type_is_chosen()
    {
        var invites = new HealthCheckInvites { InvitesRecording = Code("1168341000000113") };
        var validator = new HealthCheckInvitesValidator();
        Assert.True(validator.Validate(invites).IsValid);

        invites.ConsultationType = Code("62151000000116");
        var error = Assert.Single(validator.Validate(invites).Errors);
        Assert.Equal(nameof(HealthCheckInvites.ConsultationTypeNotes), error.PropertyName);
    }
}
