/*
 * String outcome codes for failures in phases 1 to 3 and for the ways a flow can exit from the UI.
 */
namespace VelraTix.Core.Constants;

public static class ProactiveCareLedgerOutcomeCodes
{
    public const string FailedPhase1 = "FLOW_FAILED_PHASE1";
    public const string FailedPhase2 = "FLOW_FAILED_PHASE2";
    public const string FailedPhase3 = "FLOW_FAILED_PHASE3";

    public const string ExitUiOptOut = "FLOW_EXIT_UI_OPT_OUT";
    public const string ExitUiSkip = "FLOW_EXIT_UI_SKIP";
    public const string ExitUiClose = "FLOW_EXIT_UI_CLOSE";
    public const string ExitUiSentToTriage = "FLOW_EXIT_UI_SENT_TO_TRIAGE";

    /// <summary>
    /// Maps each of the three phase stages to its failure code; any other stage value, such as an
    /// undefined number cast to the enum, throws ArgumentOutOfRangeException.
    /// </summary>
    public static string FailureFor(ProactiveCareLedgerStage stage) => stage switch
    {
        ProactiveCareLedgerStage.Phase1 => FailedPhase1,
        ProactiveCareLedgerStage.Phase2 => FailedPhase2,
        ProactiveCareLedgerStage.Phase3 => FailedPhase3,
        _ => throw new ArgumentOutOfRangeException(nameof(stage), stage, null)
    };
}
