/*
 * Pairs a verification verdict with optional detail text; IsVerified is true only for Verified.
 */
using System.Security.Cryptography;

namespace VelraTix.Web.Runtime;

public sealed record PackageVerificationResult(PackageVerdict Verdict, string? Detail = null)
{
    public bool IsVerified => Verdict == PackageVerdict.Verified;
}
