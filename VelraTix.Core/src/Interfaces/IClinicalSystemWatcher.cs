using VelraTix.Core.Enums;
using VelraTix.Core.EventArguments;
using System;

namespace VelraTix.Core.Interfaces
{
    /// <summary>
    /// Clinical system-agnostic interface for detecting when a clinical system
    /// patient session becomes active or inactive.
    /// </summary>
    public interface IClinicalSystemWatcher : IDisposable
    {
        /// <summary>
        /// Tells callers which clinical system this watcher monitors.
        /// </summary>
        ClinicalSystem System { get; }

        /// <summary>
        /// True when a patient session is currently active.
        /// </summary>
        bool HasActiveSession { get; }

        /// <summary>
        /// The internal db ID of the currently active patient, or null if
        /// no patient session is open.
        /// </summary>
        int? ActiveDbId { get; }

        /// <summary>
        /// Raised when a patient session becomes active.
        /// </summary>
        event EventHandler<ClinicalSessionEventArgs> SessionActivated;

        /// <summary>
        /// Raised when the active patient session is cleared.
        /// </summary>
        event EventHandler<ClinicalSessionEventArgs> SessionDeactivated;

        /// <summary>
        /// Starts monitoring for clinical session changes.
        /// </summary>
        void Start();

        /// <summary>
        /// Stops monitoring for clinical session changes.
        /// </summary>
        void Stop();
    }
}
