using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading;
using System.Threading.Tasks;
using VelraTix.Core.Enums;
using VelraTix.Core.Models;
using VelraTix.Providers.Interfaces;
using Microsoft.Extensions.Logging;

namespace VelraTix.Providers.Implementation;

/// <summary>
/// Posts rising-risk referrals and signposts to MidaTo through the named "MidaTo" client
/// (its base address comes from the VelraTix.Url setting). Every failure is logged and
/// reported as false; filing the codes to the clinical record is the caller's separate step.
/// </summary>
public class RisingRiskProvider : IRisingRiskProvider
{
    private const string HttpClientName = "MidaTo";
    private const string Origin = "velratix_proactive_care";
    private const string Cohort = "VelraTix";

    private readonly IHttpClientFactory _httpClientFactory;
    private readonly ILogger<RisingRiskProvider> _logger;

    public RisingRiskProvider(IHttpClientFactory httpClientFactory, ILogger<RisingRiskProvider> logger)
    {
        _httpClientFactory = httpClientFactory ?? throw new ArgumentNullException(nameof(httpClientFactory));
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
    }

    public Task<bool> SubmitReferralAsync(
        RisingRiskSubmissionContext context,
        Dictionary<string, string> formData,
        List<(string Name, string Code, bool IsQOF)> snomedCodes,
        int listingId,
        string serviceName,
        CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(context);
        return PostReferralAsync(formData, snomedCodes, listingId, serviceName, context.PatientNhsNumber,
            context.UserEmail, context.ClinicianDetails, context.FlowId, cancellationToken);
    }

    public Task<bool> SubmitReferralAsync(
        Dictionary<string, string> formData,
        List<(string Name, string Code, bool IsQOF)> snomedCodes,
        int listingId,
        string serviceName,
        string nhsNumber)
        => PostReferralAsync(formData, snomedCodes, listingId, serviceName, nhsNumber,
            string.Empty, string.Empty, null, CancellationToken.None);

    public Task<bool> SubmitSignpostAsync(
        RisingRiskSubmissionContext context,
        List<int> listingIds,
        List<string> serviceNames,
        string email,
        string firstName,
        string lastName,
        string postcode,
        string message,
        bool sendReminders,
        List<(string Name, string Code, bool IsQOF)> snomedCodes,
        string whatsappNumber,
        CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(context);
        return PostSignpostAsync(listingIds, serviceNames, email, firstName, lastName, context.PatientNhsNumber,
            postcode, message, sendReminders, snomedCodes, context.ClinicalSystem, context.UserEmail,
            whatsappNumber, context.ClinicianDetails, cancellationToken);
    }

    public Task<bool> SubmitSignpostAsync(
        List<int> listingIds,
        List<string> serviceNames,
        string email,
        string firstName,
        string lastName,
        string nhsNumber,
        string postcode,
        string message,
        bool printWhatsApp,
        List<(string Name, string Code, bool IsQOF)> snomedCodes,
        ClinicalSystem clinicalSystem,
        string userEmail,
        string whatsappNumber,
        string clinicianDetails)
        => PostSignpostAsync(listingIds, serviceNames, email, firstName, lastName, nhsNumber, postcode, message,
            printWhatsApp, snomedCodes, clinicalSystem, userEmail, whatsappNumber, clinicianDetails, CancellationToken.None);

    private Task<bool> PostReferralAsync(
        Dictionary<string, string> formData,
        List<(string Name, string Code, bool IsQOF)> snomedCodes,
        int listingId,
        string serviceName,
        string nhsNumber,
        string userEmail,
        string clinicianDetails,
        string? flowId,
        CancellationToken cancellationToken)
    {
        // The form fields are the answers; the questionnaire names the patient and where the
        // referral came from, as the standard referral does.
        var body = new
        {
            listing_id = listingId,
            questionnaire = new Dictionary<string, string?>
            {
                ["nhs_number"] = nhsNumber,
                ["service_name"] = serviceName,
                ["clinician_details"] = clinicianDetails,
                ["flow_id"] = flowId,
                ["origin"] = Origin
            },
            answers = formData ?? new Dictionary<string, string>(),
            snomed_codes = (snomedCodes ?? []).Select(c => new SnomedCode(c.Name, c.Code, string.Empty)).ToList(),
            ByUser = new { email = userEmail },
            cohort = Cohort,
            origin = Origin
        };

        _logger.LogInformation("[RisingRiskProvider] Referral to listing {ListingId} ({Service}), {Count} SNOMED codes",
            listingId, serviceName, snomedCodes?.Count ?? 0);
        return PostAsync("refer", body, cancellationToken);
    }

    private Task<bool> PostSignpostAsync(
        List<int> listingIds,
        List<string> serviceNames,
        string email,
        string firstName,
        string lastName,
        string nhsNumber,
        string postcode,
        string message,
        bool sendReminder,
        List<(string Name, string Code, bool IsQOF)> snomedCodes,
        ClinicalSystem clinicalSystem,
        string userEmail,
        string whatsappNumber,
        string clinicianDetails,
        CancellationToken cancellationToken)
    {
        var body = new
        {
            Record = new
            {
                client_email = email,
                first_name = firstName,
                last_name = lastName,
                nhs_number = nhsNumber,
                post_code = postcode,
                message,
                listing_ids = (listingIds ?? []).ToArray(),
                send_reminder = sendReminder,
                snomed_codes = (snomedCodes ?? []).Select(c => c.Code).ToList(),
                whatsapp_number = whatsappNumber,
                clinician_details = clinicianDetails,
                origin = Origin,
                cohort = Cohort
            },
            ByUser = new { email = userEmail },
            ClinicalSystem = clinicalSystem.ToString()
        };

        _logger.LogInformation("[RisingRiskProvider] Signpost to {Count} service(s): {Services}",
            listingIds?.Count ?? 0, string.Join(", ", serviceNames ?? []));
        return PostAsync("signpost", body, cancellationToken);
    }

    private async Task<bool> PostAsync(string path, object body, CancellationToken cancellationToken)
    {
        var client = _httpClientFactory.CreateClient(HttpClientName);
        if (client.BaseAddress == null)
        {
            _logger.LogWarning("[RisingRiskProvider] No MidaTo endpoint configured (VelraTix.Url) — {Path} not sent", path);
            return false;
        }

        try
        {
            using var response = await client.PostAsJsonAsync(path, body, cancellationToken);
            if (response.IsSuccessStatusCode)
            {
                return true;
            }

            _logger.LogWarning("[RisingRiskProvider] {Path} rejected: {Status}", path, (int)response.StatusCode);
            return false;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[RisingRiskProvider] {Path} failed", path);
            return false;
        }
    }
}
