using System.Text.RegularExpressions;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.ViewModels.Inputs;

namespace VelraTix.PlatformServices;

/// <summary>
/// The referral answers a queued (offline) referral stored, in the shapes /refer takes: the same
/// question/answer split the foreground form makes from its view models.
/// </summary>
internal static class ReferralSyncHelper
{
    public static List<GenericReferralAnswer> ConvertToGenericAnswers(List<ReferralAnswerData> answers)
    {
        return answers.Select(GenericReferralAnswer.FromReferralAnswerData).ToList();
    }

    /// <summary>
    /// Standard answers keyed by their form field ("referral[first_name]" → "first_name"), custom
    /// answers by "answer_text_{id}"; multiple choices become an indexed map and an unticked
    /// checkbox is left out.
    /// </summary>
    public static (Dictionary<string, object>, Dictionary<string, object>) CleanQuestionnaire(List<GenericReferralAnswer> answers)
    {
        Dictionary<string, object> questionnaire = new();
        foreach (var a in answers.Where(a => !a.IsCustom && !string.IsNullOrEmpty(a.FormField)))
        {
            var match = Regex.Match(a.FormField, "referral\\[(.+)\\]");
            questionnaire[match.Success ? match.Groups[1].Value : a.FormField] = a.Value;
        }

        Dictionary<string, object> customAnswers = new();
        foreach (var a in answers.Where(a => a.IsCustom))
        {
            string key = $"answer_text_{a.Id}";
            if (a.QuestionTypeId == (int)ReferralQuestionType.MultipleCheckbox || a.Value is List<string>)
            {
                var values = a.Value as List<string> ?? new List<string>();
                customAnswers[key] = values.Select((v, i) => (v, i)).ToDictionary(x => $"_{x.i}", x => (object)x.v);
            }
            else if (a.QuestionTypeId == (int)ReferralQuestionType.Checkbox)
            {
                if (a.Value is bool ticked ? ticked : bool.TryParse(a.Value?.ToString(), out var parsed) && parsed)
                {
                    customAnswers[key] = "Yes";
                }
            }
            else
            {
                customAnswers[key] = a.Value;
            }
        }

        return (questionnaire, customAnswers);
    }
}
