using System.Text.Json;
using System.Text.Json.Nodes;
using VelraTix.Core;
using VelraTix.Core.Models;
using VelraTix.Core.Models.MidaTo;
using VelraTix.Core.Models.RisingRisk;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels
{
    public partial class ProactiveAlertWebViewModel
    {
        /// <summary>
        /// The page's "quickfill": the selected service's referral form questions, with the
        /// patient and clinician the alert shows, go to the AI service. Its answers (one
        /// {"questions":[…]} per batch, each answer under the form field it was asked with as id)
        /// are posted back merged into one; no answer at all, or a failure, is reported as a JSON
        /// string message.
        /// </summary>
        private async Task HandleQuickFillAsync()
        {
            try
            {
                var services = _presentation.Analysis.RecommendedServices ?? new List<RecommendedService>();
                var index = Volatile.Read(in _selectedServiceIndex);
                var service = index >= 0 && index < services.Count ? services[index] : services.FirstOrDefault();
                var form = service?.ReferralForm;
                var referral = new QuickReferral
                {
                    ReferralTitle = service?.Title ?? string.Empty,
                    ReferralDescription = service?.Description ?? string.Empty,
                    Patient = _presentation.Patient,
                    User = _presentation.User,
                    UserRole = _presentation.User.JobRole ?? string.Empty
                };
                foreach (var question in (form?.StandardReferralQuestions ?? new List<MidaToReferralQuestion>())
                             .Concat(form?.CustomReferralQuestions ?? new List<MidaToReferralQuestion>()))
                {
                    referral.Questions.Add(new QuickReferralQuestion
                    {
                        ID = question.ReferralQuestion.ProfessionalFormField,
                        Question = question.ReferralQuestion.Label,
                        // The alert's form shows checkboxes (1), ticked lists (6) and text, date
                        // and text-area fields (2, 7, 8) (ReferralFormSchemaMapper).
                        Type = question.ReferralQuestion.ReferralQuestionTypeId switch
                        {
                            1 => QuickReferralType.checkBox,
                            6 => QuickReferralType.multipleCheckBox,
                            _ => QuickReferralType.text
                        },
                        Options = question.ListingReferralQuestionOptions.Where(o => o.IsEnabled).Select(o => o.Title).ToList()
                    });
                }

                // The service answers a batch it could not get with an empty string.
                var answers = await _aiService.GetQuickFillResponse(referral);
                if (answers.All(string.IsNullOrEmpty))
                {
                    QuickFillFailed?.Invoke(this, JsonSerializer.Serialize("Quick fill gave no answers"));
                    return;
                }
                var merged = new JsonArray();
                foreach (var answer in answers.Where(a => !string.IsNullOrEmpty(a)))
                {
                    foreach (var item in JsonNode.Parse(answer)?["questions"]?.AsArray() ?? new JsonArray())
                    {
                        merged.Add(item?.DeepClone());
                    }
                }
                QuickFillResultReady?.Invoke(this, new JsonObject { ["questions"] = merged }.ToJsonString());
            }
            catch (Exception ex)
            {
                Serilog.Log.Warning(ex, "[{Source}] Quick fill failed", nameof(ProactiveAlertWebViewModel));
                QuickFillFailed?.Invoke(this, JsonSerializer.Serialize(ex.Message));
            }
        }
    }
}
