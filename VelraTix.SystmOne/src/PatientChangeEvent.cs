using VelraTix.SystmOne.Models;

namespace VelraTix.SystmOne;

/// <summary>
/// Event raised when a patient's records change.
/// </summary>
public record PatientChangeEvent
{
   /// <summary>
   /// Timestamp when the change was detected.
   /// </summary>
   public required DateTime Timestamp { get; init; }

   /// <summary>
   /// Whether changes were detected.
   /// </summary>
   public required bool HasChanges { get; init; }

   /// <summary>
   /// The response that triggered the change event.
   /// </summary>
   public S1Response? Response { get; init; }

   /// <summary>
   /// Error if the poll failed.
   /// </summary>
   public Exception? Error { get; init; }
}
