/*
 * Event payload wrapping a received FileBackRequest, read-only after construction.
 */
using VelraTix.Core.Grpc;
using System;

namespace VelraTix.Core.Interfaces;

public class FileBackRequestReceivedEventArgs : EventArgs
{
    public FileBackRequest Request { get; }

    public FileBackRequestReceivedEventArgs(FileBackRequest request)
    {
        Request = request;
    }
}
