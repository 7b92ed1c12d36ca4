/*
 * Converts referral form models between the shared library shape and the web API shape, walking
 * the form down to its questions and options. Each ToApiModel overload fills nullable ids with
 * their type's default and null strings and lists with empty values, while each ToSharedModel
 * overload copies fields as they are and leaves null lists null. A null source at any level yields
 * null, so a round trip can turn a null id into a default one.
 */
using System.Linq;
using SharedApiModels = VelraTix.SharedLibrary.MidaTo.Models;
using WebApiModels = VelraTix.Models.MidaTo;

namespace VelraTix.Extensions;

public static class ReferralFormMappingExtensions
{
    /// <summary>
    /// Delegates each list item to the matching overload; a null list becomes an empty list, and
    /// the ! only silences the compiler, so a null item still ends up as a null entry.
    /// </summary>
    public static WebApiModels.ReferralForm? ToApiModel(this SharedApiModels.ReferralForm? source)
    {
        if (source is null)
            return null;

        return new WebApiModels.ReferralForm
        {
            AccessCriteria = source.AccessCriteria,
            StandardReferralQuestions = source.StandardReferralQuestions?
                .Select(q => ToApiModel(q)!)
                .ToList() ?? [],
            CustomReferralQuestions = source.CustomReferralQuestions?
                .Select(q => ToApiModel(q)!)
                .ToList() ?? []
        };
    }

    public static WebApiModels.StandardReferralQuestion? ToApiModel(this SharedApiModels.StandardReferralQuestion? source)
    {
        if (source is null)
            return null;

        // A null Question stays null rather than becoming an empty question; a null Options array
        // becomes an empty array.
        return new WebApiModels.StandardReferralQuestion
        {
            Id = source.Id ?? default,
            IsRequired = source.IsRequired,
            Question = source.Question?.ToApiModel(),
            Options = source.Options?
                .Select(o => o.ToApiModel()!)
                .ToArray() ?? []
        };
    }

    public static WebApiModels.ReferralQuestion? ToApiModel(this SharedApiModels.ReferralQuestion? source)
    {
        if (source is null)
            return null;

        // A null Label or FormField becomes an empty string, so this mapping never sets null text
        // on the API model.
        return new WebApiModels.ReferralQuestion
        {
            Id = source.Id ?? default,
            ReferralFormSectionId = source.ReferralFormSectionId ?? default,
            ReferralQuestionTypeId = source.ReferralQuestionTypeId ?? default,
            Label = source.Label ?? string.Empty,
            FormField = source.FormField ?? string.Empty
        };
    }

    public static WebApiModels.ReferralQuestionOption? ToApiModel(this SharedApiModels.ReferralQuestionOption? source)
    {
        if (source is null)
            return null;

        // Title and Value fall back to empty strings; IsEnabled and Custom pass through unchanged.
        return new WebApiModels.ReferralQuestionOption
        {
            Id = source.Id ?? default,
            Title = source.Title ?? string.Empty,
            Value = source.Value ?? string.Empty,
            IsEnabled = source.IsEnabled,
            Custom = source.Custom
        };
    }

    public static WebApiModels.CustomReferralQuestion? ToApiModel(this SharedApiModels.CustomReferralQuestion? source)
    {
        if (source is null)
            return null;

        // Options map through the CustomReferralOption overload; a null Options list becomes an
        // empty array.
        return new WebApiModels.CustomReferralQuestion
        {
            Id = source.Id ?? default,
            Title = source.Title ?? string.Empty,
            CustomReferralQuestionTypeId = source.CustomReferralQuestionTypeId ?? default,
            IsRequired = source.IsRequired,
            Options = source.Options?
                .Select(o => o.ToApiModel()!)
                .ToArray() ?? []
        };
    }

    public static WebApiModels.CustomReferralOption? ToApiModel(this SharedApiModels.CustomReferralOption? source)
    {
        if (source is null)
            return null;

        return new WebApiModels.CustomReferralOption
        {
            Id = source.Id ?? default,
            Title = source.Title ?? string.Empty,
            IsEnabled = source.IsEnabled
        };
    }

    /// <summary>
    /// Unlike ToApiModel, null question lists stay null here instead of becoming empty.
    /// </summary>
    public static SharedApiModels.ReferralForm? ToSharedModel(this WebApiModels.ReferralForm? source)
    {
        if (source is null)
            return null;

        return new SharedApiModels.ReferralForm
        {
            AccessCriteria = source.AccessCriteria,
            StandardReferralQuestions = source.StandardReferralQuestions?
                .Select(q => ToSharedModel(q))
                .ToList(),
            CustomReferralQuestions = source.CustomReferralQuestions?
                .Select(q => ToSharedModel(q))
                .ToList()
        };
    }

    public static SharedApiModels.StandardReferralQuestion? ToSharedModel(this WebApiModels.StandardReferralQuestion? source)
    {
        if (source is null)
            return null;

        // Options default to an empty list here, whereas CustomReferralQuestion options below stay
        // null when the source has none.
        return new SharedApiModels.StandardReferralQuestion
        {
            Id = source.Id,
            IsRequired = source.IsRequired,
            Question = source.Question?.ToSharedModel(),
            Options = source.Options?
                .Select(o => o.ToSharedModel())
                .ToList() ?? []
        };
    }

    public static SharedApiModels.ReferralQuestion? ToSharedModel(this WebApiModels.ReferralQuestion? source)
    {
        if (source is null)
            return null;

        // Fields are copied as is, so a default id from the API model does not turn back into
        // null.
        return new SharedApiModels.ReferralQuestion
        {
            Id = source.Id,
            ReferralFormSectionId = source.ReferralFormSectionId,
            ReferralQuestionTypeId = source.ReferralQuestionTypeId,
            Label = source.Label,
            FormField = source.FormField
        };
    }

    public static SharedApiModels.ReferralQuestionOption? ToSharedModel(this WebApiModels.ReferralQuestionOption? source)
    {
        if (source is null)
            return null;

        return new SharedApiModels.ReferralQuestionOption
        {
            Id = source.Id,
            Title = source.Title,
            Value = source.Value,
            IsEnabled = source.IsEnabled,
            Custom = source.Custom
        };
    }

    public static SharedApiModels.CustomReferralQuestion? ToSharedModel(this WebApiModels.CustomReferralQuestion? source)
    {
        if (source is null)
            return null;

        // A null Options list stays null, and null items in it map to null entries.
        return new SharedApiModels.CustomReferralQuestion
        {
            Id = source.Id,
            Title = source.Title,
            CustomReferralQuestionTypeId = source.CustomReferralQuestionTypeId,
            IsRequired = source.IsRequired,
            Options = source.Options?
                .Select(o => o.ToSharedModel())
                .ToList()
        };
    }

    public static SharedApiModels.CustomReferralOption? ToSharedModel(this WebApiModels.CustomReferralOption? source)
    {
        if (source is null)
            return null;

        return new SharedApiModels.CustomReferralOption
        {
            Id = source.Id,
            Title = source.Title,
            IsEnabled = source.IsEnabled
        };
    }
}
