using VelraTix.Core.Enums;

namespace VelraTix.PlatformServices;

/// <summary>
/// What ALTATEC.InitializeWithID answered: its result code, error text, parsed outcome and session id.
/// </summary>
internal class AltatecInitialisationResult
{
    public int Result { get; set; }
    public string Error { get; set; } = string.Empty;
    public AltatecOutcome Outcome { get; set; }
    public string SessionId { get; set; } = string.Empty;
}

/// <summary>
/// Flat form of the user details, everything as strings defaulting to empty, separate from the
/// AltatecUser type.
/// </summary>
internal class AltatecUserData
{
    public string Login { get; set; } = string.Empty;
    public string Title { get; set; } = string.Empty;
    public string FirstName { get; set; } = string.Empty;
    public string LastName { get; set; } = string.Empty;
    public string Email { get; set; } = string.Empty;
    public string Guid { get; set; } = string.Empty;
    public string RefId { get; set; } = string.Empty;
    public string JobDescription { get; set; } = string.Empty;
}

/// <summary>
/// Flat form of the patient demographics, strings defaulting to empty and the DBID 0 when absent.
/// </summary>
internal class AltatecPatientData
{
    public string FirstName { get; set; } = string.Empty;
    public string LastName { get; set; } = string.Empty;
    public string NhsNumber { get; set; } = string.Empty;
    public string DateOfBirth { get; set; } = string.Empty;
    public string Gender { get; set; } = string.Empty;
    public string Email { get; set; } = string.Empty;
    public string PhoneNumber { get; set; } = string.Empty;
    public string AddressLine1 { get; set; } = string.Empty;
    public string AddressLine2 { get; set; } = string.Empty;
    public string City { get; set; } = string.Empty;
    public string PostCode { get; set; } = string.Empty;
    public string HomeNumber { get; set; } = string.Empty;
    public int DbId { get; set; }
    public string Title { get; set; } = string.Empty;
}
