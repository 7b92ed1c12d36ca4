/*
 * Event payload for a connection state change; the disconnect reason is optional and null unless
 * the raiser supplies one.
 */
using System;

namespace VelraTix.Core.Interfaces
{
    public class GrpcConnectionStateChangedEventArgs : EventArgs
    {
        public bool IsConnected { get; }
        public string? DisconnectReason { get; }

        public GrpcConnectionStateChangedEventArgs(bool isConnected, string? disconnectReason = null)
        {
            IsConnected = isConnected;
            DisconnectReason = disconnectReason;
        }
    }
}
