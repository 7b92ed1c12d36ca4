/*
 * Outcomes of showing a startup failure notice, and the stage where startup failed.
 */
namespace VelraTix.Core.Startup;

public enum StartupFailureNoticeOutcome
{
    ShownWpf,
    ShownNative,
    SkippedClinicalTakeover,
    SkippedNoDesktop,
    SkippedRecentlyShown,
    NotShown
}

public enum StartupFailureStage
{
    Other,
    Services,
    MainWindow
}
