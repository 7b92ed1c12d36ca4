/*
 * Turns a MidaTo referral form response into a ReferralFormSchema of ordered sections and fields
 * that the UI can render. MapFromApiResponse pools the standard and custom questions and groups
 * them by form section. It then hands each question to MapField, which resolves the field type,
 * the label, the validation rules and a value pre-filled from the session manager's current
 * patient, user or organisation. The static lookup tables supply section titles, type translation
 * and label overrides, with fallbacks for any id or name they lack. Session state is read while
 * each field is mapped, so pre-filled values reflect whoever is current at the time of the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using VelraTix.Core.Models.MidaTo;
using VelraTix.Core.Models.ReferralForm;
using VelraTix.SessionManager.Interface;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.Mappers;

/// <summary>
/// Maps MidaTo referral form responses to unified form schemas.
/// </summary>
public class ReferralFormSchemaMapper
{
    /// <summary>
    /// Source of the current patient, user and organisation that GetPrePopulatedValue reads for
    /// every field.
    /// </summary>
    private readonly ISessionManager _sessionManager;

    // Friendly labels for specific API field names
    private static readonly Dictionary<string, string> FriendlyLabels = new Dictionary<string, string>
    {
        { "sharing_accepted", "You have gained consent to share this information with the service provider, your organisation and Joy" },
        { "direct_contact", "Confirm the service provider can directly contact the client" },
        { "referral[sharing_accepted]", "You have gained consent to share this information with the service provider, your organisation and Joy" },
        { "referral[direct_contact]", "Confirm the service provider can directly contact the client" }
    };

    // Maps for standardization
    private static readonly Dictionary<int, string> SectionTitles = new()
    {
        { 1, "Access Criteria" },
        { 2, "Your details" },
        { 3, "Patient Details" },
        { 4, "Referral Information" },
        { 5, "Consent & Permissions" }
    };

    /// <summary>
    /// Keys are the API's ReferralQuestionTypeId values; any id without an entry here falls back to
    /// Text in MapFieldType, so a new API type needs an entry to render as anything else.
    /// </summary>
    private static readonly Dictionary<int, FieldType> TypeMapping = new()
    {
        { 1, FieldType.Checkbox },
        { 2, FieldType.Text },
        { 6, FieldType.MultiCheckbox },
        { 7, FieldType.Date },
        { 8, FieldType.TextArea }
    };

    // Validation patterns
    private const string EmailPattern = @"^[^@\s]+@[^@\s]+\.[^@\s]+$";
    /// <summary>
    /// Accepts only digits, spaces, hyphens, plus signs and parentheses, with no length limit, so
    /// "+44 (0)20 7946" passes while "ext. 12" fails.
    /// </summary>
    private const string PhonePattern = @"^[\d\s\-\+\(\)]+$";
    /// <summary>
    /// Expects uppercase letters with an optional single space before the final digit and two
    /// letters: "M1 1AE" and "SW1A 1AA" pass, but "m1 1ae" fails because the pattern has no
    /// case-insensitive option.
    /// </summary>
    private const string PostcodePattern = @"^[A-Z]{1,2}\d{1,2}[A-Z]?\s?\d[A-Z]{2}$";
    /// <summary>
    /// Exactly ten digits with nothing else, so "1234567890" passes while "123 456 7890" fails.
    /// </summary>
    private const string NhsNumberPattern = @"^\d{10}$";

    public ReferralFormSchemaMapper(ISessionManager sessionManager)
    {
        _sessionManager = sessionManager;
    }

    /// <summary>
    /// Maps API response to unified schema
    /// </summary>
    public ReferralFormSchema MapFromApiResponse(string listingId, MidaToReferralFormResponse apiResponse)
    {
        // AccessCriteria is copied straight across from the response; the sections list is filled
        // in by the loop below.
        var schema = new ReferralFormSchema
        {
            ListingId = listingId,
            AccessCriteria = apiResponse.AccessCriteria
        };

        // Pool all questions (Standard + Custom) for Universal Mapping
        var allQuestions = new List<MidaToReferralQuestion>();
        allQuestions.AddRange(apiResponse.StandardReferralQuestions);
        // Custom questions are optional in the response. When present, they are merged into the
        // same section groups as the standard ones, keyed by their own section id, rather than
        // kept in a section of their own.
        if (apiResponse.CustomReferralQuestions != null)
        {
            allQuestions.AddRange(apiResponse.CustomReferralQuestions);
        }

        // Group by section and order
        var sections = allQuestions
            .GroupBy(q => q.ReferralQuestion.ReferralFormSectionId)
            .OrderBy(g => g.Key);

        // Groups come out in ascending section id, so ids 1 to 5 appear in that order and any
        // other id sorts by its value among them.
        foreach (var sectionGroup in sections)
        {
            var sectionId = sectionGroup.Key;
            // HasRequiredFields is true as soon as one question in the group is required.
            var sectionSchema = new FormSectionSchema
            {
                SectionId = sectionId,
                Title = GetSectionTitle(sectionId),
                HasRequiredFields = sectionGroup.Any(q => q.Required)
            };

            // Fields are ordered by the question definition's Id (ReferralQuestion.Id), not by the
            // listing question's Id that becomes FieldId.
            foreach (var question in sectionGroup.OrderBy(q => q.ReferralQuestion.Id))
            {
                var fieldSchema = MapField(question);
                sectionSchema.Fields.Add(fieldSchema);
            }

            schema.Sections.Add(sectionSchema);
        }

        return schema;
    }

    /// <summary>
    /// Maps a single API question to a field schema
    /// </summary>
    private FormFieldSchema MapField(MidaToReferralQuestion question)
    {
        var details = question.ReferralQuestion;
        // This one API field name drives the label override, the pre-filled value and the
        // validation pattern, so all three key off the same string.
        var apiFieldName = details.ProfessionalFormField;

        // Friendly label replacement
        string label = FriendlyLabels.TryGetValue(apiFieldName, out var friendly) ? friendly : details.Label;

        // FieldId is the listing-level question Id as a string; SchemaToViewModelMapper parses it
        // back to an int, using 0 if that fails.
        var fieldSchema = new FormFieldSchema
        {
            FieldId = question.Id.ToString(),
            Type = MapFieldType(details.ReferralQuestionTypeId),
            Label = label,
            IsRequired = question.Required,
            ApiFieldName = apiFieldName,
            PrePopulatedValue = GetPrePopulatedValue(apiFieldName),
            Validation = BuildValidationRules(apiFieldName, question.Required)
        };

        // Map options for multi-checkbox fields
        if (fieldSchema.Type == FieldType.MultiCheckbox && question.ListingReferralQuestionOptions != null)
        {
            // Options are sorted alphabetically by title, so the API's own ordering is not kept.
            // Each option Id is stringified and later reused as the option's value.
            fieldSchema.Options = question.ListingReferralQuestionOptions
                .Select(o => new FieldOptionSchema
                {
                    Id = o.Id.ToString(),
                    Title = o.Title,
                    IsEnabled = o.IsEnabled,
                    IsCustom = o.Custom
                })
                .OrderBy(o => o.Title)
                .ToList();
        }

        return fieldSchema;
    }

    /// <summary>
    /// Maps API field type ID to unified field type
    /// </summary>
    private FieldType MapFieldType(int apiTypeId)
    {
        // For example, type 6 maps to MultiCheckbox, while type 4, which has no entry, becomes
        // Text.
        return TypeMapping.TryGetValue(apiTypeId, out var fieldType) 
            ? fieldType 
            : FieldType.Text; // Default to text for unknown types
    }

    /// <summary>
    /// Gets user-friendly section title
    /// </summary>
    private string GetSectionTitle(int sectionId)
    {
        // An id with no entry gets a generic title, e.g. section 7 becomes "Section 7".
        return SectionTitles.TryGetValue(sectionId, out var title) 
            ? title 
            : $"Section {sectionId}";
    }

    /// <summary>
    /// Fetches pre-populated value from session data based on the API field name
    /// </summary>
    private string? GetPrePopulatedValue(string apiFieldName)
    {
        var patient = _sessionManager.CurrentPatient;
        var user = _sessionManager.CurrentUser;
        
        // With neither a patient nor a user in the session, nothing is pre-filled, not even the
        // organisation name checked further down.
        if (patient == null && user == null) 
        {
            return null;
        }

        // 1. Patient Details (Priority)
        if (patient != null)
        {
            // Patient fields are checked first. A field name not listed here falls through to the
            // user and organisation checks instead of returning.
            switch (apiFieldName)
            {
                case "referral[first_name]": return patient.FirstName;
                case "referral[last_name]": return patient.LastName;
                case "referral[birth]": return patient.DateOfBirth;
                case "referral[email_address]": return patient.Email;
                case "referral[phone]": return patient.PhoneNumber;
                case "referral[nhs]": return patient.NHSNumber;
                case "referral[postcode]": return patient.PostCode;
                case "referral[address]": return patient.AddressLine1;
                case "referral[address_2]": return patient.AddressLine2;
                case "referral[city]": return patient.City;
                case "referral[gp_surgery]": return patient.GP;
            }
        }

        // 2. Referrer / Guest Details (Fallbacks)
        if (user != null)
        {
            switch (apiFieldName)
            {
                case "guest_email":
                    string emailValue = user.Email ?? string.Empty;
                    if (emailValue.StartsWith("email:", StringComparison.OrdinalIgnoreCase))
                    {
                        emailValue = emailValue.Substring(6).Trim();
                    }
                    return emailValue.Trim();
                case "guest_first_name": return user.FirstName;
                case "guest_last_name": return user.LastName;
            }
        }

        // Reached only when a patient or a user exists and the field name matched neither switch.
        var org = _sessionManager.CurrentOrganization;
        if (org != null && apiFieldName == "guest_organization")
        {
            return org.Name;
        }

        return null;
    }

    /// <summary>
    /// Builds validation rules based on field name and requirement status
    /// </summary>
    private ValidationRules BuildValidationRules(string apiFieldName, bool isRequired)
    {
        var rules = new ValidationRules
        {
            Required = isRequired
        };

        // Matching is on a lowercase substring, so "referral[email_address]" and "guest_email"
        // both receive the email pattern.
        var lowerField = apiFieldName.ToLowerInvariant();

        // The branches are exclusive and checked in this order, so a name containing both "email"
        // and "phone" gets only the email rule.
        if (lowerField.Contains("email"))
        {
            rules.Pattern = EmailPattern;
            rules.ErrorMessage = "Please enter a valid email address";
        }
        else if (lowerField.Contains("phone"))
        {
            rules.Pattern = PhonePattern;
            rules.ErrorMessage = "Please enter a valid phone number";
        }
        else if (lowerField.Contains("postcode"))
        {
            rules.Pattern = PostcodePattern;
            rules.ErrorMessage = "Please enter a valid UK postcode";
        }
        else if (lowerField.Contains("nhs"))
        {
            rules.Pattern = NhsNumberPattern;
            rules.ErrorMessage = "Please enter a valid 10-digit NHS number";
        }
        else if (isRequired)
        {
            // Fields that match a pattern keep their format message even when required. Only
            // unpatterned required fields get this generic message, and an optional unpatterned
            // field gets no message at all.
            rules.ErrorMessage = "This field is required";
        }

        return rules;
    }
}
