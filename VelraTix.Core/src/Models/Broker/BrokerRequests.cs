using System.Text.Json.Serialization;
using VelraTix.Core.Enums;

namespace VelraTix.Core.Models.Broker;

/// <summary>What the machine reports on every heartbeat; device and organisation only with full context.</summary>
public class HeartbeatRequest
{
    [JsonPropertyName("machine_id")] public string MachineId { get; set; } = string.Empty;
    [JsonPropertyName("device_id")] public string? DeviceId { get; set; }
    [JsonPropertyName("ods_code")] public string? OdsCode { get; set; }
    [JsonPropertyName("organization_id")] public string? OrganizationId { get; set; }
    [JsonPropertyName("device_name")] public string DeviceName { get; set; } = string.Empty;
    [JsonPropertyName("is_velratix")] public bool IsVelraTix { get; set; }
    [JsonPropertyName("clinical_system")] public ClinicalSystem ClinicalSystem { get; set; }
    [JsonPropertyName("windows_version")] public uint WindowsVersion { get; set; }
    [JsonPropertyName("is_rot")] public bool IsRot { get; set; }
    [JsonPropertyName("user_email")] public string UserEmail { get; set; } = string.Empty;
    [JsonPropertyName("organisation_name")] public string OrganisationName { get; set; } = string.Empty;
    [JsonPropertyName("application_version")] public string ApplicationVersion { get; set; } = string.Empty;
    [JsonPropertyName("show_velratix_web")] public bool ShowVelraTixWeb { get; set; }
    [JsonPropertyName("include_pending")] public bool IncludePending { get; set; }
}

/// <summary>The outcome of a file-back request.</summary>
public class FileBackResultReport
{
    [JsonPropertyName("request_id")] public string RequestId { get; set; } = string.Empty;
    [JsonPropertyName("client_record_id")] public long ClientRecordId { get; set; }
    [JsonPropertyName("success")] public bool Success { get; set; }
    [JsonPropertyName("message")] public string Message { get; set; } = string.Empty;
    [JsonPropertyName("response_xml")] public string? ResponseXml { get; set; }
}

/// <summary>The outcome of an appointment-slots relay request.</summary>
public class AppointmentSlotsResultReport
{
    [JsonPropertyName("request_id")] public string RequestId { get; set; } = string.Empty;
    [JsonPropertyName("success")] public bool Success { get; set; }
    [JsonPropertyName("message")] public string Message { get; set; } = string.Empty;
    [JsonPropertyName("response_xml")] public string? ResponseXml { get; set; }
}

/// <summary>The outcome of a SystmOne diary relay request.</summary>
public class SystmOneDiaryResultReport
{
    [JsonPropertyName("request_id")] public string RequestId { get; set; } = string.Empty;
    [JsonPropertyName("success")] public bool Success { get; set; }
    [JsonPropertyName("message")] public string Message { get; set; } = string.Empty;
    [JsonPropertyName("response_xml")] public string? ResponseXml { get; set; }
}

/// <summary>Asks for a pre-signed URL to upload a zip of logs.</summary>
public class LogUploadUrlRequest
{
    [JsonPropertyName("machine_id")] public string MachineId { get; set; } = string.Empty;
    [JsonPropertyName("source")] public string Source { get; set; } = string.Empty;
    [JsonPropertyName("byte_size")] public long ByteSize { get; set; }
}

/// <summary>Why an EHR batch could not be uploaded.</summary>
public class BatchErrorReport
{
    [JsonPropertyName("error_message")] public string ErrorMessage { get; set; } = string.Empty;
    [JsonPropertyName("failed_count")] public int? FailedCount { get; set; }
}
