using Microsoft.Extensions.Logging.Abstractions;
using VelraTix.ClinicalObserver;
using VelraTix.ClinicalObserver.Internal;
using VelraTix.ClinicalObserver.Internal.Banner;
using VelraTix.ClinicalObserver.Internal.Ocr;
using VelraTix.ClinicalObserver.Internal.State;

namespace VelraTix.Tests.Observer;

public class BannerHashTests
{
    private readonly ClinicalObserverEngine _engine = new(new ClinicalObserverOptions(), new NullBannerOcr(), NullLogger.Instance);
    private readonly AltatecBannerParser _parser = new();

    private const string Smith = "Consultation Active SMITH, John (Mr) Born 01-Feb-1980 (46y 10m) Gender Male NHS No. 485 777 3456 ALTATEC No. 1234";
    private const string Jones = "Consultation Active JONES, Mary (Mrs) Born 12-Jun-1975 (51y 6m) Gender Female NHS No. 943 476 5919 ALTATEC No. 5678";

    [Fact]
    public void The_same_banner_gives_the_same_hash_and_another_patient_a_different_one()
    {
        var first = _engine.ReadOutcome(_parser, Smith);
        var again = _engine.ReadOutcome(_parser, Smith.Replace(" ", "   \n"));
        var other = _engine.ReadOutcome(_parser, Jones);

        Assert.Equal(CycleOutcomeKind.Present, first.Kind);
        Assert.Equal(BannerKind.NhsBased, first.BannerKind);
        Assert.Equal("SMITH", first.Fields!.Surname);
        Assert.Equal(first.Hash, again.Hash);
        Assert.NotEqual(first.Hash, other.Hash);
    }

    [Fact]
    public void Without_an_nhs_number_the_hash_falls_back_to_surname_dob_and_sex()
    {
        var withoutNhs = _engine.ReadOutcome(_parser, Smith.Replace("485 777 3456", "Unknown"));
        var otherSex = _engine.ReadOutcome(_parser, Smith.Replace("485 777 3456", "Unknown").Replace("Male", "Female"));

        Assert.Equal(BannerKind.NameDobSexFallback, withoutNhs.BannerKind);
        Assert.NotEqual(withoutNhs.Hash, otherSex.Hash);
    }

    [Fact]
    public void A_blank_surname_without_an_nhs_number_gives_no_hash()
    {
        var fields = new BannerFields(" ", "John", "Mr", new DateOnly(1980, 2, 1), 46, "Male", null);

        Assert.Equal(PatientHashResult.None, new PatientBannerHashComposer().Compose(fields, new PatientHashOptions()));
    }

    [Fact]
    public void A_footer_role_ending_in_l_is_read_whole()
    {
        var footer = _parser.ParseFooter("NHS Clinical Principal SMITH, Jane (Dr) Organisation Riverside Medical Practice");

        Assert.Equal("Clinical Principal", footer!.UserRole);
    }

    [Fact]
    public void Unreadable_text_is_blind_and_text_without_a_banner_is_absent()
    {
        Assert.Equal(CycleOutcomeKind.Blind, _engine.ReadOutcome(_parser, null).Kind);
        Assert.Equal(CycleOutcomeKind.Absent, _engine.ReadOutcome(_parser, "Appointments Today Search").Kind);
        // A name and date of birth without a sex cannot be hashed, so nobody is identified.
        Assert.Equal(CycleOutcomeKind.Blind, _engine.ReadOutcome(_parser, "SMITH, John (Mr) 01-Feb-1980 (46y) NHS No. Unknown").Kind);
    }
}
