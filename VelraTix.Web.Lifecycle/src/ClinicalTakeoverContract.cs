/*
 * Holds shared constants for the clinical takeover exchange: a protocol version, enums for
 * handover state and handover action, and the string tags that name each message type.
 */
using System;
using System.IO.Pipes;
using System.Security.Principal;
using System.Runtime.Versioning;
using System.Text.Json;

namespace VelraTix.Web.Lifecycle;

public static class ClinicalTakeoverProtocol
{
    /// <summary>
    /// A const, so referencing assemblies compile in the value 2 and must be rebuilt to see a
    /// change.
    /// </summary>
    public const int Version = 2;
}

public enum HandoverState
{
    PlanAActive,
    StandingDown,
    StoodDown,
    Resumed
}

public enum HandoverAction
{
    None,
    ReleaseContestedResources,
    ResumeLegacyResponsibilities
}

public static class ClinicalTakeoverMessageTypes
{
    public const string PreflightReady = "preflight_ready";
    public const string TakeoverAuthority = "takeover_authority";
    public const string TakeoverGrant = "takeover_grant";
    public const string ClinicalReady = "clinical_ready";
    public const string ClinicalFailure = "clinical_failure";
    /// <summary>
    /// These two tags match the lifecycle heartbeat and shutdown strings exactly.
    /// </summary>
    public const string Heartbeat = "heartbeat";
    public const string Shutdown = "shutdown";
    public const string ClinicalExit = "clinical_exit";
}
