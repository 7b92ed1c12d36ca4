using VelraTix.ProactiveCareAlert;
using VelraTix.ProactiveCareAlert.Ports;
using Microsoft.Extensions.Logging;
using System.Net;
using System.Net.Http.Json;
using System.Net.Sockets;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace VelraTix.Services.Implementation
{
    /// <summary>
    /// The HTTP transport for the Proactive Care Alert. Posts a flat JSON body
    /// with the patient's context and <c>events</c> to the Rising-Risk Analytics
    /// endpoint and resolves the outcomes a consumer needs — show the alert
    /// (<c>200</c>), no alert (<c>204</c>) or fail toward the fallback path.
    /// </summary>
    public sealed class ProactiveAlertEvaluator : IProactiveAlertEvaluator
    {
        /// <summary>The named <see cref="System.Net.Http.HttpClient"/> this evaluator uses.</summary>
        internal const string HttpClientName = "ProactiveCareAlertClient";

        /// <summary>
        /// The relative endpoint the request is posted to, combined with the
        /// client's configured <c>BaseAddress</c> (the Rising-Risk Analytics
        /// URL) to form the full URL.
        /// </summary>
        private const string EvaluatePath = "proactive_care/v1/ingest";

        private readonly IHttpClientFactory _httpClientFactory;
        private readonly ILogger<ProactiveAlertEvaluator> _logger;

        /// <summary>
        /// Serializer options for the request body, using the general defaults.
        /// </summary>
        private static readonly JsonSerializerOptions RequestJsonOptions = new(JsonSerializerDefaults.General)
        {
        };

        /// <summary>Initialises a new instance.</summary>
        /// <param name="httpClientFactory">Creates the configured alert client.</param>
        /// <param name="logger">The async surface's logger.</param>
        /// <exception cref="ArgumentNullException">A parameter is null.</exception>
        public ProactiveAlertEvaluator(IHttpClientFactory httpClientFactory, ILogger<ProactiveAlertEvaluator> logger)
        {
            _httpClientFactory = httpClientFactory ?? throw new ArgumentNullException(nameof(httpClientFactory));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        /// <inheritdoc/>
        /// <remarks>
        /// Resolves the outcomes of the evaluation: <c>200</c> with a JSON body
        /// ⇒ show; <c>200</c> with an empty body ⇒ failure; <c>204</c> ⇒ no-show;
        /// any other status, transport failure, timeout or invalid JSON ⇒ failure.
        /// Only <c>200</c> proceeds — never a blanket 2xx. Exceptions are never
        /// propagated — the caller drops back to the standard flow on every
        /// failure path.
        /// </remarks>
        public async Task<ProactiveAlertDecision> EvaluateAsync(PatientEvaluationContext context, CancellationToken cancellationToken = default)
        {
            ArgumentNullException.ThrowIfNull(context);

            // BaseAddress comes from the named client's registration; without it the relative
            // EvaluatePath cannot form a full URL, so this returns a failure before any request is
            // sent.
            var client = _httpClientFactory.CreateClient(HttpClientName);

            if (client.BaseAddress == null)
            {
                _logger.LogWarning(
                    "[ProactiveAlertEvaluator] No endpoint configured (RisingRisk.AnalyticsUrl) — {Reason}",
                    "evaluation_endpoint_unconfigured");
                return ProactiveAlertDecision.Failure("evaluation_endpoint_unconfigured", null);
            }

            try
            {
                _logger.LogInformation(
                    "[ProactiveAlertEvaluator] POST {Base}{Path} — nhs={HasNhs}, events={Events}",
                    client.BaseAddress, EvaluatePath, !string.IsNullOrEmpty(context.NhsNumber), context.Events?.Count ?? 0);

                // The body is built as a flat dictionary, so patient and user fields sit at the
                // top level beside the event lists.
                using var response = await client.PostAsJsonAsync(EvaluatePath, BuildRequestBody(context), RequestJsonOptions, cancellationToken);

                // 204 No Content — no alert for this patient.
                if (response.StatusCode == HttpStatusCode.NoContent)
                {
                    _logger.LogInformation("[ProactiveAlertEvaluator] 204 No Content — no alert");
                    return ProactiveAlertDecision.NoShow;
                }

                // The happy path is exactly 200. Any other status (including
                // 201/202) falls through and is counted as a failure.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    var body = await response.Content.ReadAsStringAsync(cancellationToken);
                    // A whitespace-only body is treated as empty, and a 200 with no JSON counts as
                    // a failure rather than a show. Malformed JSON throws JsonException, which is
                    // caught below.
                    var raw = string.IsNullOrWhiteSpace(body) ? null : JsonNode.Parse(body);

                    if (raw == null)
                    {
                        _logger.LogWarning("[ProactiveAlertEvaluator] 200 with empty body: {Reason}", "evaluation_empty_body");
                        return ProactiveAlertDecision.Failure("evaluation_empty_body", null);
                    }

                    _logger.LogInformation("[ProactiveAlertEvaluator] 200 — showing alert");
                    return ProactiveAlertDecision.Show(raw);
                }

                var bucket = HttpStatusBucket(response.StatusCode);
                _logger.LogWarning(
                    "[ProactiveAlertEvaluator] Unexpected status {Status}: {Reason} ({Bucket})",
                    (int)response.StatusCode, "evaluation_http_status", bucket);
                return ProactiveAlertDecision.Failure("evaluation_http_status", bucket);
            }
            catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
            {
                _logger.LogInformation("[ProactiveAlertEvaluator] Evaluation cancelled by caller — {Reason}",
                    "evaluation_cancelled");
                return ProactiveAlertDecision.Failure("evaluation_cancelled", null);
            }
            catch (OperationCanceledException ex)
            {
                _logger.LogWarning(ex, "[ProactiveAlertEvaluator] Evaluation timed out — {Reason}", "evaluation_request_timed_out");
                return ProactiveAlertDecision.Failure("evaluation_request_timed_out", null);
            }
            catch (Exception ex) when (ex is HttpRequestException or SocketException)
            {
                _logger.LogWarning(ex, "[ProactiveAlertEvaluator] Endpoint unreachable — {Reason}", "evaluation_server_unavailable");
                return ProactiveAlertDecision.Failure("evaluation_server_unavailable", null);
            }
            catch (JsonException ex)
            {
                _logger.LogWarning(ex, "[ProactiveAlertEvaluator] Response body was not valid JSON — {Reason}", "evaluation_response_invalid");
                return ProactiveAlertDecision.Failure("evaluation_response_invalid", null);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "[ProactiveAlertEvaluator] Evaluation failed — {Reason}", "evaluation_unexpected_failure");
                return ProactiveAlertDecision.Failure("evaluation_unexpected_failure", null);
            }
        }

        /// <summary>
        /// The bounded category of an unexpected HTTP status. <c>401</c> is
        /// split out as <c>evaluation_http_401</c>; other 4xx and 5xx codes get
        /// their own bucket; anything else has none.
        /// </summary>
        internal static string? HttpStatusBucket(HttpStatusCode status)
        {
            // Example buckets: 401 gives evaluation_http_401, 404 gives evaluation_http_4xx, 503
            // gives evaluation_http_5xx. A status below 400, such as 201 or 302, returns null.
            var code = (int)status;
            if (code == (int)HttpStatusCode.Unauthorized)
            {
                return "evaluation_http_401";
            }
            if (code >= 400 && code < 500)
            {
                return "evaluation_http_4xx";
            }
            if (code >= 500)
            {
                return "evaluation_http_5xx";
            }
            return null;
        }

        /// <summary>
        /// The evaluation endpoint's body — flat snake_case fields with
        /// <c>events</c>, <c>medications</c>, <c>results</c> and
        /// <c>referrals</c> as siblings, and the patient and user sections
        /// flattened into the top level.
        /// </summary>
        internal static Dictionary<string, object?> BuildRequestBody(PatientEvaluationContext context)
        {
            var body = new Dictionary<string, object?>
            {
                ["nhs_number"] = context.NhsNumber,
                ["machine_id"] = context.MachineId,
                ["machine_name"] = context.MachineName,
                ["velratix_version"] = context.VelraTixVersion,
            };
            // A null list is sent as an empty JSON array, never as null, so the endpoint always
            // receives all four keys.
            body["events"] = context.Events ?? (IReadOnlyList<VelraTix.Core.Models.Ehr.EhrClinicalEvent>)Array.Empty<VelraTix.Core.Models.Ehr.EhrClinicalEvent>();
            body["medications"] = context.Medications ?? (IReadOnlyList<VelraTix.Core.Models.Ehr.EhrClinicalEvent>)Array.Empty<VelraTix.Core.Models.Ehr.EhrClinicalEvent>();
            body["results"] = context.Results ?? (IReadOnlyList<VelraTix.Core.Models.Ehr.EhrClinicalEvent>)Array.Empty<VelraTix.Core.Models.Ehr.EhrClinicalEvent>();
            body["referrals"] = context.Referrals ?? (IReadOnlyList<VelraTix.Core.Models.Ehr.EhrClinicalEvent>)Array.Empty<VelraTix.Core.Models.Ehr.EhrClinicalEvent>();
            // Patient is flattened first, then User. A field with the same serialized name in both
            // keeps the User value, and either one can overwrite an earlier key such as
            // nhs_number.
            Flatten(body, context.Patient);
            Flatten(body, context.User);
            return body;
        }

        /// <summary>
        /// Copies an object's top-level properties into the body under their
        /// serialized names.
        /// </summary>
        private static void Flatten(Dictionary<string, object?> body, object? dto)
        {
            if (dto == null)
            {
                return;
            }

            // The DTO's runtime type is used so that derived-type properties are included. The
            // document is a round-trip of those serializer options, so keys follow their naming
            // and attribute rules.
            using var document = JsonDocument.Parse(JsonSerializer.SerializeToUtf8Bytes(dto, dto.GetType(), RequestJsonOptions));
            foreach (var property in document.RootElement.EnumerateObject())
            {
                // Clone detaches each element from the document, which the using statement
                // disposes when this method returns.
                body[property.Name] = property.Value.Clone();
            }
        }
    }
}
