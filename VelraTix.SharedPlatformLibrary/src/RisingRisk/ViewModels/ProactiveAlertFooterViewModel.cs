/*
 * Drives the footer of the proactive rising-risk alert: a Refer Now action that submits either a
 * referral or a signpost, and ignore actions that close the alert and record an opt-out reason.
 * Most inputs come from the shared session manager: the selected service, patient, user, SNOMED
 * codes and cached analysis. Form data and the signpost selection come from the See More view
 * model and view, which the parent window must hand over through SetSeeMoreViewModel and
 * SetSeeMoreView before Refer Now does anything. A successful submission clears session state and
 * then closes the window, while ignore actions close the window first and save the dismissal on a
 * background task.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using VelraTix.Core.Enums;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.Providers.Interfaces;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.SharedPlatformLibrary.RisingRisk.Views;
using Serilog;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels
{
    /// <summary>
    /// Exposes commands and display properties for binding, with change notification raised through
    /// OnPropertyChanged from BaseViewModel.
    /// </summary>
    public class ProactiveAlertFooterViewModel : BaseViewModel
    {
        private readonly ISessionManager _sessionManager;
        private readonly IClinicalManager _clinicalManager;
        private ICommand _sendWhatsAppCommand;
        private ICommand _referNowCommand;
        private ICommand _ignoreCommand;
        private readonly IMidaToService _apiService;
        private readonly IRisingRiskProvider _risingRiskProvider;
        /// <summary>
        /// Supplies validation, form data and the signpost selection; while it is null, Refer Now
        /// only logs a warning and returns.
        /// </summary>
        private ProactiveAlertSeeMoreViewModel _seeMoreViewModel;
        private ProactiveAlertSeeMore _seeMoreView; // Reference to the view for reading IsSignPostTabActive

        /// <summary>
        /// Collection of ignore options in display order
        /// </summary>
        public ObservableCollection<IgnoreOption> IgnoreOptions { get; } = new();

        /// <summary>
        /// All four dependencies are required and checked for null; the constructor also subscribes
        /// to RisingRiskABSettingChanged and fills IgnoreOptions, so the options exist as soon as
        /// the instance does.
        /// </summary>
        public ProactiveAlertFooterViewModel(ISessionManager sessionManager, IMidaToService apiService, IRisingRiskProvider risingRiskProvider, IClinicalManager clinicalManager)
        {
            _sessionManager = sessionManager ?? throw new ArgumentNullException(nameof(sessionManager));
            _apiService = apiService ?? throw new ArgumentNullException(nameof(apiService));
            _risingRiskProvider = risingRiskProvider ?? throw new ArgumentNullException(nameof(risingRiskProvider));
            _clinicalManager = clinicalManager ?? throw new ArgumentNullException(nameof(clinicalManager));

            // CRITICAL: Log new instance creation with hash code
            Log.Information("[ProactiveAlertFooterViewModel::Constructor] NEW INSTANCE CREATED - HashCode: {HashCode}", this.GetHashCode());

            // Subscribe to RisingRiskABSetting changes
            _sessionManager.RisingRiskABSettingChanged += OnRisingRiskABSettingChanged;

            // Initialize ignore options
            InitializeIgnoreOptions();
        }

        /// <summary>
        /// Handle RisingRiskABSetting changes to refresh button visibility
        /// </summary>
        private void OnRisingRiskABSettingChanged(object sender, EventArgs e)
        {
            // IsIgnoreButtonVisible is computed from the session on every read rather than stored,
            // so raising the notification is enough to make bindings pick up the new value.
            RefreshIgnoreButtonVisibility();
        }

        /// <summary>
        /// Sets the ProactiveAlertSeeMoreViewModel reference from the parent window
        /// </summary>
        public void SetSeeMoreViewModel(ProactiveAlertSeeMoreViewModel viewModel)
        {
            // Stored as given, including null, which makes Refer Now return early again until a
            // non-null view model is set.
            _seeMoreViewModel = viewModel;
            Log.Information("[ProactiveAlertFooterViewModel::SetSeeMoreViewModel] SeeMoreViewModel set - HashCode: {HashCode}", viewModel?.GetHashCode());
        }

        /// <summary>
        /// Sets the ProactiveAlertSeeMore view reference
        /// </summary>
        public void SetSeeMoreView(ProactiveAlertSeeMore view)
        {
            // Only IsSignPostTabActive is read from the view; if no view is set, Refer Now always
            // takes the referral path.
            _seeMoreView = view;
            Log.Information("[ProactiveAlertFooterViewModel::SetSeeMoreView] SeeMoreView set");
        }

        #region Ignore Button Properties

        /// <summary>
        /// Indicates whether ignore options are available to display
        /// </summary>
        public bool HasIgnoreOptions => IgnoreOptions.Count > 0;

        /// <summary>
        /// Indicates whether the "No Thanks" button should be visible
        /// Only visible when RisingRiskUseConfirmationOnClose is false
        /// </summary>
        public bool IsIgnoreButtonVisible => !_sessionManager.RisingRiskUseConfirmationOnClose;

        /// <summary>
        /// Refreshes the IsIgnoreButtonVisible property
        /// Should be called when application state changes (e.g., RisingRiskUseConfirmationOnClose changes)
        /// </summary>
        public void RefreshIgnoreButtonVisibility()
        {
            // Notify that the property value may have changed
            OnPropertyChanged(nameof(IsIgnoreButtonVisible));
        }

        #endregion

        /// <summary>
        /// Initialize the ignore options collection
        /// 3 options, each mapped to an opt-out reason value
        /// </summary>
        private void InitializeIgnoreOptions()
        {
            // The order of the Add calls is the display order; each option's command always can
            // execute and passes its own reason, together with the command parameter, to
            // ExecuteIgnoreWithReason.
            IgnoreOptions.Add(new IgnoreOption
            {
                Label = "No time/ not the right appointment",
                Command = new RelayCommand(param => ExecuteIgnoreWithReason(param, RisingRiskOptOutReason.NoTime), param => true)
            });
            IgnoreOptions.Add(new IgnoreOption
            {
                Label = "Patient decline/ Not ready",
                Command = new RelayCommand(param => ExecuteIgnoreWithReason(param, RisingRiskOptOutReason.PatientDecline), param => true)
            });
            IgnoreOptions.Add(new IgnoreOption
            {
                Label = "Incorrect Service(s)/ Inappropriate suggestion",
                Command = new RelayCommand(param => ExecuteIgnoreWithReason(param, RisingRiskOptOutReason.IncorrectService), param => true)
            });
        }

        /// <summary>
        /// Falls back to "Patient" when there is no current patient or the first name is null; an
        /// empty first name is returned unchanged.
        /// </summary>
        public string PatientName => _sessionManager.CurrentPatient?.FirstName ?? "Patient";

        public string WhatsAppButtonText => "Send service detail to Patient";

        #region Commands

        /// <summary>
        /// Commands are created on first read and cached in their fields, so every binding shares
        /// one instance and its CanExecute predicate.
        /// </summary>
        public ICommand SendWhatsAppCommand
        {
            get
            {
                return _sendWhatsAppCommand ?? (_sendWhatsAppCommand = new RelayCommand(
                    param => ExecuteSendWhatsApp(),
                    param => CanExecuteSendWhatsApp()));
            }
        }

        /// <summary>
        /// CanExecute follows the session's SelectedRiskService, so the button is disabled while
        /// nothing is selected.
        /// </summary>
        public ICommand ReferNowCommand
        {
            get
            {
                return _referNowCommand ?? (_referNowCommand = new RelayCommand(
                    param => ExecuteReferNow(param),
                    param => CanExecuteReferNow()));
            }
        }

        /// <summary>
        /// The plain ignore command records RisingRiskOptOutReason.None, unlike the reason-specific
        /// commands in IgnoreOptions.
        /// </summary>
        public ICommand IgnoreCommand
        {
            get
            {
                return _ignoreCommand ?? (_ignoreCommand = new RelayCommand(
                    param => ExecuteIgnore(param),
                    param => CanExecuteIgnore()));
            }
        }

        #endregion

        #region Command Implementations

        private void ExecuteSendWhatsApp()
        {
            var selectedService = _sessionManager.SelectedRiskService as ServiceOption;
        }

        private bool CanExecuteSendWhatsApp()
        {
            return true;
        }

        /// <summary>
        /// This is async void because it serves as the command's execute delegate; the catch
        /// handles anything the submission methods let through, such as failures before their own
        /// try blocks, since an exception escaping an async void method is raised on the UI
        /// synchronization context rather than returned to a caller.
        /// </summary>
        private async void ExecuteReferNow(object parameter)
        {
            try
            {
                if (_seeMoreViewModel == null)
                {
                    Log.Warning("[ExecuteReferNow] SeeMoreViewModel not set");
                    return;
                }

                // The command parameter is expected to be an element inside the alert, and its
                // host window becomes the owner of dialogs and is closed after success; any other
                // parameter gives a null window, so dialogs open without an owner and nothing is
                // closed.
                var window = parameter as FrameworkElement;
                Window parentWindow = window != null ? Window.GetWindow(window) : null;

                // Check which tab is active in the view
                var isSignPostTabActive = _seeMoreView?.IsSignPostTabActive ?? false;
                Log.Information("[ExecuteReferNow] Active tab: {Tab}, SeeMoreView set: {ViewSet}",
                    isSignPostTabActive ? "Signpost" : "Refer",
                    _seeMoreView != null);

                // ConfigureAwait(true) keeps the continuation on the UI thread, which the dialogs
                // shown by both paths need.
                if (isSignPostTabActive)
                {
                    await ExecuteSignpostSubmission(parentWindow).ConfigureAwait(true);
                }
                else
                {
                    await ExecuteReferralSubmission(parentWindow).ConfigureAwait(true);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "[ExecuteReferNow] Unhandled exception in ExecuteReferNow");
                // A null owner lets this dialog show even when no window was resolved from the
                // parameter.
                var errorDialog = new MessageBoxDialog(
                    null,
                    Core.Enums.WindowOpenPosition.Centre,
                    0, 0)
                {
                    Title = "Error",
                    Message = $"An unexpected error occurred: {ex.Message}"
                };
                errorDialog.ShowDialog();
            }
        }

        private static T FindVisualParent<T>(DependencyObject child) where T : DependencyObject
        {
            var parent = System.Windows.Media.VisualTreeHelper.GetParent(child);
            if (parent == null)
            {
                return null;
            }

            if (parent is T target)
            {
                return target;
            }

            return FindVisualParent<T>(parent);
        }

        /// <summary>
        /// The steps run in a fixed order: service check, form validation, form collection and
        /// session update, NHS number check, then listing ID parse and submission. Only the invalid
        /// listing ID shows a dialog among the early exits; the others just log.
        /// </summary>
        private async Task ExecuteReferralSubmission(Window parentWindow)
        {
            // Get service details
            var selectedService = _sessionManager.SelectedRiskService as ServiceOption;

            // This is null both when nothing is selected and when the selected object is not a
            // ServiceOption, while CanExecuteReferNow only tests for non-null.
            if (selectedService == null)
            {
                Log.Warning("[ExecuteReferralSubmission] No service selected");
                return;
            }

            // Validate form
            if (!_seeMoreViewModel.ValidateForm())
            {
                Log.Information("[ExecuteReferralSubmission] Form validation failed - showing validation errors");
                return;
            }

            // Collect form data from SeeMore view
            var formData = _seeMoreViewModel.CollectFormData();
            Log.Information("[ExecuteReferralSubmission] Form validation passed - collected {Count} fields", formData.Count);

            // Update session manager with form data (backward compatibility)
            _sessionManager.UpdateReferralFormData(formData);

            // Get SNOMED codes from session manager
            var snomedCodes = _sessionManager.CurrentSnomedCodes ?? new List<(string, string, bool)>();

            // Get patient NHS number
            var nhsNumber = _sessionManager.CurrentPatient?.NHSNumber;
            // By this point the form data has already been written to the session, so returning
            // here leaves it there.
            if (string.IsNullOrEmpty(nhsNumber))
            {
                Log.Warning("[ExecuteReferralSubmission] Patient NHS number not available");
                return;
            }

            // ListingId is text and must parse as an int: "42" becomes 42, while "" or "A12" shows
            // the error dialog and submits nothing.
            try
            {
                // Get listing ID from selected service
                if (!int.TryParse(selectedService.ListingId, out var listingId))
                {
                    Log.Error("[ExecuteReferralSubmission] Invalid ListingId: {ListingId}", selectedService.ListingId);
                    var errorDialog = new MessageBoxDialog(
                        parentWindow,
                        Core.Enums.WindowOpenPosition.Centre,
                        0, 0)
                    {
                        Title = "Error",
                        Message = "Invalid service listing ID. Please try again."
                    };
                    errorDialog.ShowDialog();
                    return;
                }

                Log.Information("[ExecuteReferralSubmission] Submitting referral for listing {ListingId} with {SnomedCount} SNOMED codes",
                    listingId, snomedCodes.Count);

                // Call the provider to submit the referral
                var success = await _risingRiskProvider.SubmitReferralAsync(
                    formData,
                    snomedCodes,
                    listingId,
                    selectedService.Name,
                    nhsNumber).ConfigureAwait(true);

                // On success, the session's referral form data, SNOMED codes and cached analysis
                // are cleared before the confirmation dialog, so they are gone even when no window
                // is closed because parentWindow is null.
                if (success)
                {
                    Log.Information("[ExecuteReferralSubmission] Referral submitted successfully");

                    // Clear form data in session manager
                    _sessionManager.ClearReferralFormData();

                    // Clear SNOMED codes (they're no longer needed for this session)
                    _sessionManager.ClearSnomedCodes();

                    // CRITICAL: Clear cached analysis on success (referral used)
                    _sessionManager.ClearRisingRiskAnalysis();

                    // Show success message
                    var successDialog = new MessageBoxDialog(
                        parentWindow,
                        Core.Enums.WindowOpenPosition.Centre,
                        0, 0)
                    {
                        Title = "Referral submitted",
                        Message = "The referral has been submitted successfully to the clinical system and MidaTo."
                    };
                    successDialog.ShowDialog();

                    // Close the proactive alert windows on the UI thread
                    if (parentWindow != null)
                    {
                        // The close is queued on the window's dispatcher and awaited, and only
                        // starts after successDialog.ShowDialog has returned.
                        await parentWindow.Dispatcher.InvokeAsync(() =>
                        {
                            parentWindow?.Close();
                        });
                    }
                }
                else
                {
                    Log.Error("[ExecuteReferralSubmission] Referral submission failed");

                    // Show error message
                    var errorDialog = new MessageBoxDialog(
                        parentWindow,
                        Core.Enums.WindowOpenPosition.Centre,
                        0, 0)
                    {
                        Title = "Submission failed",
                        Message = "Failed to submit the referral. Please try again or contact support."
                    };
                    errorDialog.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Unlike the other dialogs in this method, this one is shown only when
                // parentWindow is non-null; otherwise the exception is just logged.
                Log.Error(ex, "[ExecuteReferralSubmission] Exception during referral submission");

                // Show error message on UI thread
                if (parentWindow != null)
                {
                    await parentWindow.Dispatcher.InvokeAsync(() =>
                    {
                        var errorDialog = new MessageBoxDialog(
                            parentWindow,
                            Core.Enums.WindowOpenPosition.Centre,
                            0, 0)
                        {
                            Title = "Error",
                            Message = $"An error occurred while submitting the referral: {ex.Message}"
                        };
                        errorDialog.ShowDialog();
                    });
                }
            }
        }

        /// <summary>
        /// Reads the selected services, email and personalised message from SignPostViewModel, and
        /// the patient, user and SNOMED codes from the session. The flow mirrors
        /// ExecuteReferralSubmission but sends several listings at once and leaves referral form
        /// data untouched.
        /// </summary>
        private async Task ExecuteSignpostSubmission(Window parentWindow)
        {
            // Get signpost integration view model
            var signPostViewModel = _seeMoreViewModel.SignPostViewModel;

            // Get selected services
            var selectedServices = signPostViewModel.SelectedServices.ToList();

            if (!selectedServices.Any())
            {
                Log.Warning("[ExecuteSignpostSubmission] No services selected");
                var warningDialog = new MessageBoxDialog(
                    parentWindow,
                    Core.Enums.WindowOpenPosition.Centre,
                    0, 0)
                {
                    Title = "No services selected",
                    Message = "Please select at least one service to signpost."
                };
                warningDialog.ShowDialog();
                return;
            }

            // Get patient details
            var patient = _sessionManager.CurrentPatient;
            // Without a patient or NHS number the method returns after logging, with no dialog.
            if (patient == null || string.IsNullOrEmpty(patient.NHSNumber))
            {
                Log.Warning("[ExecuteSignpostSubmission] Patient data not available");
                return;
            }

            // Get user details
            var user = _sessionManager.CurrentUser;

            // Get SNOMED codes from session manager (reuse from referral)
            var snomedCodes = _sessionManager.CurrentSnomedCodes ?? new List<(string, string, bool)>();

            // Convert ListingIds to int
            var listingIds = selectedServices
                .Select(s => int.TryParse(s.ListingId, out var id) ? id : 0)
                .Where(id => id > 0)
                .ToList();

            // Both lists use the same filter (parses as an int and is positive), so they stay the
            // same length and index i of each describes the same service: ListingIds "12", "x" and
            // "0" give listingIds [12] and only the first service's name.
            var serviceNames = selectedServices
                .Where(s => int.TryParse(s.ListingId, out var id) && id > 0)
                .Select(s => s.Name)
                .ToList();

            // Reached when every selected service has a missing, non-numeric, zero or negative
            // ListingId.
            if (!listingIds.Any())
            {
                Log.Error("[ExecuteSignpostSubmission] No valid listing IDs found");
                var errorDialog = new MessageBoxDialog(
                    parentWindow,
                    Core.Enums.WindowOpenPosition.Centre,
                    0, 0)
                {
                    Title = "Error",
                    Message = "Invalid service listing IDs. Please try again."
                };
                errorDialog.ShowDialog();
                return;
            }

            try
            {
                // The signer name joins Title, FirstName and LastName with spaces and trims the
                // ends, and null parts become empty: a missing title leaves no leading space, but
                // a missing first name leaves a double space in the middle. Missing patient names,
                // postcode and user email are sent as empty strings.
                Log.Information("[ExecuteSignpostSubmission] Submitting signpost for {Count} services with {SnomedCount} SNOMED codes",
                    listingIds.Count, snomedCodes.Count);

                // Build signer fullname from user's Title + FirstName + LastName
                var signerFullname = $"{user?.Title} {user?.FirstName} {user?.LastName}".Trim();

                // Call the provider to submit the signpost - pass data from ViewModel
                var success = await _risingRiskProvider.SubmitSignpostAsync(
                    listingIds,
                    serviceNames,
                    signPostViewModel.Email,
                    patient.FirstName ?? "",
                    patient.LastName ?? "",
                    patient.NHSNumber,
                    patient.PostCode ?? "",
                    signPostViewModel.PersonalisedMessage,
                    printWhatsApp: true,
                    snomedCodes,
                    _clinicalManager.ClinicalSystem,
                    user?.Email ?? "",
                    "",
                    signerFullname
                ).ConfigureAwait(true);

                // Success clears the SNOMED codes and cached analysis but not the referral form
                // data, then reports how many listings were sent.
                if (success)
                {
                    Log.Information("[ExecuteSignpostSubmission] Signpost submitted successfully");

                    // Clear SNOMED codes (they're no longer needed for this session)
                    _sessionManager.ClearSnomedCodes();

                    // CRITICAL: Clear cached analysis on success (signpost used)
                    _sessionManager.ClearRisingRiskAnalysis();

                    // Show success message
                    var successDialog = new MessageBoxDialog(
                        parentWindow,
                        Core.Enums.WindowOpenPosition.Centre,
                        0, 0)
                    {
                        Title = "Signpost submitted",
                        Message = $"The signpost has been submitted successfully for {listingIds.Count} service(s)."
                    };
                    successDialog.ShowDialog();

                    // Close the proactive alert windows on the UI thread
                    if (parentWindow != null)
                    {
                        await parentWindow.Dispatcher.InvokeAsync(() =>
                        {
                            parentWindow?.Close();
                        });
                    }
                }
                else
                {
                    Log.Error("[ExecuteSignpostSubmission] Signpost submission failed");

                    // Show error message
                    var errorDialog = new MessageBoxDialog(
                        parentWindow,
                        Core.Enums.WindowOpenPosition.Centre,
                        0, 0)
                    {
                        Title = "Submission failed",
                        Message = "Failed to submit the signpost. Please try again or contact support."
                    };
                    errorDialog.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // This catch covers only the submission call and its outcome handling; failures
                // earlier in the method reach the catch in ExecuteReferNow.
                Log.Error(ex, "[ExecuteSignpostSubmission] Exception during signpost submission");

                // Show error message
                var errorDialog = new MessageBoxDialog(
                    parentWindow,
                    Core.Enums.WindowOpenPosition.Centre,
                    0, 0)
                {
                    Title = "Error",
                    Message = $"An error occurred while submitting the signpost: {ex.Message}"
                };
                errorDialog.ShowDialog();
            }
        }

        private bool CanExecuteReferNow()
        {
            // Enable "Refer Now" button only when a service is selected
            return _sessionManager.SelectedRiskService != null;
        }

        /// <summary>
        /// Shares the close-and-save path with the reason-specific options and records None.
        /// </summary>
        private void ExecuteIgnore(object parameter)
        {
            ExecuteIgnoreWithReason(parameter, RisingRiskOptOutReason.None);
        }

        /// <summary>
        /// If the parameter is not a FrameworkElement, nothing is closed but the save still runs.
        /// Session values are read inside the background task, so they reflect the session at that
        /// later moment, and a failed save is only logged and never shown to the user.
        /// </summary>
        private void ExecuteIgnoreWithReason(object parameter, RisingRiskOptOutReason reason)
        {
            // Close window immediately
            if (parameter is FrameworkElement window)
            {
                var currentWindow = Window.GetWindow(window);
                currentWindow?.Close();
            }

            // Fire-and-forget: close UI first, then save with correct reason
            _ = Task.Run(async () =>
            {
                try
                {
                    await ExecuteIgnoreWithReasonAsync(reason).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "[ExecuteIgnoreWithReason] Failed to save dismissal reason {Reason}", reason);
                }
            });
        }

        /// <summary>
        /// Public so a caller can await the save directly. The reason is sent as its enum name, so
        /// PatientDecline becomes "PatientDecline". A missing organization, patient, user or
        /// service leaves those fields null, while WhyHelp falls back to an empty string when the
        /// cached analysis or its summary is missing.
        /// </summary>
        public async Task ExecuteIgnoreWithReasonAsync(RisingRiskOptOutReason reason)
        {
            var selectedService = _sessionManager.SelectedRiskService as ServiceOption;
            var analysis = _sessionManager.CurrentRisingRiskAnalysis;

            await _apiService.SavePatientRecordAsync(new SavePatientRecordRequest
            {
                Code = _sessionManager.CurrentOrganization?.Code,
                NhsNumber = _sessionManager.CurrentPatient?.NHSNumber,
                PatientName = _sessionManager.CurrentPatient?.FullName,
                SeenBy = _sessionManager.CurrentUser?.FullName,
                Service = selectedService?.Name,
                Type = reason.ToString(),
                WhyHelp = analysis?.PatientNeedsSummary?.Explanation ?? "",
                WhyService = selectedService?.ExpandedDetails
            });
        }

        private bool CanExecuteIgnore()
        {
            // Always enable the ignore button
            return true;
        }

        #endregion

    }
}
