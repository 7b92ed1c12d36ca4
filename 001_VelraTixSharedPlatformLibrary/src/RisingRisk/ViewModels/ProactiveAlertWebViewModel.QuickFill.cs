using System.Text.Json;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels
{
    public partial class ProactiveAlertWebViewModel
    {
        /// <summary>
        /// The page's "quickfill": answers with the referral form's prefill built from the
        /// presentation (clinician, organisation and patient fields); a failure is reported as a
        /// JSON string message.
        /// </summary>
        private Task HandleQuickFillAsync()
        {
            try
            {
                QuickFillResultReady?.Invoke(this, GetReferralPrefillDataJson());
            }
            catch (Exception ex)
            {
                Serilog.Log.Warning(ex, "[{Source}] Quick fill failed", nameof(ProactiveAlertWebViewModel));
                QuickFillFailed?.Invoke(this, JsonSerializer.Serialize(ex.Message));
            }
            return Task.CompletedTask;
        }
    }
}
