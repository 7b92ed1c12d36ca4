/*
 * Builds UI section view models from a referral form that was cached offline as JSON strings.
 * MapToFormSections deserialises the standard and custom question lists and groups the standard
 * questions by section into FormSectionViewModel objects. Each question becomes a field view model
 * through a switch on its question type id. Custom questions are not merged into those sections;
 * they go into one extra collapsed section appended at the end. Empty or malformed JSON yields an
 * empty list rather than an exception, and the nested private classes define the JSON shape the
 * cache must have.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels.FormFields;
using VelraTix.Core.Models.OfflineReferral;
using Newtonsoft.Json;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.Services;

/// <summary>
/// Maps cached offline referral form data to FormSectionViewModel objects
/// </summary>
public static class ReferralFormMapper
{
    /// <summary>
    /// Maps a cached referral form to form section view models
    /// </summary>
    public static ObservableCollection<FormSectionViewModel> MapToFormSections(CachedReferralForm? cachedForm)
    {
        // A null cached form returns this empty collection, so callers never receive null.
        var sections = new ObservableCollection<FormSectionViewModel>();

        if (cachedForm == null)
        {
            return sections;
        }

        // Deserialize the questions from JSON
        var standardQuestions = DeserializeQuestions(cachedForm.StandardReferralQuestionsJson);
        var customQuestions = DeserializeCustomQuestions(cachedForm.CustomReferralQuestionsJson);

        // Group questions by section
        var groupedSections = standardQuestions
            .GroupBy(q => q.Question?.ReferralFormSectionId ?? 0)
            .OrderBy(g => g.Key);

        // Questions with no Question detail are grouped under section 0, which sorts first.
        // MapQuestionToField then drops them, but their section is still added, possibly with no
        // fields. Within a section, questions keep their JSON order.
        foreach (var sectionGroup in groupedSections)
        {
            // Only section id 1 starts expanded, whichever section happens to come first.
            var sectionViewModel = new FormSectionViewModel
            {
                SectionId = sectionGroup.Key,
                Title = GetSectionTitle(sectionGroup.Key),
                IsExpanded = sectionGroup.Key == 1 // Expand first section by default
            };

            foreach (var question in sectionGroup)
            {
                var fieldViewModel = MapQuestionToField(question);
                if (fieldViewModel != null)
                {
                    sectionViewModel.Fields.Add(fieldViewModel);
                }
            }

            // Update section status
            sectionViewModel.UpdateStatus();

            // UpdateStatus has already run once every field was added, so it saw the section's
            // full field list before the section is added here.
            sections.Add(sectionViewModel);
        }

        // Add custom questions as a separate section if any exist
        if (customQuestions.Any())
        {
            // Id 999 keeps this section apart from the API's section ids. The section is created
            // only when the custom list is non-empty, but it can still end up with no fields if
            // every custom question has an unsupported type.
            var customSection = new FormSectionViewModel
            {
                SectionId = 999,
                Title = "Additional Information",
                IsExpanded = false
            };

            foreach (var customQuestion in customQuestions)
            {
                var fieldViewModel = MapCustomQuestionToField(customQuestion);
                if (fieldViewModel != null)
                {
                    customSection.Fields.Add(fieldViewModel);
                }
            }

            customSection.UpdateStatus();
            sections.Add(customSection);
        }

        return sections;
    }

    /// <summary>
    /// Deserializes standard questions from JSON
    /// </summary>
    private static List<StandardQuestion> DeserializeQuestions(string json)
    {
        // Null, empty or whitespace JSON skips deserialising entirely.
        if (string.IsNullOrWhiteSpace(json))
        {
            return new List<StandardQuestion>();
        }

        try
        {
            // A literal "null" payload deserialises to null and is replaced with an empty list.
            // Any exception from malformed JSON is caught below, with the same result. Newtonsoft
            // matches JSON property names to the nested classes case-insensitively by default.
            return JsonConvert.DeserializeObject<List<StandardQuestion>>(json) ?? new List<StandardQuestion>();
        }
        catch
        {
            return new List<StandardQuestion>();
        }
    }

    /// <summary>
    /// Deserializes custom questions from JSON
    /// </summary>
    private static List<CustomQuestion> DeserializeCustomQuestions(string json)
    {
        // Follows DeserializeQuestions for the custom list, returning an empty list on blank,
        // "null" or malformed JSON.
        if (string.IsNullOrWhiteSpace(json))
        {
            return new List<CustomQuestion>();
        }

        try
        {
            return JsonConvert.DeserializeObject<List<CustomQuestion>>(json) ?? new List<CustomQuestion>();
        }
        catch
        {
            return new List<CustomQuestion>();
        }
    }

    /// <summary>
    /// Maps a standard question to a field view model
    /// </summary>
    private static FormFieldViewModel? MapQuestionToField(StandardQuestion question)
    {
        // Entries without detail return null, and MapToFormSections skips them.
        if (question.Question == null)
        {
            return null;
        }

        var fieldType = question.Question.ReferralQuestionTypeId;
        var apiFieldName = question.Question.FormField;

        // Friendly label replacements for internal API field names
        string label = FriendlyLabels.TryGetValue(apiFieldName, out var friendly) ? friendly : question.Question.Label;

        // Type ids follow the API: 1 checkbox, 2 text, 6 multi-checkbox, 7 date and 8 text area.
        // Any other id returns null and the question is dropped. Only the checkbox case uses the
        // friendly label; the other cases show Question.Label as it is.
        return fieldType switch
        {
            1 => new CheckboxFieldViewModel
            {
                Id = question.Id,
                Label = label,
                FormField = apiFieldName,
                IsRequired = question.IsRequired,
                FieldTypeId = fieldType
            },
            2 => new TextFieldViewModel
            {
                Id = question.Id,
                Label = question.Question.Label,
                FormField = question.Question.FormField,
                IsRequired = question.IsRequired,
                FieldTypeId = fieldType
            },
            6 => new MultiCheckboxFieldViewModel
            {
                Id = question.Id,
                Label = question.Question.Label,
                FormField = question.Question.FormField,
                IsRequired = question.IsRequired,
                FieldTypeId = fieldType,
                Options = new ObservableCollection<CheckboxOption>(
                    question.Options?.Select(o => {
                        // A null option value becomes an empty string. An option whose value is a
                        // FriendlyLabels key shows that label as its title, e.g. value
                        // "direct_contact" shows the contact confirmation text. Null Options gives
                        // an empty option list, and options keep their cached order.
                        var val = o.Value ?? "";
                        string friendlyTitle = FriendlyLabels.TryGetValue(val, out var ft) ? ft : o.Title;
                        return new CheckboxOption
                        {
                            Id = o.Id,
                            Title = friendlyTitle,
                            Value = val,
                            IsEnabled = o.IsEnabled
                        };
                    }) ?? Enumerable.Empty<CheckboxOption>())
            },
            7 => new DateFieldViewModel
            {
                Id = question.Id,
                Label = question.Question.Label,
                FormField = question.Question.FormField,
                IsRequired = question.IsRequired,
                FieldTypeId = fieldType
            },
            8 => new TextAreaFieldViewModel
            {
                Id = question.Id,
                Label = question.Question.Label,
                FormField = question.Question.FormField,
                IsRequired = question.IsRequired,
                FieldTypeId = fieldType
            },
            _ => null
        };
    }

    /// <summary>
    /// Maps a custom question to a field view model
    /// </summary>
    private static FormFieldViewModel? MapCustomQuestionToField(CustomQuestion question)
    {
        // Only checkbox (1) and text (2) are supported here; any other type id returns null and
        // the question is dropped. FormField is synthesised from the id, e.g. Id 42 gives
        // "custom_42".
        var fieldType = question.CustomReferralQuestionTypeId;

        return fieldType switch
        {
            1 => new CheckboxFieldViewModel
            {
                Id = question.Id,
                Label = question.Title,
                FormField = $"custom_{question.Id}",
                IsRequired = question.IsRequired,
                FieldTypeId = fieldType
            },
            2 => new TextFieldViewModel
            {
                Id = question.Id,
                Label = question.Title,
                FormField = $"custom_{question.Id}",
                IsRequired = question.IsRequired,
                FieldTypeId = fieldType
            },
            _ => null
        };
    }

    /// <summary>
    /// Gets friendly title for section IDs
    /// </summary>
    private static string GetSectionTitle(int sectionId)
    {
        // Ids 1 to 5 have fixed titles; any other id gets a generic one, e.g. 12 gives "Section
        // 12".
        return sectionId switch
        {
            1 => "Access Criteria",
            2 => "Your Details",
            3 => "Patient Details",
            4 => "Referral Information",
            5 => "Consent",
            _ => $"Section {sectionId}"
        };
    }

    /// <summary>
    /// Maps API field names to more descriptive user-friendly labels
    /// </summary>
    private static readonly Dictionary<string, string> FriendlyLabels = new Dictionary<string, string>
    {
        { "sharing_accepted", "You have gained consent to share this information with the service provider, your organisation and Joy" },
        { "direct_contact", "Confirm the service provider can directly contact the client" }
    };

    /// <summary>
    /// Internal models for deserializing the JSON cache
    /// </summary>
    private class StandardQuestion
    {
        /// <summary>
        /// The listing-level question id, copied to the field view model's Id.
        /// </summary>
        public int Id { get; set; }
        public bool IsRequired { get; set; }
        /// <summary>
        /// Nullable so that entries without a nested question detail still deserialise; those
        /// entries are then skipped.
        /// </summary>
        public QuestionDetail? Question { get; set; }
        public List<QuestionOption>? Options { get; set; }
    }

    private class QuestionDetail
    {
        public int Id { get; set; }
        public string Label { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to empty, so a missing form field still gives a non-null key for the
        /// FriendlyLabels lookup.
        /// </summary>
        public string FormField { get; set; } = string.Empty;
        /// <summary>
        /// A missing section id deserialises as 0, which places the question in section 0.
        /// </summary>
        public int ReferralFormSectionId { get; set; }
        public int ReferralQuestionTypeId { get; set; }
    }

    private class QuestionOption
    {
        public int Id { get; set; }
        public string Title { get; set; } = string.Empty;
        /// <summary>
        /// May be null; MapQuestionToField substitutes an empty string.
        /// </summary>
        public string? Value { get; set; }
        public bool IsEnabled { get; set; }
        public bool Custom { get; set; }
    }

    private class CustomQuestion
    {
        public int Id { get; set; }
        public string Title { get; set; } = string.Empty;
        public int CustomReferralQuestionTypeId { get; set; }
        public bool IsRequired { get; set; }
        public List<QuestionOption>? Options { get; set; }
    }
}
