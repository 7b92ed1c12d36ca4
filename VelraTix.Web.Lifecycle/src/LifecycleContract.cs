/*
 * Holds the string constants of the supervisor–application lifecycle protocol: message type tags,
 * the two role names, and the codes that explain a refused stand-down request.
 * QualificationResponder compares message types with ordinal string equality and writes the hello,
 * ready and heartbeat tags as literals instead of using these constants, so a change to any of
 * those values here must be matched there.
 */
using System.IO.Pipes;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace VelraTix.Web.Lifecycle;

public static class LifecycleMessageTypes
{
    public const string Hello = "hello";
    public const string HelloAck = "hello_ack";
    public const string Ready = "ready";
    public const string Heartbeat = "heartbeat";
    public const string StandDownRequest = "stand_down_request";
    public const string StandDownResult = "stand_down_result";
    public const string Resume = "resume";
    public const string Shutdown = "shutdown";
    public const string Bye = "bye";
}

/// <summary>
/// QualificationResponder receives its role as a parameter and sends it unchanged in the Role field
/// of its hello message.
/// </summary>
public static class LifecycleRoles
{
    public const string Supervisor = "supervisor";
    public const string Application = "application";
}

public static class StandDownRefusalReasons
{
    public const string RemotelyDisabled = "remotely_disabled";
    public const string ProtocolUnsupported = "protocol_unsupported";
    public const string WrongRole = "wrong_role";
    public const string NotReady = "not_ready";
    public const string HeartbeatsNotContinuous = "heartbeats_not_continuous";
    public const string GenerationMismatch = "generation_mismatch";
    public const string ScopeUnsupported = "scope_unsupported";
    public const string AlreadyInProgress = "already_in_progress";
    public const string MalformedRequest = "malformed_request";
}
