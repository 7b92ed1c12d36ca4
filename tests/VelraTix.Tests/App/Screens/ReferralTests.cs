using Microsoft.Extensions.DependencyInjection;
using VelraTix.Core.Enums;
using VelraTix.Core.Models;
using VelraTix.Extensions;
using VelraTix.Models.MidaTo;
using VelraTix.PlatformServices;
using VelraTix.Stubs.Backend;
using VelraTix.ViewModels;
using VelraTix.ViewModels.Inputs;
using Shared = VelraTix.SharedLibrary.MidaTo.Models;

namespace VelraTix.Tests.App;

/// <summary>
/// The referral screen's job under ReferralsVM (which needs WPF's DispatcherTimer and windows):
/// the listing's form from MidaTo becomes input view models in a FormSectionVM, a section with a
/// required answer missing is refused, and the answers go to MidaTo with the ticked SNOMED codes
/// of SnomedCodeSelectorVM, as SubmitReferral sends them. A JoyChat referral (JoyChatVM.Refer) goes
/// to MidaTo's /pebble/referrals with the clinician's message and category.
/// </summary>
[Collection("AppSettings")]
public class ReferralTests
{
    // The input for a question's type, as ReferralsVM.GetStandardQuestion / GetCustomQuestion choose it.
    private static ReferralBaseVM Input(StandardReferralQuestion q) => (ReferralQuestionType)q.Question.ReferralQuestionTypeId switch
    {
        ReferralQuestionType.Checkbox => new CheckboxVM(q),
        ReferralQuestionType.Text => new TextVM(q),
        ReferralQuestionType.TextArea => new TextAreaVM(q),
        _ => null
    };

    private static ReferralBaseVM Input(CustomReferralQuestion q) => (ReferralQuestionType)q.CustomReferralQuestionTypeId switch
    {
        ReferralQuestionType.Radio => new RadioVM(q),
        ReferralQuestionType.MultipleCheckbox => new MultipleCheckboxVM(q),
        _ => null
    };

    [Fact]
    public async Task The_listing_form_is_refused_until_its_required_answers_are_given_then_sent_with_the_ticked_codes()
    {
        await using var host = Screens.Start();
        var midaTo = host.Get<MidaToService>();
        // The practice is known, as after sign-in: the listing's codes are cached under it.
        await midaTo.GetNorriFen(ClinicalSystem.SystmOne, "A81001");
        var form = await midaTo.GetReferralFormWithCache(101);
        var section = new FormSectionVM { Title = "Referral" };
        foreach (var question in form.StandardReferralQuestions) section.ReferralQuestions.Add(Input(question));
        foreach (var question in form.CustomReferralQuestions) section.ReferralQuestions.Add(Input(question));
        var codes = host.Get<SnomedCodeSelectorVM>();
        await codes.LoadSnomedCodes("101");
        ReferralBaseVM Field(string formField) => section.ReferralQuestions.Single(q => q.FormField == formField);

        section.UpdateState();
        Assert.Equal(ReferralSectionState.Required, section.ReferralSectionState);
        Assert.Equal(form.StandardReferralQuestions.Count + form.CustomReferralQuestions.Count, section.ReferralQuestions.Count);

        Field("referral[first_name]").Value = "Margaret";
        Field("referral[nhs]").Value = "9990001234";
        Field("message").Value = "Would enjoy group walks";
        foreach (var consent in section.ReferralQuestions.OfType<CheckboxVM>()) consent.IsChecked = true;
        ((RadioVM)section.ReferralQuestions.Single(q => q.Label == "Preferred walk length")).Options.Single(o => o.Label == "Medium").Selected = true;
        // The last name is still missing.
        Assert.Equal(ReferralSectionState.Required, section.ReferralSectionState);
        Assert.False(Field("referral[last_name]").Validate());

        Field("referral[last_name]").Value = "Ellison";
        Assert.Equal(ReferralSectionState.Completed, section.ReferralSectionState);

        codes.SnomedCodes.Single(c => c.Code == "228524006").IsSelected = true;
        var record = await midaTo.Refer(section.ReferralQuestions.ToList(), new Listing { Id = 101, Title = "Walking for Health" },
            userEmail: "amira.khan@riverside.example", snomedCodes: codes.SelectedCodes);

        Assert.Equal(new[] { "1090311000000105", "228524006" }, codes.SnomedCodes.Select(c => c.Code).Order());
        Assert.Equal("228524006", Assert.Single(record.SnomedCodes));
        foreach (var line in new[] { "first_name: Margaret", "last_name: Ellison", "message: Would enjoy group walks", "sharing_accepted: true", "answer_text_11: Medium" })
            Assert.Contains(line, record.Content.Split('\n'));
    }

    [Fact]
    public void A_required_choice_needs_an_option_and_Other_needs_its_text_and_a_section_without_required_questions_is_optional()
    {
        var question = new MultipleCheckboxVM(new CustomReferralQuestion
        {
            Id = 21, Title = "Symptoms reported", CustomReferralQuestionTypeId = (int)ReferralQuestionType.MultipleCheckbox, IsRequired = true,
            Options = new[] { "Sleep", "Other", "Anxiety" }.Select(o => new CustomReferralOption { Title = o, IsEnabled = true }).ToArray()
        });
        var section = new FormSectionVM();
        section.ReferralQuestions.Add(question);
        section.UpdateState();
        Assert.Equal(ReferralSectionState.Required, section.ReferralSectionState);

        question.Options.Single(o => o.Label == "Anxiety").Selected = true;
        question.Options.Single(o => o.Label == "Other").Selected = true;
        Assert.False(question.Validate());
        question.Other = "Loneliness";

        Assert.Equal(ReferralSectionState.Completed, section.ReferralSectionState);
        Assert.Equal("Other", question.Options.Last().Label);
        Assert.Equal(new List<string> { "Anxiety", "Loneliness" }, (List<string>)question.Value);

        question.Required = false;
        Assert.Equal(ReferralSectionState.Optional, section.ReferralSectionState);
    }

    [Fact]
    public void A_form_kept_offline_maps_back_to_the_api_form_with_empty_lists_where_the_cache_has_none()
    {
        var cached = new Shared.ReferralForm
        {
            AccessCriteria = "Adults only",
            StandardReferralQuestions = new List<Shared.StandardReferralQuestion>
            {
                new() { Id = null, IsRequired = true, Question = new Shared.ReferralQuestion { Label = null, FormField = "referral[first_name]", ReferralQuestionTypeId = 2 }, Options = null }
            },
            CustomReferralQuestions = null
        };

        var form = cached.ToApiModel();
        var back = form.ToSharedModel();

        Assert.Equal("Adults only", form.AccessCriteria);
        Assert.Empty(form.CustomReferralQuestions);
        var question = Assert.Single(form.StandardReferralQuestions);
        Assert.Equal((0, string.Empty, 0), (question.Id, question.Question.Label, question.Options.Length));
        Assert.Equal("referral[first_name]", back.StandardReferralQuestions[0].Question.FormField);
    }

    [Fact]
    public async Task A_JoyChat_referral_goes_with_the_clinicians_message_and_category()
    {
        await using var host = Screens.Start();
        var clinician = new User { Identifier = "S1-USR-0001", Email = "amira.khan@riverside.example", FirstName = "Amira", LastName = "Khan" };
        var patient = new Patient { NHSNumber = "9990001234", FirstName = "Margaret", LastName = "Ellison" };

        // As JoyChatVM.Refer sends it.
        var response = await host.Get<MidaToService>().ReferJoyChat(clinician, patient, "Riverside Medical Practice", "+447700900123", "",
            "Low mood since the winter", "6");

        Assert.False(string.IsNullOrEmpty(response.SessionID));
        var sent = Assert.Single(host.Backend.Services.GetRequiredService<StubStore>().JoyChatReferrals)["referral"]!;
        Assert.Equal(("Low mood since the winter", "6"), ((string)sent["message"], (string)sent["category_id"]));
    }
}
