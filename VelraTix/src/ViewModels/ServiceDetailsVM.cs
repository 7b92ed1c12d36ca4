/*
 * Each time Listing is set, this fetches that listing's service details from the injected service
 * and copies them into bindable text, collections and Show flags. The Listing setter starts
 * LoadServiceDetails without awaiting it. When a load finishes, it drops its result if the listing
 * it began with is no longer the current one, so an older, slower request cannot overwrite a newer
 * one. A failed or null fetch switches to the empty state. Otherwise every field is refilled, and
 * each section's flag is set from whether its data is present.
 */
using System.Collections.ObjectModel;
using VelraTix.PlatformServices;
using VelraTix.Core.Models;
using VelraTix.Core.Interfaces;
using CommunityToolkit.Mvvm.ComponentModel;
using System.Text.RegularExpressions;

namespace VelraTix.ViewModels
{
    public partial class ServiceDetailsVM : ObservableObject, IPageViewModel
    {
        /// <summary>
        /// Assigned once in the constructor and the only source of ServiceDetails here.
        /// </summary>
        private readonly MidaToService midaToService;

        /// <summary>
        /// LoadServiceDetails reads this both to choose the id to fetch and, after the await, to
        /// check whether its result is still wanted.
        /// </summary>
        private Listing? _listing;

        private ServiceDetails? _serviceDetails;

        /// <summary>
        /// The toolkit generates a public notifying property for each field, for example
        /// ShowContent from _showContent.
        /// </summary>
        [ObservableProperty] private bool _showServiceStatistics;
        [ObservableProperty] private bool _showServiceAccessCriteria;
        [ObservableProperty] private bool _showStatistics;
        [ObservableProperty] private bool _showWaitingTime;
        [ObservableProperty] private bool _showCategories;
        [ObservableProperty] private bool _showAdditionalNeeds;
        [ObservableProperty] private bool _showContact;
        [ObservableProperty] private bool _showImages;
        [ObservableProperty] private bool _showSignpost;
        [ObservableProperty] private bool _showRefer;
        [ObservableProperty] private bool _showEmptyState;
        [ObservableProperty] private bool _showContent;
        [ObservableProperty] private bool _showPercentageAccepted;

        [ObservableProperty] private string _image;
        [ObservableProperty] private string _title;
        [ObservableProperty] private string _organization;
        [ObservableProperty] private string _description;
        [ObservableProperty] private string _serviceAccessCriteria;
        [ObservableProperty] private string _repliesIn;
        [ObservableProperty] private int _percentAccepted;
        [ObservableProperty] private string _waitingTime;
        [ObservableProperty] private ObservableCollection<string> _categories;
        [ObservableProperty] private ObservableCollection<string> _additionalNeeds;
        [ObservableProperty] private string _email;
        [ObservableProperty] private string _phone;
        [ObservableProperty] private string _website;
        [ObservableProperty] private string _location;
        [ObservableProperty] private ObservableCollection<string> _images;

        public ServiceDetailsVM(MidaToService joy)
        {
            midaToService = joy;
            // Strings and collections start empty so bound properties are non-null before the
            // first load completes.
            _image = string.Empty;
            _title = string.Empty;
            _organization = string.Empty;
            _description = string.Empty;
            _serviceAccessCriteria = string.Empty;
            _repliesIn = string.Empty;
            _waitingTime = string.Empty;
            _categories = [];
            _additionalNeeds = [];
            _email = string.Empty;
            _phone = string.Empty;
            _website = string.Empty;
            _location = string.Empty;
            _images = [];
  
        }

        public Listing? Listing
        {
            get
            {
                return _listing;
            }
            set
            {
                _listing = value;
                // The task is discarded, so the setter returns at once. GetServiceDetails failures
                // are caught inside the load and never reach the caller.
                _ = LoadServiceDetails();
            }
        }


        private async Task LoadServiceDetails()
        {
            // The listing is captured before the await so it can be compared with _listing once
            // the fetch returns.
            var listing = _listing;
            ServiceDetails? details;
            try
            {
                // A null listing skips the fetch and ends in the empty state.
                details = listing == null ? null : await midaToService.GetServiceDetails(listing.Id);
            }
            catch (Exception)
            {
                // Any exception is treated the same as no data.
                details = null;
            }

            // A newer listing may have been set while this request was running.
            if (!ReferenceEquals(listing, _listing))
            {
                return;
            }

            if (details == null)
            {
                ShowContent = false;
                ShowEmptyState = true;
                return;
            }

            _serviceDetails = details;

            ShowContent = true;
            ShowEmptyState = false;

            Image = _serviceDetails.Image;
            Title = _serviceDetails.Title;
            Organization = _serviceDetails.OrganizationName;

            // The non-greedy pattern removes each tag separately, so "<p>Hi</p>" becomes "Hi" and
            // the text between tags is kept.
            Description = string.IsNullOrEmpty(_serviceDetails.Description)
                ? string.Empty
                : Regex.Replace(_serviceDetails.Description, "<.*?>", string.Empty);

            // Custom fields are matched by exact label text. A missing list, field or value gives
            // null, and the criteria section is then hidden.
            var accessCriteria = _serviceDetails.CustomFields
                ?.Find(f => f.Label == "Service access criteria")
                ?.Values?.TextValue;

            ServiceAccessCriteria = string.IsNullOrEmpty(accessCriteria)
                ? string.Empty
                : Regex.Replace(accessCriteria, "<.*?>", string.Empty);
            ShowServiceAccessCriteria = !string.IsNullOrWhiteSpace(ServiceAccessCriteria);
            RepliesIn = _serviceDetails.AverageResponseTime;
            PercentAccepted = _serviceDetails.AcceptedReferrals;
            ShowServiceStatistics = ShouldShowServiceStatistics(_serviceDetails);
            ShowPercentageAccepted = _serviceDetails.AcceptedReferrals != 0;
            // Interpolating a null gives "", which hides the section. A value of 0 formats as "0",
            // which also hides it, while 3 becomes "3" and is shown.
            WaitingTime = $"{_serviceDetails.CustomFields?.Find(f => f.Label == "Waiting list (weeks)")?.Values?.NumericValue}";
            ShowWaitingTime = WaitingTime != "0" && !string.IsNullOrEmpty(WaitingTime);

            Categories = new ObservableCollection<string>(_serviceDetails.Categories ?? []);
            ShowCategories = Categories.Count > 0;

            AdditionalNeeds = new ObservableCollection<string>(
                _serviceDetails.CustomFields?.Find(f => f.Label == "Additional needs catered for")?.Values?.CheckboxValues ?? []
            );
            ShowAdditionalNeeds = AdditionalNeeds.Count > 0;

            Email = _serviceDetails.ServiceEmail;
            Phone = _serviceDetails.ServicePhone;
            Website = _serviceDetails.ServiceWeblink;
            Location = _serviceDetails.Location;
            ShowContact = !string.IsNullOrEmpty(Email) || !string.IsNullOrEmpty(Phone) || !string.IsNullOrEmpty(Website) || !string.IsNullOrEmpty(Location);

            Images = new ObservableCollection<string>(_serviceDetails.Images ?? []);
            ShowImages = Images.Count > 0;

            // Refer appears only for an "Instant" referral type whose ReferTo is not "Self
            // referrals only". Both comparisons ignore case under the current culture.
            ShowRefer = string.Equals(_serviceDetails.ReferralType, "Instant", StringComparison.CurrentCultureIgnoreCase)
                        && !string.Equals(_serviceDetails.ReferTo, "Self referrals only", StringComparison.CurrentCultureIgnoreCase);

            ShowSignpost = true;
        }

        /// <summary>
        /// Statistics stay hidden when the response-time text contains "not responded yet" or no
        /// referrals were accepted. The Contains check is case-sensitive, so "Not responded yet"
        /// would not match.
        /// </summary>
        private static bool ShouldShowServiceStatistics(ServiceDetails serviceDetails)
        {
            if (serviceDetails.AverageResponseTime.Contains("not responded yet"))
            {
                return false;
            }

            if (serviceDetails.AcceptedReferrals == 0)
            {
                return false;
            }

            return true;
        }
    }
}
