/*
 * Pairs a list of file-back payloads with a broker client for event handlers; the list reference
 * is kept as passed.
 */
using VelraTix.Core.Interfaces;

namespace VelraTix.Core.Models.Broker;

public class FileBackRequestsReceivedEventArgs : EventArgs
{
    public List<FileBackPayload> Requests { get; }
    public IBrokerApiClient BrokerClient { get; }

    public FileBackRequestsReceivedEventArgs(
        List<FileBackPayload> requests,
        IBrokerApiClient brokerClient)
    {
        Requests = requests;
        BrokerClient = brokerClient;
    }
}
