using VelraTix.Core.Models;
using VelraTix.Core.ProactiveCare;

namespace VelraTix.PlatformServices;

internal partial class S1ClientService
{
    /// <summary>The polling loop Start runs; null while stopped.</summary>
    private Task? _mainTask;

    private sealed partial class InFlightRecordLoad
    {
        private readonly TaskCompletionSource _released;

        /// <summary>The patient the read belongs to, whatever the screen shows meanwhile.</summary>
        public Patient Patient { get; }

        public PatientLoadTrace Load { get; }

        /// <summary>Finishes when the read (started by Release) has run.</summary>
        public Task Completion { get; }
    }
}
