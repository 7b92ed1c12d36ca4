namespace VelraTix.Core.Models.SystmOne;

/// <summary>
/// The organisation and logged-on user read from SystmOne's GetOrganisationMetaData.
/// </summary>
public class OrgAndUserMetadata
{
    public OrgMetadata Organization { get; set; }
    public S1UserInfo User { get; set; }
}

public class OrgMetadata
{
    public string Code { get; set; }
    public string Name { get; set; }
}

public class S1UserInfo
{
    public string UserName { get; set; }
    public string Title { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public string JobRole { get; set; }
}

/// <summary>
/// The patient's identity, demographics and contact details read from a SystmOne record.
/// </summary>
public class PatientDemographics
{
    public string NHSNumber { get; set; }
    public string PseudoNumber { get; set; }
    public string IdNumber { get; set; }
    public string DateOfBirth { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Gender { get; set; }
    public string Ethnicity { get; set; }
    public string Email { get; set; }
    public string PhoneNumber { get; set; }
    public string WorkNumber { get; set; }
    public string AlternateNumber { get; set; }
    public string AddressLine1 { get; set; }
    public string AddressLine2 { get; set; }
    public string City { get; set; }
    public string PostCode { get; set; }
    public bool SmsConsent { get; set; }
}

/// <summary>
/// The coded part of a record within a date window: the dated events with their codes, and the
/// medication names.
/// </summary>
public class CodedRecord
{
    public List<ClinicalEventData> ClinicalEvents { get; set; } = new();
    public List<string> Medications { get; set; } = new();
}

public class ClinicalEventData
{
    /// <summary>The event's date as the record wrote it.</summary>
    public string Date { get; set; }
    public List<SnomedCodeData> SnomedCodes { get; set; } = new();
}

public class SnomedCodeData
{
    public string Code { get; set; }
    public string Term { get; set; }
    public string Title { get; set; }
    public string Value { get; set; }
    public string Units { get; set; }
}

/// <summary>
/// Whether the record changed within a window.
/// </summary>
public class PatientRecentChanges
{
    public bool HasChanges { get; set; }
    public List<ClinicalEventData> RecentEvents { get; set; } = new();
}
