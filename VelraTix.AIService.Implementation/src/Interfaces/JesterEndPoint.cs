namespace VelraTix.AIService.Interfaces;

/// <summary>
/// The summariser's routes; each is posted to as "/api/" + its lower-cased name.
/// </summary>
public enum JesterEndPoint
{
    Summarise,
    QuickFill
}
