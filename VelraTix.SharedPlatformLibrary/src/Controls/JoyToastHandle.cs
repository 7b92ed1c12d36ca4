using System;
using System.Threading;

namespace VelraTix.SharedPlatformLibrary.Controls;

/// <summary>
/// Owns the lifetime of a non-auto-dismissing JoyToast. Call Dismiss() (or Dispose) when the
/// associated work completes to avoid orphaning a progress toast.
/// </summary>
public sealed class JoyToastHandle : IDisposable
{
    private readonly Guid _id;
    private int _dismissed;

    internal JoyToastHandle(Guid id)
    {
        _id = id;
    }

    /// <summary>Closes the progress toast. Safe to call repeatedly or after the window closes.</summary>
    public void Dismiss()
    {
        // Only the first call forwards the dismissal, even when calls race on different threads.
        if (Interlocked.Exchange(ref _dismissed, 1) != 0)
            return;
        JoyToast.Dismiss(_id);
    }

    public void Dispose() => Dismiss();
}
