/*
 * XML request bodies for the SystmOne integration socket, each filled in with string.Format. In
 * every template {0}, {1} and {2} fill APIKey, DeviceID and DeviceVersion, and any further
 * placeholders follow from {3} on. Each body names one Function, either GetFunctions,
 * GetOrganisationMetaData, GetPatientRecord or PatientSearch, at FunctionVersion 1.0.
 * string.Format inserts values as they are, so callers must pass text that is already valid inside
 * an XML element. Any literal brace added to a template would have to be doubled, or Format would
 * fail.
 */
namespace VelraTix.Core.Constants;

/// <summary>
/// Templated `.Format()`-based XML request bodies sent to SystmOne's API socket.
/// </summary>
public static class SystmOneApiRequestTemplates
{
    /// <summary>
    /// Takes only the three common arguments and sends empty FunctionParameters.
    /// </summary>
    public const string GetFunctionsXml = @"<?xml version=""1.0"" encoding=""UTF-8""?><ClientIntegrationRequest><APIKey>{0}</APIKey><DeviceID>{1}</DeviceID><DeviceVersion>{2}</DeviceVersion><RequestUID>5A4B5FA5-0028-4EC0-9180-64747F1AC996</RequestUID><Function>GetFunctions</Function><FunctionVersion>1.0</FunctionVersion><FunctionParameters></FunctionParameters></ClientIntegrationRequest>";

    /// <summary>
    /// The LoggedOnUserOnly element limits the organisation metadata request to the logged-on user.
    /// </summary>
    public const string GetOrgMetaDataXml = @"<?xml version=""1.0"" encoding=""UTF-8""?><ClientIntegrationRequest><APIKey>{0}</APIKey><DeviceID>{1}</DeviceID><DeviceVersion>{2}</DeviceVersion><RequestUID>5A4B5FA5-0028-4EC0-9180-64747F1AC996</RequestUID><Function>GetOrganisationMetaData</Function><FunctionVersion>1.0</FunctionVersion><FunctionParameters><LoggedOnUserOnly/></FunctionParameters></ClientIntegrationRequest>";

    /// <summary>
    /// Has no Identity element and asks only for Demographics, coded as Snomed. It takes three
    /// arguments.
    /// </summary>
    public const string GetPatientDemographicRecordXml = @"<?xml version=""1.0"" encoding=""UTF-8""?><ClientIntegrationRequest><APIKey>{0}</APIKey><DeviceID>{1}</DeviceID><DeviceVersion>{2}</DeviceVersion><RequestUID>5A4B5FA5-0028-4EC0-9180-64747F1AC996</RequestUID><Function>GetPatientRecord</Function><FunctionVersion>1.0</FunctionVersion><OutputScheme><Codes>Snomed</Codes></OutputScheme><FunctionParameters><Filter><Demographics></Demographics></Filter></FunctionParameters></ClientIntegrationRequest>";

    /// <summary>
    /// {3} and {4} bound the entry-date range for the clinical codes and medication it returns.
    /// </summary>
    public const string GetPatientCodedRecordXml = @"<?xml version=""1.0"" encoding=""UTF-8""?><ClientIntegrationRequest><APIKey>{0}</APIKey><DeviceID>{1}</DeviceID><DeviceVersion>{2}</DeviceVersion><RequestUID>5A4B5FA5-0028-4EC0-9180-64747F1AC996</RequestUID><Function>GetPatientRecord</Function><FunctionVersion>1.0</FunctionVersion><OutputScheme><Codes>Snomed</Codes></OutputScheme><FunctionParameters><Filter><MinEntryDate>{3}</MinEntryDate><MaxEntryDate>{4}</MaxEntryDate><ClinicalCodes></ClinicalCodes><Medication></Medication></Filter></FunctionParameters></ClientIntegrationRequest>";

    /// <summary>
    /// {3} makes the RequestUID unique for each call, unlike the fixed RequestUID in most other
    /// templates. {4} and {5} are the date range, and the filter asks for clinical codes only,
    /// without medication.
    /// </summary>
    public const string GetPatientRecentChangesXml = @"<?xml version=""1.0"" encoding=""UTF-8""?><ClientIntegrationRequest><APIKey>{0}</APIKey><DeviceID>{1}</DeviceID><DeviceVersion>{2}</DeviceVersion><RequestUID>JOY-REQ-RecordCheck-{3}</RequestUID><Function>GetPatientRecord</Function><FunctionVersion>1.0</FunctionVersion><OutputScheme><Codes>Snomed</Codes></OutputScheme><FunctionParameters><Filter><MinEntryDate>{4}</MinEntryDate><MaxEntryDate>{5}</MaxEntryDate><ClinicalCodes></ClinicalCodes></Filter></FunctionParameters></ClientIntegrationRequest>";

    /// <summary>
    /// {3} makes the RequestUID unique, and {4} and {5} supply the postcode and gender search
    /// terms.
    /// </summary>
    public const string PatientSearchXml = @"<?xml version=""1.0"" encoding=""UTF-8""?><ClientIntegrationRequest><APIKey>{0}</APIKey><DeviceID>{1}</DeviceID><DeviceVersion>{2}</DeviceVersion><RequestUID>JOY-REQ-PatientSearch-{3}</RequestUID><Function>PatientSearch</Function><FunctionVersion>1.0</FunctionVersion><FunctionParameters><PostCode>{4}</PostCode><Gender>{5}</Gender></FunctionParameters></ClientIntegrationRequest>";

    /// <summary>
    /// Same as the demographic request, but {3} selects the patient by NhsNumber inside Identity.
    /// </summary>
    public const string GetPatientDemographicByNhsNumberXml = @"<?xml version=""1.0"" encoding=""UTF-8""?><ClientIntegrationRequest><APIKey>{0}</APIKey><DeviceID>{1}</DeviceID><DeviceVersion>{2}</DeviceVersion><RequestUID>5A4B5FA5-0028-4EC0-9180-64747F1AC996</RequestUID><Function>GetPatientRecord</Function><FunctionVersion>1.0</FunctionVersion><OutputScheme><Codes>Snomed</Codes></OutputScheme><FunctionParameters><Identity><NhsNumber>{3}</NhsNumber></Identity><Filter><Demographics></Demographics></Filter></FunctionParameters></ClientIntegrationRequest>";

    /// <summary>
    /// {3} is the NhsNumber, and {4} and {5} bound the entry dates for codes and medication. It
    /// needs six arguments in all.
    /// </summary>
    public const string GetPatientCodedRecordByNhsNumberXml = @"<?xml version=""1.0"" encoding=""UTF-8""?><ClientIntegrationRequest><APIKey>{0}</APIKey><DeviceID>{1}</DeviceID><DeviceVersion>{2}</DeviceVersion><RequestUID>5A4B5FA5-0028-4EC0-9180-64747F1AC996</RequestUID><Function>GetPatientRecord</Function><FunctionVersion>1.0</FunctionVersion><OutputScheme><Codes>Snomed</Codes></OutputScheme><FunctionParameters><Identity><NhsNumber>{3}</NhsNumber></Identity><Filter><MinEntryDate>{4}</MinEntryDate><MaxEntryDate>{5}</MaxEntryDate><ClinicalCodes></ClinicalCodes><Medication></Medication></Filter></FunctionParameters></ClientIntegrationRequest>";
}
