/*
 * Lists six lifecycle outcomes: one rejection, four acceptances and one stand-down refusal.
 */
using System.Collections.Concurrent;
using System.Text.Json;

namespace VelraTix.Web.Lifecycle;

public enum ApplicationLifecycleAction
{
    Rejected,
    HelloAccepted,
    ReadyAccepted,
    HeartbeatAccepted,
    StandDownRefused,
    ByeAccepted
}
