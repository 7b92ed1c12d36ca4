/*
 * Defines the shared result codes and string labels for updates, trust checks, package
 * verification, rollbacks, closing a running instance and takeover evidence. The file holds no
 * logic or state; other code chooses values from these sets.
 */
namespace VelraTix.Web.Runtime
{
 /// <summary>
 /// Enum values count from zero in declaration order, so default(UpdateResult) is NeverRan, and
 /// adding a member anywhere but the end renumbers every later member.
 /// </summary>
 public enum UpdateResult { NeverRan, Disabled, NoManifest, TrustRootUnprovisioned,
  ManifestUnverified, DownloadFailed, PackageHashMismatch, ExtractFailed,
  FileVerificationFailed, HealthQualificationFailed, ActivationContended,
  UpdateLoopFailed, UpToDate, Activated, RolledBack, DownloadScheduled, FileSystemFailure }
 /// <summary>
 /// Trusted is declared first, so a TrustVerdict left at its default value of 0 reads as Trusted.
 /// </summary>
 public enum TrustVerdict { Trusted, TrustRootUnprovisioned, SignatureMissing,
  AlgorithmRejected, UnknownKeyId, SignatureInvalid }
 public enum PackageVerdict { Verified, ManifestInvalid, WrongProduct, WrongKind,
  ProtocolIncompatible, PathRejected, FileMissing, SizeMismatch, HashMismatch,
  UnexpectedExtraFile, AuthenticodeRejected }
 /// <summary>
 /// None is 0, so a default RollbackReason is None.
 /// </summary>
 public enum RollbackReason { None, ReadyTimeout, HeartbeatLost, CrashLoop,
  ResourceUnhealthy, ActivationInterrupted, PointerCorrupt, RemotelyDisabled, Crash,
  QualificationFailure }
 /// <summary>
 /// Closed is 0, so a default PlanACloseResult reads as Closed.
 /// </summary>
 public enum PlanACloseResult { Closed, WrongIdentity, NoWindows, ClosePostFailed,
  TimedOut, ObservationIndeterminate }
 /// <summary>
 /// Every reason is a lowercase snake_case literal, and None is the only neutral value in the set.
 /// </summary>
 public static class TakeoverEvidenceReasons { public const string None="none"; public const string AuthorizationDenied="authorization_denied";
  public const string WatchdogFailed="watchdog_failed"; public const string CloseDenied="close_denied";
  public const string ExitUnconfirmed="exit_unconfirmed"; public const string PointerWithdrawn="pointer_withdrawn";
  public const string RemoteDisabled="remote_disabled"; public const string HealthFailure="health_failure";
  public const string SupervisorLost="supervisor_lost"; public const string WebLost="web_lost";
  public const string HeartbeatStale="heartbeat_stale"; public const string PipeLost="pipe_lost";
  public const string MalformedFrame="malformed_frame"; public const string ExplicitFallback="explicit_fallback";
  public const string ObservationIndeterminate="observation_indeterminate";
  public const string RestoreHashMismatch="restore_hash_mismatch";
  public const string RestoreLaunchFailed="restore_launch_failed"; }
 /// <summary>
 /// Results and stages are separate string sets, so nothing here limits which result may be
 /// recorded with which stage.
 /// </summary>
 public static class TakeoverEvidenceResults { public const string Passed="passed"; public const string Denied="denied";
  public const string Armed="armed"; public const string Matched="matched"; public const string Requested="requested";
  public const string Confirmed="confirmed"; public const string Granted="granted"; public const string Ready="ready";
  public const string Active="active"; public const string Triggered="triggered"; public const string Claimed="claimed";
  public const string Restored="restored"; public const string NeedsAttention="needs_attention"; }
 public static class TakeoverEvidenceStages { public const string SignedReceipt="signed_receipt";
  public const string SignedAudience="signed_audience"; public const string Preflight="preflight";
  public const string PostArmAuthorization="post_arm_authorization"; public const string WatchdogArmed="watchdog_armed";
  public const string TargetAttested="target_attested"; public const string CloseRequested="close_requested";
  public const string ExactExit="exact_exit"; public const string Grant="grant"; public const string ClinicalReady="clinical_ready";
  public const string ActiveHealth="active_health"; public const string AuthorityWithdrawn="authority_withdrawn";
  public const string RestoreClaim="restore_claim"; public const string RestoreFileHash="restore_file_hash";
  public const string RestoredProcessAttested="restored_process_attested"; public const string TerminalOutcome="terminal_outcome"; }
 /// <summary>
 /// None is 0 and the default, and RestorePlanA is the only other action.
 /// </summary>
 public enum TakeoverWatchdogAction { None, RestorePlanA }
 /// <summary>
 /// Five members share names with TakeoverEvidenceReasons constants, but nothing here converts one
 /// to the other, and the pipe case is PipeEndOfStream here but PipeLost there.
 /// </summary>
 public enum TakeoverWatchdogFailure { ExplicitFallback, SupervisorLost, WebLost,
  HeartbeatStale, MalformedFrame, PipeEndOfStream }
}
