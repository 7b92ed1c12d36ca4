/*
 * Immutable positional records carry a patient's identity, contact and demographic fields, with an
 * optional nested record of consent flags.
 */
using System.Collections.Generic;

namespace VelraTix.SharedPlatformLibrary.VelraTixView
{
    /// <summary>
    /// The first ten parameters are required, and the later ones default to null so callers may
    /// omit them.
    /// </summary>
    internal record WatcherPatientDto(
        string Id,
        string FirstName,
        string LastName,
        string DateOfBirth,
        string Gender,
        string Ethnicity,
        string NhsNumber,
        string Phone,
        string Email,
        string Postcode,
        int? AltatecDbId = null,
        string IdNumber = null,
        string PseudoNumber = null,
        string Title = null,
        string MiddleName = null,
        string PreferredName = null,
        IReadOnlyList<string> AddressLines = null,
        WatcherConsentFlagsDto ConsentFlags = null
    );

    /// <summary>
    /// Holds SMS and email consent as two required booleans.
    /// </summary>
    internal record WatcherConsentFlagsDto(bool SmsOk, bool EmailOk);
}
