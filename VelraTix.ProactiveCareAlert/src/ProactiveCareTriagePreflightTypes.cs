namespace VelraTix.ProactiveCareAlert;

/// <summary>How a triage preflight was started (named by the desktop host).</summary>
public enum ProactiveCareTriagePreflightActivation
{
}

/// <summary>A change of the triage preflight verdict (named by the desktop host).</summary>
public enum ProactiveCareTriagePreflightVerdictTransition
{
}

/// <summary>Trace of one triage preflight (named by the desktop host).</summary>
public sealed class ProactiveCareTriagePreflightTrace
{
}
