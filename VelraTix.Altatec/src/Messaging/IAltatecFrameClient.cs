/*
 * Sends an XML string asynchronously and returns the reply as a string.
 */
namespace VelraTix.Altatec.Messaging;

internal interface IAltatecFrameClient
{
    Task<string> SendAsync(string xml, CancellationToken cancellationToken = default);
}
