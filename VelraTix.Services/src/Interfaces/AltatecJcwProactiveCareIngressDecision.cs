/*
 * Describes an ingress decision as a mode, a reason and an authentication flag; Failed builds the
 * Off, unauthenticated outcome carrying only the reason.
 */
using VelraTix.Core.Models;

namespace VelraTix.Services.Interfaces;

public sealed record AltatecJcwProactiveCareIngressDecision(
    AltatecJcwProactiveCareIngressMode Mode,
    string Reason,
    bool Authenticated)
{
    public static AltatecJcwProactiveCareIngressDecision Failed(string reason) =>
        new(
            AltatecJcwProactiveCareIngressMode.Off,
            reason,
            Authenticated: false);
}
