using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using VelraTix.SessionManager.Interface;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.Services.Interfaces;
using VelraTix.SharedPlatformLibrary.RisingRisk.Mappers;
using VelraTix.SharedPlatformLibrary.RisingRisk.Services;
using VelraTix.SharedPlatformLibrary.RisingRisk.Models;
using VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels.FormFields;
using Microsoft.Extensions.Logging;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels
{
    /// <summary>
    /// ViewModel for the "See More Details" Rising Risk view.
    /// Coordinates Why Them, Why This Service, and Signpost child ViewModels.
    /// </summary>
    public class ProactiveAlertSeeMoreViewModel : INotifyPropertyChanged
    {
        private readonly ISessionManager _sessionManager;
        private readonly IMidaToService _apiService;
        private FormLoadingState _formLoadingState = FormLoadingState.Loading;
        private string _whyThisServiceTitle = string.Empty;
        private string _suggestedWordingText = string.Empty;
        private string _formErrorMessage = string.Empty;
        /// <summary>
        /// Set just before the API request, so it holds the listing of the most recent request even
        /// when that request then fails or returns no form.
        /// </summary>
        private int? _loadedForListingId = null; // Track which listing ID the form was loaded for
        /// <summary>
        /// Matches the zero-count text of RefreshSnomedCodeCount, so the display reads correctly
        /// before the first refresh.
        /// </summary>
        private string _snomedCodeCountText = "No SNOMED codes";

        /// <summary>
        /// Gets or sets the sign post view model.
        /// </summary>
        public SignPostViewModel SignPostViewModel { get; private set; }

        /// <summary>
        /// SignPostViewModel must exist before LoadData, which loads services and person details
        /// into it. When an analysis and a selected service both exist, LoadData already starts a
        /// form load, and the branch below starts another. Each load clears and refills
        /// FormSections in one step after its await, so the load that finishes last decides what is
        /// shown.
        /// </summary>
        public ProactiveAlertSeeMoreViewModel(ISessionManager sessionManager, IMidaToService apiService)
        {
            _sessionManager = sessionManager ?? throw new ArgumentNullException(nameof(sessionManager));
            _apiService = apiService ?? throw new ArgumentNullException(nameof(apiService));
            
            // Initialize child ViewModels
            SignPostViewModel = new SignPostViewModel(_sessionManager);
            
            // LoadFormDataAsync catches request and mapping exceptions and reports them through
            // FormLoadingState and FormErrorMessage, so the async lambda normally has nothing left
            // to throw.
            ReloadFormCommand = new RelayCommand(async _ => await LoadFormDataAsync());
            
            // Load data
            LoadData();
            
            // Initialize Snomed code count
            RefreshSnomedCodeCount();
            
            // Retry form loading for the currently selected service. This also handles the
            // case where SelectedRiskService was set before this ViewModel was constructed.
            if (_sessionManager.SelectedRiskService != null)
            {
                // The task is discarded; its outcome is seen only through FormLoadingState,
                // FormErrorMessage and FormSections.
                _ = LoadFormDataAsync();
            }
            else
            {
                // Moves the view out of the initial Loading state so it shows a prompt instead of
                // waiting.
                FormLoadingState = FormLoadingState.Error;
                FormErrorMessage = "Please select a service to view the referral form";
            }
        }

        #region Why Them Section

        /// <summary>
        /// Gets or sets the section title for "See why".
        /// </summary>
        public string SeeWhyTitle { get; set; } = "See why";

        /// <summary>
        /// Gets or sets the "Why [Name] might benefit" title.
        /// </summary>
        public string WhyPatientBenefitTitle { get; set; }

        /// <summary>
        /// Gets or sets the reasons for why the patient might benefit.
        /// </summary>
        public ObservableCollection<string> PatientBenefitReasons { get; set; } = new();

        #endregion

        #region Why This Service Section

        /// <summary>
        /// Gets or sets the "Why this service (Name)" title.
        /// </summary>
        public string WhyThisServiceTitle
        {
            get => _whyThisServiceTitle;
            set
            {
                _whyThisServiceTitle = value;
                OnPropertyChanged(nameof(WhyThisServiceTitle));
            }
        }

        /// <summary>
        /// Gets or sets the reasons for why this service is suggested.
        /// </summary>
        public ObservableCollection<string> ServiceReasons { get; set; } = new();

        #endregion

        #region Refer Them Section

        /// <summary>
        /// Gets or sets the title for suggested wording.
        /// </summary>
        public string SuggestedWordingTitle { get; set; } = "Suggested wording to patient";

        /// <summary>
        /// Gets or sets the suggested wording text.
        /// </summary>
        public string SuggestedWordingText
        {
            get => _suggestedWordingText;
            set
            {
                _suggestedWordingText = value;
                OnPropertyChanged(nameof(SuggestedWordingText));
            }
        }

        /// <summary>
        /// Gets the Snomed code count text.
        /// </summary>
        public string SnomedCodeCountText
        {
            get => _snomedCodeCountText;
            set
            {
                _snomedCodeCountText = value;
                OnPropertyChanged(nameof(SnomedCodeCountText));
            }
        }

        /// <summary>
        /// Gets or sets the title for referral form.
        /// </summary>
        public string ReferralFormTitle { get; set; } = "Pre-completed referral form (review)";

        /// <summary>
        /// Gets or sets whether to show referral form.
        /// </summary>
        public bool ShowReferralForm { get; set; } = false;

        /// <summary>
        /// Gets or sets the referral form sections.
        /// </summary>
        public ObservableCollection<FormSectionViewModel> FormSections { get; set; } = new();

        /// <summary>
        /// Gets or sets the form loading state.
        /// </summary>
        public FormLoadingState FormLoadingState
        {
            get => _formLoadingState;
            set
            {
                // IsFormLoading, IsFormReady and IsFormError are computed from this value, so all
                // three are raised together, and only on a real change.
                if (_formLoadingState != value)
                {
                    _formLoadingState = value;
                    OnPropertyChanged(nameof(FormLoadingState));
                    OnPropertyChanged(nameof(IsFormLoading));
                    OnPropertyChanged(nameof(IsFormReady));
                    OnPropertyChanged(nameof(IsFormError));
                }
            }
        }

        /// <summary>
        /// Gets or sets the form error message.
        /// </summary>
        public string FormErrorMessage
        {
            get => _formErrorMessage;
            set
            {
                if (_formErrorMessage != value)
                {
                    _formErrorMessage = value;
                    OnPropertyChanged(nameof(FormErrorMessage));
                }
            }
        }

        /// <summary>
        /// Gets whether the form is loading.
        /// </summary>
        public bool IsFormLoading => FormLoadingState == FormLoadingState.Loading;

        /// <summary>
        /// Gets whether the form is ready.
        /// </summary>
        public bool IsFormReady => FormLoadingState == FormLoadingState.Ready;

        /// <summary>
        /// Gets whether the form has an error.
        /// </summary>
        public bool IsFormError => FormLoadingState == FormLoadingState.Error;

        /// <summary>
        /// Gets the reload form command.
        /// </summary>
        public ICommand ReloadFormCommand { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Handles when the selected service changes in the overview view.
        /// Reloads form data for the new service.
        /// </summary>
        public void OnServiceSelectionChanged()
        {
            LoadServiceSpecificData();
        }

        /// <summary>
        /// Loads all data for the ViewModel.
        /// </summary>
        private void LoadData()
        {
            // Nothing is filled unless an analysis exists; without one, WhyPatientBenefitTitle
            // stays null and every list stays empty.
            var analysis = _sessionManager.CurrentRisingRiskAnalysis;
            var patientName = _sessionManager.CurrentPatient?.FirstName ?? "this patient";

            if (analysis != null)
            {
                // Load Why Them section
                WhyPatientBenefitTitle = $"Why {patientName} might benefit from support";

                // Use PatientNeedsSummary.IdentifiedNeeds for "Why them" bullets
                if (analysis.PatientNeedsSummary?.IdentifiedNeeds?.Any() == true)
                {
                    // Needs with a blank Reason are skipped, so this list can stay empty even when
                    // needs exist.
                    PatientBenefitReasons.Clear();
                    foreach (var need in analysis.PatientNeedsSummary.IdentifiedNeeds)
                    {
                        if (!string.IsNullOrWhiteSpace(need.Reason))
                        {
                            // Each bullet reads "Category: Reason", e.g. Category "Housing" with
                            // Reason "Recent move" gives "Housing: Recent move".
                            PatientBenefitReasons.Add($"{need.Category}: {need.Reason}");
                        }
                    }
                }

                // Load signpost services
                if (analysis.RecommendedServices?.Any() == true)
                {
                    // With no recommended services, SignPostViewModel is not loaded at all.
                    SignPostViewModel.LoadServices(analysis.RecommendedServices);
                }

                // Set email from current patient
                SignPostViewModel.Email = _sessionManager.CurrentPatient?.Email ?? string.Empty;

                // Set person details
                var patientFirstName = _sessionManager.CurrentPatient?.FirstName ?? "there";
                var patientLastName = _sessionManager.CurrentPatient?.LastName ?? "";
                var doctorTitle = _sessionManager.CurrentUser?.Title ?? "Dr";
                var doctorFirstName = _sessionManager.CurrentUser?.FirstName ?? "";
                var doctorLastName = _sessionManager.CurrentUser?.LastName ?? "";

                SignPostViewModel.SetPersonDetails(patientFirstName, patientLastName, doctorTitle, doctorFirstName, doctorLastName);

                // Load Why This Service and Refer Them sections for the selected service
                LoadServiceSpecificData();
            }
        }

        /// <summary>
        /// Generates default suggested wording for the patient.
        /// </summary>
        private static string GetDefaultSuggestedWording(string patientName, string serviceName)
        {
            // Example: serviceName "Good Gym" gives "...There's Good Gym nearby that could support
            // your wellbeing...".
            return $"Our practice works with local services that can help people feel better day to day. " +
                   $"There's {serviceName} nearby that could support your wellbeing. Would you like me to refer you?";
        }

        /// <summary>
        /// Converts a string to title case (capitalizes first letter of each word).
        /// </summary>
        private static string ToTitleCase(string text)
        {
            // Blank input is returned unchanged, so null stays null.
            if (string.IsNullOrWhiteSpace(text))
                return text;
            // The text is lowered first because TextInfo.ToTitleCase leaves words that are
            // entirely upper case as they are. With the lowering, "SOCIAL SUPPORT" becomes "Social
            // Support". The result depends on the current culture.
            return System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text.ToLower());
        }

        /// <summary>
        /// Loads service-specific data for Why This Service and Refer Them sections
        /// based on the currently selected service from the overview.
        /// </summary>
        private void LoadServiceSpecificData()
        {
            var analysis = _sessionManager.CurrentRisingRiskAnalysis;
            var patientName = _sessionManager.CurrentPatient?.FirstName ?? "this patient";
            // A selection that is not a ServiceOption yields null and is handled as no selection.
            var selectedService = _sessionManager.SelectedRiskService as ServiceOption;

            if (analysis != null && selectedService != null)
            {
                // Find the matching service in RecommendedServices
                var matchingService = analysis.RecommendedServices?.FirstOrDefault(s => 
                    s.Title == selectedService.Name);

                if (matchingService != null)
                {
                    // Update "Why this service" section
                    WhyThisServiceTitle = $"Why this service ({matchingService.Title})";
                    // ServiceReasons is cleared here, in the unmatched branch below and in the
                    // first-service branch.
                    ServiceReasons.Clear();
                    
                    // Add reason from WhyRecommended (prefer ReasonShort if available, otherwise use Reason)
                    if (matchingService.WhyRecommended?.ReasonShort?.Any() == true)
                    {
                        foreach (var reason in matchingService.WhyRecommended.ReasonShort)
                        {
                            ServiceReasons.Add(reason);
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(matchingService.WhyRecommended?.Reason))
                    {
                        ServiceReasons.Add(matchingService.WhyRecommended.Reason);
                    }

                    // Update "Refer them" section - use selected service's actual name
                    var serviceName = matchingService.Title;
                    SuggestedWordingText = GetDefaultSuggestedWording(patientName, serviceName);
                    
                    // Note: FormSections are reloaded below via LoadFormDataAsync, creating new sub-VMs each time
                }
                else
                {
                    // If no matching service found, use the selected service name from overview
                    WhyThisServiceTitle = $"Why this service ({selectedService.Name})";
                    ServiceReasons.Clear();
                    SuggestedWordingText = GetDefaultSuggestedWording(patientName, selectedService.Name);
                }
            }
            else if (analysis != null)
            {
                // Fallback: use first service if SelectedService is not available
                var firstService = analysis.RecommendedServices?.FirstOrDefault();
                if (firstService != null)
                {
                    WhyThisServiceTitle = $"Why this service ({firstService.Title})";
                    ServiceReasons.Clear();
                    
                    if (firstService.WhyRecommended?.ReasonShort?.Any() == true)
                    {
                        foreach (var reason in firstService.WhyRecommended.ReasonShort)
                        {
                            ServiceReasons.Add(reason);
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(firstService.WhyRecommended?.Reason))
                    {
                        ServiceReasons.Add(firstService.WhyRecommended.Reason);
                    }

                    var serviceName = firstService.Title;
                    SuggestedWordingText = GetDefaultSuggestedWording(patientName, serviceName);
                }
                else
                {
                    // With no recommended services, generic wording stands in for a service name.
                    WhyThisServiceTitle = "Why a local service might help";
                    SuggestedWordingText = GetDefaultSuggestedWording(patientName, "a local service");
                }
            }
            
            // Load referral form when selected service changes (use selected service from overview)
            if (selectedService != null)
            {
                // Only a selected ServiceOption triggers a form load; the fallback branches leave
                // the form state and FormSections as they were.
                _ = LoadFormDataAsync();
            }
        }


        /// <summary>
        /// Loads the referral form data from the API.
        /// </summary>
        private async Task LoadFormDataAsync()
        {
            // The state is reset first so that a retry shows the loading state and drops the
            // previous error text.
            FormLoadingState = FormLoadingState.Loading;
            FormErrorMessage = string.Empty;

            try
            {
                var selectedService = _sessionManager.SelectedRiskService as ServiceOption;
                if (selectedService == null)
                {
                    FormLoadingState = FormLoadingState.Error;
                    FormErrorMessage = "No service selected";
                    return;
                }

                // ListingId must parse as an int other than 0; e.g. "5316" passes, while "abc", ""
                // or "0" end in the error state without a request.
                if (!int.TryParse(selectedService.ListingId, out int listingId) || listingId == 0)
                {
                    FormLoadingState = FormLoadingState.Error;
                    FormErrorMessage = $"Invalid listing ID: '{selectedService.ListingId}'";
                    return;
                }

                // Fetch form from API
                _loadedForListingId = listingId; // Track which listing ID we're loading for
                // No ConfigureAwait(false) is used, so when started on the UI thread the code
                // below resumes there, which the bound FormSections collection needs.
                var referralFormResponse = await _apiService.GetReferralFormFromApiAsync(listingId);

                // A newer request for another listing has started; its result decides what is shown.
                if (_loadedForListingId != listingId)
                    return;

                if (referralFormResponse != null)
                {
                    // The mapper is given the original ListingId string, not the parsed number.
                    var schemaMapper = new ReferralFormSchemaMapper(_sessionManager);
                    
                    // Convert API response to ReferralForm schema
                    var referralForm = schemaMapper.MapFromApiResponse(selectedService.ListingId, referralFormResponse);
                    
                    // Convert ReferralForm schema to FormSectionViewModel instances
                    var sections = SchemaToViewModelMapper.MapToFormSections(referralForm);
                    
                    // Sections are replaced with newly built ones on every load, so values entered
                    // in the previous form are not kept.
                    FormSections.Clear();
                    foreach (var section in sections)
                    {
                        FormSections.Add(section);
                    }
                    
                    FormLoadingState = FormLoadingState.Ready;
                }
                else
                {
                    // A null response means the service has no online form; it is not treated as a
                    // failure.
                    FormLoadingState = FormLoadingState.Error;
                    FormErrorMessage = "This service does not have an online referral form available";
                }
            }
            catch (Exception ex)
            {
                // Any exception ends in the error state, and its message is shown to the user.
                FormLoadingState = FormLoadingState.Error;
                FormErrorMessage = $"Error loading form: {ex.Message}";
            }
        }


        private void PreFillFormFields()
        {
        }

        /// <summary>
        /// Validates the referral form.
        /// </summary>
        public bool ValidateForm()
        {
            // With no sections loaded, the form never validates, including after a failed load.
            if (FormSections == null || FormSections.Count == 0)
                return false;

            bool allValid = true;

            // Every field is validated without stopping at the first failure, so all errors show
            // at once. UpdateStatus runs only after a section's own fields have been validated.
            foreach (var section in FormSections)
            {
                foreach (var field in section.Fields)
                {
                    field.Validate();
                    if (!field.IsValid)
                    {
                        allValid = false;
                        // Sections with errors are only ever expanded here, never collapsed.
                        section.IsExpanded = true; // Auto-expand sections with errors
                    }
                }
                // Update section status after validation
                section.UpdateStatus();
            }

            return allValid;
        }

        /// <summary>
        /// Collects form data values for submission.
        /// </summary>
        public Dictionary<string, string> CollectFormData()
        {
            // Keys are FormField names. Fields with a blank key or a blank value are left out, and
            // a FormField that is repeated across sections keeps the last value.
            var formData = new Dictionary<string, string>();

            if (FormSections == null || FormSections.Count == 0)
                return formData;

            foreach (var section in FormSections)
            {
                foreach (var field in section.Fields)
                {
                    // Use FormField as key (e.g., "ag_t_name")
                    if (!string.IsNullOrWhiteSpace(field.FormField) && !string.IsNullOrWhiteSpace(field.Value))
                    {
                        formData[field.FormField] = field.Value;
                    }
                }
            }

            return formData;
        }

        /// <summary>
        /// Refreshes the Snomed code count display.
        /// </summary>
        public void RefreshSnomedCodeCount()
        {
            // A null code list counts as 0; e.g. 1 gives "1 SNOMED code", and 3 gives "3 SNOMED
            // codes".
            var count = _sessionManager.CurrentSnomedCodes?.Count ?? 0;
            SnomedCodeCountText = count switch
            {
                0 => "No SNOMED codes",
                1 => "1 SNOMED code",
                _ => $"{count} SNOMED codes"
            };
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Callers pass nameof(...) explicitly; CallerMemberName only fills the name when a call
        /// leaves it out.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
