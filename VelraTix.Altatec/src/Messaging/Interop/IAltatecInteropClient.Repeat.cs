/*
 * Sends an interop request and yields an EwdsResponse; the file-record variant also passes
 * attachments as a jagged byte array.
 */
namespace VelraTix.Altatec.Messaging.Interop;

internal interface IAltatecInteropClient
{
    Task<EwdsResponse> SendAsync(IAltatecInteropRequest request, CancellationToken cancellationToken = default);
    Task<EwdsResponse> SendFileRecordAsync(IAltatecInteropRequest request, byte[][] attachments, CancellationToken cancellationToken = default);
}
