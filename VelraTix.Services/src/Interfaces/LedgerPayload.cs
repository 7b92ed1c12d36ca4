namespace VelraTix.Services.Interfaces;

/// <summary>
/// PayloadJson is untyped, so ContentType is the only declared description of its format.
/// </summary>
public record LedgerPayload(
    string PayloadType,        // e.g., "case_file", "conversation", "step.start", "screenshot", "step.end", "view"
    string ContentType,        // e.g., "application/json", "image/jpeg"
    object PayloadJson         // Can represent typed or raw
);
