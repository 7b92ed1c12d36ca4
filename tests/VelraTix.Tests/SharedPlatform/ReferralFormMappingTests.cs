using VelraTix.Core.Models.ReferralForm;
using VelraTix.SharedPlatformLibrary.RisingRisk.Services;
using VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels.FormFields;

namespace VelraTix.Tests.SharedPlatform;

public class ReferralFormMappingTests
{
    private static ReferralFormSchema Schema() => new()
    {
        ListingId = "12",
        Sections =
        {
            new FormSectionSchema
            {
                SectionId = 1, Title = "Patient", HasRequiredFields = true,
                Fields =
                {
                    new FormFieldSchema { FieldId = "1", Type = FieldType.Text, Label = "First name", IsRequired = true, ApiFieldName = "referral[first_name]", PrePopulatedValue = "Ann" },
                    new FormFieldSchema { FieldId = "2", Type = FieldType.Text, Label = "NHS number", IsRequired = true, ApiFieldName = "referral[nhs]", Validation = new ValidationRules { Pattern = @"^\d{10}$" } },
                },
            },
            new FormSectionSchema
            {
                SectionId = 2, Title = "Consent",
                Fields =
                {
                    new FormFieldSchema
                    {
                        FieldId = "3", Type = FieldType.MultiCheckbox, Label = "Consent", ApiFieldName = "referral[consent]",
                        Options = { new FieldOptionSchema { Id = "7", Title = "SMS", IsEnabled = true }, new FieldOptionSchema { Id = "8", Title = "Email", IsEnabled = true } },
                    },
                    new FormFieldSchema { FieldId = "4", Type = FieldType.Date, Label = "Date", ApiFieldName = "referral[date]", PrePopulatedValue = "1980-03-05" },
                },
            },
        },
    };

    [Fact]
    public void A_form_schema_maps_to_sections_of_typed_fields()
    {
        var sections = SchemaToViewModelMapper.MapToFormSections(Schema());

        Assert.Equal(2, sections.Count);
        Assert.True(sections[0].IsExpanded);
        var first = Assert.IsType<TextFieldViewModel>(sections[0].Fields[0]);
        Assert.Equal(("referral[first_name]", "Ann", 2), (first.FormField, first.Value, first.FieldTypeId));
        var consent = Assert.IsType<MultiCheckboxFieldViewModel>(sections[1].Fields[0]);
        Assert.Equal(new[] { "7", "8" }, consent.Options.Select(o => o.Value));
        Assert.Equal(new DateTime(1980, 3, 5), Assert.IsType<DateFieldViewModel>(sections[1].Fields[1]).SelectedDate);
    }

    [Fact]
    public void A_section_is_complete_only_when_its_required_fields_are_valid()
    {
        var sections = SchemaToViewModelMapper.MapToFormSections(Schema());
        var patient = sections[0];
        Assert.Equal(SectionStatus.Required, patient.Status);

        patient.Fields[1].Value = "12345";
        Assert.False(patient.Fields[1].IsValid);
        patient.Fields[1].Value = "9434765919";
        patient.UpdateStatus();
        Assert.Equal(SectionStatus.Completed, patient.Status);

        Assert.Equal(SectionStatus.Optional, sections[1].Status);
    }

    [Fact]
    public void A_prefilled_value_is_checked_against_the_field_pattern()
    {
        var schema = Schema();
        schema.Sections[0].Fields[1].PrePopulatedValue = "12345";
        var patient = SchemaToViewModelMapper.MapToFormSections(schema)[0];

        Assert.False(patient.Fields[1].IsValid);
        Assert.NotEqual(SectionStatus.Completed, patient.Status);
    }

    [Fact]
    public void Ticked_options_make_the_field_value()
    {
        var consent = (MultiCheckboxFieldViewModel)SchemaToViewModelMapper.MapToFormSections(Schema())[1].Fields[0];
        consent.Options[1].IsChecked = true;
        consent.Options[0].IsChecked = true;
        Assert.Equal("7,8", consent.Value);
    }
}
