using VelraTix.Core.Enums;
using VelraTix.SharedPlatformLibrary.ConsultationRecorder;

namespace VelraTix.Tests.SharedPlatform;

public class ConsultationSummaryTests
{
    [Fact]
    public void The_AI_notes_become_consultation_sections_with_their_codes()
    {
        const string notes = """
            { "Problem": { "Summary": "Low mood", "Codes": [ { "snomedCode": "35489007", "snomedTerm": "Depressive disorder" } ] },
              "Examination": { "Summary": "BP taken", "Codes": [ { "snomedCode": "72313002", "snomedTerm": "Systolic arterial pressure", "value": "130", "units": "mmHg" } ] },
              "FamilyHistory": { "Summary": "FHx lung Ca", "Codes": [] },
              "Unheard": { "Summary": "ignored" } }
            """;

        var summary = ConsultationRecorderService.ParseSummary(notes);

        Assert.Equal(new[] { ConsultationHeaders.Problem, ConsultationHeaders.Examination, ConsultationHeaders.Family_History }, summary.ConsultationItems.Keys);
        Assert.Equal("Low mood", summary.ConsultationItems[ConsultationHeaders.Problem].Message);
        var bp = Assert.Single(summary.ConsultationItems[ConsultationHeaders.Examination].Codes);
        Assert.Equal(("72313002", "130", "mmHg"), (bp.Code, bp.Value, bp.Units));
    }

    [Fact]
    public void Wider_determinants_are_read_from_the_reasons_list()
    {
        Assert.Equal(new[] { "Housing", "Debt" }, ConsultationRecorderService.ParseReasons("""{ "Reasons": ["Housing", "", "Debt"] }"""));
        Assert.Empty(ConsultationRecorderService.ParseReasons("{}"));
        Assert.Empty(ConsultationRecorderService.ParseReasons(""));
    }
}
