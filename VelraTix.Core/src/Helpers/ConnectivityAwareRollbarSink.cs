using System;
using Serilog.Core;
using Serilog.Events;

namespace VelraTix.Core.Helpers;

/// <summary>
/// A Serilog sink that only forwards log events to the inner sink when the device is online.
/// When offline, events are silently dropped.
/// </summary>
public class ConnectivityAwareRollbarSink : ILogEventSink
{
    private readonly ILogEventSink _innerSink;
    /// <summary>
    /// Static, so one delegate is shared by every sink instance; setting it affects all of them at
    /// once.
    /// </summary>
    private static Func<bool>? _isOnlineCheck;

    /// <summary>
    /// Sets the delegate used to check whether the device has network connectivity.
    /// </summary>
    public static Func<bool>? IsOnlineCheck
    {
        get => _isOnlineCheck;
        set => _isOnlineCheck = value;
    }

    public ConnectivityAwareRollbarSink(ILogEventSink innerSink)
    {
        _innerSink = innerSink ?? throw new ArgumentNullException(nameof(innerSink));
    }

    public void Emit(LogEvent logEvent)
    {
        // If we have a connectivity check configured and the device is offline,
        // silently drop the event
        if (_isOnlineCheck != null && !_isOnlineCheck())
        {
            return;
        }

        _innerSink.Emit(logEvent);
    }
}
