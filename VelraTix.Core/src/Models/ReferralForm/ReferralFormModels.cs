using System.Text.Json;
using System.Text.Json.Serialization;

namespace VelraTix.Core.Models.ReferralForm;

/// <summary>
/// Complete form schema for a listing
/// </summary>
public class ReferralFormSchema
{
    public string? ListingId { get; set; }
    public string? AccessCriteria { get; set; }
    public List<FormSectionSchema> Sections { get; set; } = new();
}

/// <summary>
/// A section within the referral form
/// </summary>
public class FormSectionSchema
{
    public int SectionId { get; set; }
    public string? Title { get; set; }
    public List<FormFieldSchema> Fields { get; set; } = new();
    /// <summary>
    /// Set independently of the Fields list; nothing here derives it from each field's IsRequired.
    /// </summary>
    public bool HasRequiredFields { get; set; }
}

/// <summary>
/// A single form field with its configuration
/// </summary>
public class FormFieldSchema
{
    public string? FieldId { get; set; }
    public FieldType Type { get; set; }
    public string? Label { get; set; }
    public string? Placeholder { get; set; }
    public bool IsRequired { get; set; }
    public List<FieldOptionSchema> Options { get; set; } = new();
    /// <summary>
    /// Never null by default, so callers can read the rules without a null check even when none
    /// were set.
    /// </summary>
    public ValidationRules Validation { get; set; } = new();
    /// <summary>
    /// Name of the property this field maps to when the form is submitted, which may differ from
    /// FieldId.
    /// </summary>
    public string? ApiFieldName { get; set; }
    public string? PrePopulatedValue { get; set; }
}

/// <summary>
/// An option in a form field
/// </summary>
public class FieldOptionSchema
{
    public string? Id { get; set; }
    public string? Title { get; set; }
    public bool IsEnabled { get; set; }
    public bool IsCustom { get; set; }
}

/// <summary>
/// Validation rules for a form field
/// </summary>
public class ValidationRules
{
    /// <summary>
    /// Separate from FormFieldSchema.IsRequired; the two flags are not tied together in this code.
    /// </summary>
    public bool Required { get; set; }
    public int? MinLength { get; set; }
    public int? MaxLength { get; set; }
    public string? Pattern { get; set; }
    public string? ErrorMessage { get; set; }
}
