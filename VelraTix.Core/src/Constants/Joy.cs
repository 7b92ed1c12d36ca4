namespace VelraTix.Core.Constants;

/// <summary>Values the widget tags its own analytics events with.</summary>
public static class Joy
{
    /// <summary>The source named on events the widget raises itself (the ledger uses the same name).</summary>
    public const string AnalyticsSource = "velratix";
}
