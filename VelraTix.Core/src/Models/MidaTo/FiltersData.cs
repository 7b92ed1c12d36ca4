using System.Collections.Generic;
using VelraTix.Core.EventArguments;

namespace VelraTix.Core.Models.MidaTo;

/// <summary>
/// The marketplace search the clinician has set up: text, page, where to search from (the
/// patient's, the practice's or a given postcode), radius, pricing, sort order and categories.
/// </summary>
public class FiltersData
{
    public enum PostcodeType
    {
        Patient,
        Practice,
        Provided,
        CustomPostcode
    }

    public enum SortBy
    {
        Recommended,
        Distance,
        MostUsed
    }

    public enum ServicePricing
    {
        None,
        Free,
        Paid
    }

    public event EventHandler<PostcodeChangedEventArgs> PostcodeChanged;

    public string SearchText { get; set; } = string.Empty;
    public int Page { get; set; } = 1;
    public string PatientPostCode { get; set; } = string.Empty;
    public string PracticePostCode { get; set; } = string.Empty;
    public PostcodeType PostcodePreference { get; set; } = PostcodeType.Practice;
    public int Radius { get; set; }
    public ServicePricing Pricing { get; set; } = ServicePricing.None;
    public SortBy SortPreference { get; set; } = SortBy.Recommended;
    public List<ServiceItem> ServiceCategories { get; set; } = new List<ServiceItem>();

    /// <summary>
    /// The postcode the search runs from: the patient's when that is the preference, otherwise the
    /// practice's.
    /// </summary>
    public string GetPostCode() =>
        PostcodePreference == PostcodeType.Patient ? PatientPostCode : PracticePostCode;

    /// <summary>
    /// Tells listeners that the postcode for the current preference was edited by the user the key
    /// names (user identifier and organisation code).
    /// </summary>
    public void ChangedPostCode(string postcode, string userKey)
    {
        PostcodeChanged?.Invoke(this, new PostcodeChangedEventArgs(postcode, PostcodePreference));
    }
}
