/*
 * Records here carry a Quick Fill request (a listing with its referral questions) and its answers;
 * the event args pair one request with a request identifier.
 */
using System;
using System.Collections.Generic;
using VelraTix.Core.Models;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

public record QuickFillRequest(
    VelraTix.Core.Models.Listing Listing,
    IReadOnlyList<ExternalReferralQuestion> Questions);

public record QuickFillResponse(IReadOnlyList<QuickFillAnswer> Answers);

/// <summary>
/// Value and Values both default to null, so an answer may set either, both or neither.
/// </summary>
public record QuickFillAnswer(
    string Id,
    string? Value = null,
    IReadOnlyList<string>? Values = null);

/// <summary>
/// Carries one Quick Fill request to the desktop shell.
/// </summary>
public class QuickFillRequestedEventArgs : EventArgs
{
    public string RequestId { get; }
    public QuickFillRequest Request { get; }

    /// <summary>
    /// Both arguments are stored as given, with no null checks.
    /// </summary>
    public QuickFillRequestedEventArgs(string requestId, QuickFillRequest request)
    {
        RequestId = requestId;
        Request = request;
    }
}
