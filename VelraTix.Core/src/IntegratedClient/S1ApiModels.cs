/*
 * Data shapes for the integration API. AuthorisedDevice maps the JSON keys organisation_name and
 * device_id onto public fields. ClientIntegrationRequest carries the key, device identity, request
 * UID, function name and version, and a parameters object typed as the FunctionParameters base, so
 * a subclass such as UpdatePatientRecord can be attached. The last class pairs a function name
 * with per-function flags.
 */
using VelraTix.Core.IntegratedClient.FunctionParameters;
using Newtonsoft.Json;

namespace VelraTix.Core.IntegratedClient
{
    public class AuthorisedDevice
    {
        [JsonProperty("organisation_name")] public string OrganisationName;

        [JsonProperty("device_id")] public string DeviceId;
    }

    public class ClientIntegrationRequest
    {
        public string APIKey { get; set; }
        public string DeviceId { get; set; }
        public string DeviceVersion { get; set; }
        public string RequestUID { get; set; }
        public string Function { get; set; }
        public string FunctionVersion { get; set; }
        public FunctionParameters.FunctionParameters FunctionParameters { get; set; }
    }

    public sealed class SystmOneFunctionDetails
    {
        public string ApiFunction { get; set; }
        public bool IsUpdatePatientRecordFunction { get; set; }
        public bool IsGetAppointmentSlotsFunction { get; set; }
        public bool IsGetDiaryFunction { get; set; }
        public bool IsGetPatientRecordFunction { get; set; }
    }
}
