/*
 * Converts a ReferralFormSchema, as built by ReferralFormSchemaMapper, into the same
 * FormSectionViewModel collection type that ReferralFormMapper produces from the offline cache.
 * The live API and cached forms therefore feed the same view models. Sections keep the schema's
 * order, and each field schema becomes the view model subclass that matches its FieldType,
 * carrying over validation rules and pre-filled values. Fields of any other type are dropped, and
 * a null schema or a null section list yields an empty collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels.FormFields;
using VelraTix.Core.Models.ReferralForm;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.Services;

/// <summary>
/// Maps ReferralFormSchema to FormSectionViewModel collections for live-API UI.
/// This adapter pattern allows us to use the modern schema mapper while keeping
/// the existing ViewModel infrastructure intact.
/// </summary>
public static class SchemaToViewModelMapper
{
    /// <summary>
    /// Converts a unified ReferralFormSchema to FormSectionViewModel collection
    /// </summary>
    public static ObservableCollection<FormSectionViewModel> MapToFormSections(ReferralFormSchema? schema)
    {
        var sections = new ObservableCollection<FormSectionViewModel>();

        if (schema?.Sections == null)
        {
            return sections;
        }

        foreach (var sectionSchema in schema.Sections)
        {
            // As in the cached path, only section id 1 is expanded, regardless of where it sits in
            // the list.
            var sectionViewModel = new FormSectionViewModel
            {
                SectionId = sectionSchema.SectionId,
                Title = sectionSchema.Title,
                IsExpanded = sectionSchema.SectionId == 1 // Expand first section by default
            };

            foreach (var fieldSchema in sectionSchema.Fields)
            {
                // Null results, which come from types outside the switch, are skipped so the
                // section holds only renderable fields.
                var fieldViewModel = MapFieldToViewModel(fieldSchema);
                if (fieldViewModel != null)
                {
                    sectionViewModel.Fields.Add(fieldViewModel);
                }
            }

            // Update section status
            sectionViewModel.UpdateStatus();

            sections.Add(sectionViewModel);
        }

        return sections;
    }

    /// <summary>
    /// Maps a FormFieldSchema to the appropriate FormFieldViewModel subclass
    /// </summary>
    private static FormFieldViewModel? MapFieldToViewModel(FormFieldSchema fieldSchema)
    {
        // The FieldTypeId values written below repeat the API type ids from
        // ReferralFormSchemaMapper's TypeMapping, so these view models match those built from the
        // cache. A FieldId that is not an integer becomes Id 0. A checkbox starts checked whenever
        // its pre-filled value is any non-empty string. For multi-checkbox options, Value holds
        // the schema option id string and Id holds its parsed int, and every option starts
        // unchecked.
        return fieldSchema.Type switch
        {
            FieldType.Checkbox => new CheckboxFieldViewModel
            {
                Id = int.TryParse(fieldSchema.FieldId, out var id) ? id : 0,
                Label = fieldSchema.Label,
                FormField = fieldSchema.ApiFieldName,
                IsRequired = fieldSchema.IsRequired,
                FieldTypeId = 1,
                IsChecked = !string.IsNullOrEmpty(fieldSchema.PrePopulatedValue),
                ValidationPattern = fieldSchema.Validation.Pattern,
                ErrorMessage = fieldSchema.Validation.ErrorMessage
            },
            FieldType.Text => new TextFieldViewModel
            {
                Id = int.TryParse(fieldSchema.FieldId, out var id) ? id : 0,
                Label = fieldSchema.Label,
                FormField = fieldSchema.ApiFieldName,
                IsRequired = fieldSchema.IsRequired,
                FieldTypeId = 2,
                Placeholder = fieldSchema.Placeholder,
                ValidationPattern = fieldSchema.Validation.Pattern,
                ErrorMessage = fieldSchema.Validation.ErrorMessage,
                Value = fieldSchema.PrePopulatedValue ?? string.Empty
            },
            FieldType.TextArea => new TextAreaFieldViewModel
            {
                Id = int.TryParse(fieldSchema.FieldId, out var id) ? id : 0,
                Label = fieldSchema.Label,
                FormField = fieldSchema.ApiFieldName,
                IsRequired = fieldSchema.IsRequired,
                FieldTypeId = 8,
                Placeholder = fieldSchema.Placeholder,
                MinHeight = 80,
                ValidationPattern = fieldSchema.Validation.Pattern,
                ErrorMessage = fieldSchema.Validation.ErrorMessage,
                Value = fieldSchema.PrePopulatedValue ?? string.Empty
            },
            FieldType.Date => new DateFieldViewModel
            {
                Id = int.TryParse(fieldSchema.FieldId, out var id) ? id : 0,
                Label = fieldSchema.Label,
                FormField = fieldSchema.ApiFieldName,
                IsRequired = fieldSchema.IsRequired,
                FieldTypeId = 7,
                SelectedDate = ParseDate(fieldSchema.PrePopulatedValue),
                ValidationPattern = fieldSchema.Validation.Pattern,
                ErrorMessage = fieldSchema.Validation.ErrorMessage
            },
            FieldType.MultiCheckbox => new MultiCheckboxFieldViewModel
            {
                Id = int.TryParse(fieldSchema.FieldId, out var id) ? id : 0,
                Label = fieldSchema.Label,
                FormField = fieldSchema.ApiFieldName,
                IsRequired = fieldSchema.IsRequired,
                FieldTypeId = 6,
                Options = new ObservableCollection<CheckboxOption>(
                    fieldSchema.Options.Select(o => new CheckboxOption
                    {
                        Id = int.TryParse(o.Id, out var oId) ? oId : 0,
                        Title = o.Title,
                        Value = o.Id,
                        IsEnabled = o.IsEnabled,
                        IsChecked = false
                    })),
                ValidationPattern = fieldSchema.Validation.Pattern,
                ErrorMessage = fieldSchema.Validation.ErrorMessage
            },
            _ => null
        };
    }

    /// <summary>
    /// Parses a date string into DateTime?
    /// </summary>
    private static DateTime? ParseDate(string? dateString)
    {
        // Blank or unparseable input gives null, so the date field starts empty. DateTime.TryParse
        // follows the current culture, so "03/04/1990" may be read as March or as April depending
        // on it.
        if (string.IsNullOrWhiteSpace(dateString))
        {
            return null;
        }

        if (DateTime.TryParse(dateString, out var result))
        {
            return result;
        }

        return null;
    }
}
