namespace VelraTix.Altatec.Messaging.Interop;

/// <summary>
/// Structured result of one ALTATEC interop call: the EWDS <c>Outcome</c>, the
/// <c>Success</c> flag, any <c>ExtendedDetail</c>, and the payload in
/// <see cref="Content"/>.
/// <para>Callers should branch on <see cref="IsSuccess"/> rather than parsing
/// the response XML directly.</para>
/// </summary>
internal sealed record EwdsResponse(string Outcome, bool IsSuccess, string? ExtendedDetail, string Content);

/// <summary>
/// Single HTTP entry-point for ALTATEC Web Interop calls.
/// </summary>
internal interface IAltatecInteropClient
{
    /// <summary>
    /// Runs a single interop method against the ALTATEC interop endpoint and returns
    /// the structured response. Throws on transport failure; HTTP and body-level errors
    /// surface via <see cref="EwdsResponse.IsSuccess"/>.
    /// </summary>
    Task<EwdsResponse> SendAsync(IAltatecInteropRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// Each attachment is passed as its own byte array, sent together with the request.
    /// </summary>
    Task<EwdsResponse> SendFileRecordAsync(IAltatecInteropRequest request, byte[][] attachments, CancellationToken cancellationToken = default);
}

/// <summary>
/// Request body assembly. Carries the method name (ALTATEC dispatch key) and the inner
/// EWDS <c>&lt;Content&gt;</c> payload.
/// </summary>
public interface IAltatecInteropRequest
{
    /// <summary>ALTATEC method name, e.g. <c>Altatec.Interop.PatientAPI.GetEvents</c>.</summary>
    string MethodName { get; }

    /// <summary>EWDS content as a serialised string. Callers serialise; the client places it verbatim.</summary>
    string Content { get; }
}

/// <summary>
/// Pass-through request that lets callers supply the method name and pre-serialised EWDS
/// content directly.
/// </summary>
internal sealed record PassthroughInteropRequest(string MethodName, string Content) : IAltatecInteropRequest;
