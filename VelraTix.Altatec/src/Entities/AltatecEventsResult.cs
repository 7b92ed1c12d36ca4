using System.Collections.Generic;

namespace VelraTix.Altatec.Entities;

/// <summary>
/// Result of an events/problems fetch — the row list plus whether any
/// consultations were observed.
/// </summary>
public sealed record AltatecEventsResult(IReadOnlyList<AltatecEvent> Events, bool ConsultationsObserved);
