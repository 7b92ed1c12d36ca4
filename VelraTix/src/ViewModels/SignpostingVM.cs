/*
 * Sends a patient a message that points them to one or more chosen service listings, by email or
 * by WhatsApp, and can also file the result with chosen codes into the clinical record.
 * Construction loads the saved listings, freezes the current patient in the session, and attaches
 * connectivity and selection-change handlers; each change to SelectedListings reloads the code
 * selector. SelectListing builds the title and a personalised message and sets up the phone or
 * email channel. SubmitSignposting checks the contact details, sends through _joy when online or
 * queues through the pending-signposting service, tries a fileback, updates any queued entry's
 * sync flags, and finally unfreezes the patient. Dispose detaches the handlers and disposes the
 * code selector.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using VelraTix.Core;
using VelraTix.Core.Constants;
using VelraTix.Core.Enums;
using VelraTix.Core.EventArguments.Connectivity;
using VelraTix.Core.Extensions;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.PlatformServices;
using VelraTix.SessionManager.Interface;
using VelraTix.Services.Interfaces;
using VelraTix.SharedPlatformLibrary;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.ViewModels.Inputs;
using VelraTix.Core.Helpers;

namespace VelraTix.ViewModels;

public partial class SignpostingVM : ObservableObject, IPageViewModel, IDisposable
{
    /// <summary>
    /// Used to look up listing details, send online, track events and, when the session has no
    /// organisation id, supply one for queuing.
    /// </summary>
    private MidaToService _joy;
    /// <summary>
    /// Read from the clinical manager once, at construction; supplies the clinical system value and
    /// performs the fileback.
    /// </summary>
    private IApiService _apiService;
    private readonly ISessionManager _sessionManager;
    private readonly IListingsService _listingService;
    private FilebackService _filebackService;
    private IServiceProvider _serviceProvider;
    private readonly IConnectivityService _connectivityService;
    private readonly IWindowService _windowService;
    private readonly IPendingSignpostingService _pendingSignpostingService;
    private readonly ILogger<SignpostingVM> _logger;
    /// <summary>
    /// Lets Dispose detach the handlers and dispose the selector at most once.
    /// </summary>
    private bool _disposed;

    /// <summary>
    /// Starts from the organisation feature flag in Initialize; GetListingDetails can switch it
    /// off, and nothing in this class turns it back on.
    /// </summary>
    public bool WhatsappSignpostingEnabled { get; set; }


    #region phone number
    [ObservableProperty] private bool _phoneNumberInputVisible;
    [ObservableProperty] private bool _customNumberInputVisible;
    /// <summary>
    /// Filled by ConfigureUi with the patient's numbers, skipping duplicates, and never cleared
    /// here, so it keeps its entries across later selections in the same form.
    /// </summary>
    public ObservableCollection<string> PhoneNumbers { get; set; } = new();
    [ObservableProperty, NotNull] private string _countryCode = string.Empty;
    [ObservableProperty, NotNull] private string _customNumber = string.Empty;
    /// <summary>
    /// EmailSignpostEnabled and WhatsAppSignpostSelected are kept as opposites by the change hooks
    /// near the end of the class.
    /// </summary>
    [ObservableProperty] private bool _emailSignpostEnabled;
    [ObservableProperty] private bool _whatsAppSignpostSelected;
    [ObservableProperty, NotNull] private List<string> _dialingCodes = TelephoneData.DialingCodes;
    /// <summary>
    /// Entries look like "+44 - United Kingdom"; GetWhatsAppNumber keeps only the digits from the
    /// chosen entry.
    /// </summary>
    [ObservableProperty, NotNull] private string _selectedDialingCode = string.Empty;
    /// <summary>
    /// True means the WhatsApp number is picked from PhoneNumbers through SelectedPhoneNumber;
    /// false means it is typed as SelectedDialingCode plus CustomNumber. AddWhatsAppNumber switches
    /// between the two.
    /// </summary>
    [ObservableProperty] private bool _hasPhoneNumber;
    [ObservableProperty, NotNull] private string _selectedPhoneNumber;

    private SnomedCodeSelectorVM _snomedCodeSelector;
    #endregion
    /// <summary>
    /// Of clinicalManager only its current service is kept. Initialize runs last, so every field it
    /// reads has already been assigned.
    /// </summary>
    public SignpostingVM(MidaToService joy, ISessionManager sessionManager, IClinicalManager clinicalManager, IListingsService listingsService, FilebackService filebackService, IServiceProvider serviceProvider, IConnectivityService connectivityService, IWindowService windowService, IPendingSignpostingService pendingSignpostingService, ILogger<SignpostingVM> logger)
    {
        _joy = joy;
        _apiService = clinicalManager.CurrentService;
        _listingService = listingsService;
        _sessionManager = sessionManager;
        _filebackService = filebackService;
        _serviceProvider = serviceProvider;
        _connectivityService = connectivityService;
        _windowService = windowService;
        _pendingSignpostingService = pendingSignpostingService;
        _logger = logger;
        Initialize();
    }

    /// <summary>
    /// The selection handler reads SnomedCodeSelector, which is resolved a few lines below the
    /// subscription; no listing is selected during Initialize, so the handler cannot fire before
    /// the selector exists.
    /// </summary>
    private void Initialize()
    {
        SelectedListings = new();
        AvailableListings = new();

        foreach (var saveListing in _listingService.GetSavedListings())
        {
            AvailableListings.Add(saveListing);
        }

        _connectivityService.ConnectivityChanged += OnConnectivityChanged;
        SelectedListings.CollectionChanged += SelectedListingsOnCollectionChanged;

        Email = CurrentPatient.Email;
        // The patient stays frozen while the form is open; SubmitSignposting unfreezes it after a
        // failed WhatsApp send and at the end of a submission that passed validation.
        _sessionManager.FreezePatient();

        SnomedCodeSelector = _serviceProvider.GetRequiredService<SnomedCodeSelectorVM>();
        // Missing settings or missing feature flags count as disabled.
        WhatsappSignpostingEnabled = _sessionManager.OrganizationSettings?.FeatureFlags?.EnableWhatsappSignposting ?? false;
        // Default dialing code; ConfigureUi sets the same value again on every listing selection.
        SelectedDialingCode = "+44 - United Kingdom";
    }

    /// <summary>
    /// async void because it is an event handler, so the add or remove that raised the event does
    /// not wait for the codes to load. It runs on every add and remove and passes all selected ids
    /// joined by commas: ids 12 and 30 give "12,30".
    /// </summary>
    private async void SelectedListingsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        var listingIds = string.Join(",", GetListingIds().ToArray());
        await SnomedCodeSelector.LoadSnomedCodes(listingIds);
    }

    public SnomedCodeSelectorVM SnomedCodeSelector
    {
        get => _snomedCodeSelector;
        set
        {
            SetProperty(ref _snomedCodeSelector, value);
        }
    }

    /// <summary>
    /// A missing connectivity service counts as unavailable; OnConnectivityChanged raises the
    /// change notice for this property so that bindings read it again.
    /// </summary>
    public bool IsMidaToAvailable =>
        _connectivityService?.IsMidaToAvailable ?? false;

    #region Private
    /// <summary>
    /// When the session has no patient or user, a new empty object is used, so message building and
    /// sending read empty fields instead of failing on null.
    /// </summary>
    private Patient CurrentPatient => _sessionManager.CurrentPatient ?? new Patient();
    private User CurrentUser => _sessionManager.CurrentUser ?? new User();
    /// <summary>
    /// The text filed to the clinical record. It is set from Message on each selection and again
    /// just before fileback when Message is not empty, so edits the user made to Message are filed.
    /// </summary>
    private string _filebackMessage = string.Empty;

    /// <summary>
    /// Chooses which panel the view shows: the form, progress while submitting, or one of the two
    /// results.
    /// </summary>
    public enum SignpostingProgressState
    {
        Form,
        Loading,
        Success,
        Error
    }

    private SignpostingProgressState _signpostingProgress;
    public SignpostingProgressState SignpostingProgress
    {
        get => _signpostingProgress;
        set
        {
            SetProperty(ref _signpostingProgress, value);
        }
    }

    private string SignpostingMessage
    {
        get
        {
            var resultString = string.Empty;
            if (SelectedListings.Count == 1)
            {
                resultString += SelectedListings[0].Title + " - " +
                                SelectedListings[0].OrganizationName;
            }
            if (SelectedListings.Count > 1)
            {
                resultString = string.Empty;
                var services = string.Empty;

                foreach (var listing in SelectedListings
                                       .Where(l => l.ServiceType == "Service"))
                {
                    services += listing.Title + " - " +
                                listing.OrganizationName + "\n";
                }
                resultString += services;
            }
            return resultString;
        }
    }

    string? _title;
    /// <summary>
    /// Set to "Signposting &lt;first name&gt; to:" when a listing is selected and to a count such
    /// as "2 services" when one is removed.
    /// </summary>
    public string? Title
    {
        get => _title;
        set => SetProperty(ref _title, value);
    }

    private string? _email;
    public string? Email
    {
        get => _email;
        set => SetProperty(ref _email, value);
    }

    /// <summary>
    /// Taken from the current user's GeneratedEmail flag, so the field for the user's own email
    /// shows only for users whose address was generated.
    /// </summary>
    public bool ShowUserEmail => CurrentUser.GeneratedEmail;
    string? _userEmail;
    /// <summary>
    /// An email the user enters for themselves; passed when queuing and, if it is not empty,
    /// written to the session user after a successful submit.
    /// </summary>
    public string? UserEmail
    {
        get => _userEmail;
        set => SetProperty(ref _userEmail, value);
    }

    private bool _userEmailInvalid;
    public bool UserEmailInvalid
    {
        get => _userEmailInvalid;
        set => SetProperty(ref _userEmailInvalid, value);
    }

    private bool _emailInvalid;
    public bool EmailInvalid
    {
        get => _emailInvalid;
        set => SetProperty(ref _emailInvalid, value);
    }

    string? _message;
    public string? Message
    {
        get => _message;
        set => SetProperty(ref _message, value);
    }

    private bool _messageInvalid;
    public bool MessageInvalid
    {
        get => _messageInvalid;
        set => SetProperty(ref _messageInvalid, value);
    }

    /// <summary>
    /// Passed unchanged to both the online send and the queued entry.
    /// </summary>
    private bool _sendReminders;
    public bool SendReminders
    {
        get => _sendReminders;
        set => SetProperty(ref _sendReminders, value);
    }

    private bool _addServiceVisible;
    /// <summary>
    /// ShowAddService sets this to true, and SelectListing sets it back to false once a listing is
    /// chosen.
    /// </summary>
    public bool AddServiceVisible
    {
        get => _addServiceVisible;
        set => SetProperty(ref _addServiceVisible, value);
    }

    private bool _editSnomedCodesVisible;
    public bool EditSnomedCodesVisible
    {
        get => _editSnomedCodesVisible;
        set => SetProperty(ref _editSnomedCodesVisible, value);
    }
    private string _numSelectedSnomedCodes;
    public string NumSelectedSnomedCodes
    {
        get => _numSelectedSnomedCodes;
        set => SetProperty(ref _numSelectedSnomedCodes, value);
    }
    /// <summary>
    /// Keeps at least one listing selected; SelectListing and DeselectListing raise its change
    /// notice because it depends on the collection count.
    /// </summary>
    public bool CanRemoveService => SelectedListings.Count > 1;

    private Listing _selectedListing;
    public Listing SelectedListing
    {
        get => _selectedListing;
        set
        {
            // The backing field is always set to null, so a picker bound to this property clears
            // after each choice; the chosen value goes only to SelectListing.
            SetProperty(ref _selectedListing, null);
            if (value is { })
            {
                SelectListing(value);
            }
        }
    }

    public ObservableCollection<Listing> AvailableListings { get; private set; }
    public ObservableCollection<Listing> SelectedListings { get; private set; }

    /// <summary>
    /// Opens the form with a listing already chosen, using the same path as choosing one inside the
    /// form.
    /// </summary>
    public void InitializeWithListing(Listing listing)
    {
        SelectListing(listing);
    }

    /// <summary>
    /// Ignores a listing that is already selected. GetListingDetails is started but not awaited, so
    /// its channel changes can arrive after the rest of this method has run. Adding the listing
    /// raises the collection handler, which reloads the codes, and Message is rebuilt from scratch,
    /// replacing any text the user typed.
    /// </summary>
    public void SelectListing(Listing listing)
    {
        if (SelectedListings.Contains(listing)) return;
        GetListingDetails(listing);
        AddServiceVisible = false;
        SelectedListings.Add(listing);
        Title = "Signposting " + CurrentPatient.FirstName + " to:";
        Message = GetPersonalizedMessage();
        _filebackMessage = Message;
        ConfigureUi();
        OnPropertyChanged(nameof(CanRemoveService));
    }
    /// <summary>
    /// A listing whose details have no service email turns WhatsApp off and email on, and refills
    /// Email from the session patient, replacing any email the user typed.
    /// </summary>
    private async Task GetListingDetails(Listing listing)
    {
        var listingDetails = await _joy.GetServiceDetails(listing.Id);
        // Since the listing don't have email address disabling WhatsApp signposting.
        if (string.IsNullOrEmpty(listingDetails.ServiceEmail))
        {
            _logger.LogInformation("SignpostingVM:GetListingDetails => Disabling WhatsApp signposting due to listing having no email address.");
            WhatsappSignpostingEnabled = false;
            EmailSignpostEnabled = true;
            Email = _sessionManager.CurrentPatient?.Email ?? "";
        }
    }
    /// <summary>
    /// Builds one line per selected listing whose ServiceType is "Service", in the form Title -
    /// OrganizationName, and puts the greeting and the user's sign-off around them. With one
    /// listing the greeting uses the first name; with two or more it uses first and last name and
    /// plural wording; with none the result is empty. A single listing of another type gives an
    /// empty service list.
    /// </summary>
    private string GetPersonalizedMessage()
    {
        var services = string.Empty;

        foreach (var listing in SelectedListings.Where(l => l.ServiceType == "Service"))
        {
            services += listing.Title + " - " + listing.OrganizationName + "\n";
        }
        var messageFormat = string.Empty;
        if(SelectedListings.Count == 1)
            messageFormat = 
                $"Hi {CurrentPatient.FirstName},\r\n\r\n" +
                $"Following our conversation, I thought you might benefit from accessing a local service we work with. Many people in similar situations have found it helpful and have gone on to get support from it.\r\n\r\n" +
                $"If you would like to take a look, the link below explains what the service offers and how to get in touch. Most people find it easiest to make contact directly.\r\n\r\n" +
                $"Service details:\r\n" +
                $"{services}\r\n\r\n" +
                $"Best wishes,\r\n" +
                $"{CurrentUser.Title} {CurrentUser.FirstName} {CurrentUser.LastName}\r\n";

        if (SelectedListings.Count > 1)
            messageFormat = 
                $"Hi {CurrentPatient.FirstName} {CurrentPatient.LastName},\r\n\r\n" +
                $"Following our conversation, I thought you might benefit from accessing some local services we work with. Many people in similar situations have found them helpful and have gone on to get support.\r\n\r\n" +
                $"If you would like to take a look, the links below explain what each service offers and how to get in touch. Most people find it easiest to make contact directly.\r\n\r\n" +
                $"Service details:\r\n" +
                $"{services}\r\n\r\n" +
                $"Best wishes,\r\n" +
                $"{CurrentUser.Title} {CurrentUser.FirstName} {CurrentUser.LastName}\r\n";

        return messageFormat;
    }

    private string GetFilebackMessage()
    {
        var resultString = string.Empty;
        if (SelectedListings.Count == 1)
        {
            resultString +=
                SelectedListings[0].Title + " - " +
                SelectedListings[0].OrganizationName;
        }
        if (SelectedListings.Count > 1)
        {
            resultString = string.Empty;
            var services = string.Empty;

            foreach (var listing in SelectedListings.Where(l => l.ServiceType == "Service"))
            {
                services += listing.Title + " - " + listing.OrganizationName + "\n";
            }
            resultString += services;
        }
        return resultString;
    }
    /// <summary>
    /// With a patient, it adds the patient's distinct numbers and, when WhatsApp is allowed and a
    /// number exists, selects WhatsApp and the first number; with no numbers it falls back to
    /// email. HasPhoneNumber becomes true even when the list is empty. Without a patient, email is
    /// chosen. Because it runs on each selection, it can reset a channel or number the user had
    /// changed.
    /// </summary>
    private void ConfigureUi()
    {
        if (_sessionManager.HasPatient)
        {
            HasPhoneNumber = true;

            // The ! asserts that a patient exists, which the HasPatient check above guarantees.
            var phoneNumbers = TelephoneNumberHelper.GetUniqueNumbersForPatient(_sessionManager.CurrentPatient!);

            foreach (var phone in phoneNumbers)
            {
                if (!PhoneNumbers.Contains(phone))
                {
                    PhoneNumbers.Add(phone);
                }
            }

            if (WhatsappSignpostingEnabled && PhoneNumbers.Count > 0)
            {
                WhatsAppSignpostSelected = true;
                SelectedPhoneNumber = PhoneNumbers.First();
            }

            if (PhoneNumbers.Count == 0)
            {
                EmailSignpostEnabled = true;
                WhatsAppSignpostSelected = false;
            }
        }
        else
        {
            HasPhoneNumber = false;
            EmailSignpostEnabled = true;
        }

        SelectedDialingCode = "+44 - United Kingdom";
    }

    [RelayCommand]
    public void DeselectListing(Listing listing)
    {
        if (SelectedListings.Count > 1)
        {
            SelectedListings.Remove(SelectedListings.SingleOrDefault(i => i.Id == listing.Id));

        }
        Title = $"{SelectedListings.Count} services";
        Message = GetPersonalizedMessage();
        OnPropertyChanged(nameof(CanRemoveService));
    }

    /// <summary>
    /// Ids as strings, joined by the selection handler for the code selector.
    /// </summary>
    private List<string> GetListingIds()
    {
        return SelectedListings
            .Select(listing => listing.Id.ToString())
            .ToList();
    }

    /// <summary>
    /// Tags the event with the clinical system; the listing fields are null when nothing is
    /// selected.
    /// </summary>
    private void TrackSignpostEvent(string amplitudeEvent)
    {
        // Event fields use the first selected listing.
        var trackedListing = SelectedListings.FirstOrDefault();
        _joy?.TrackEvent(new AmplitudeItem(amplitudeEvent, _apiService.ClinicalSystem.ToString(), "")
        {
            listing_id = trackedListing?.Id,
            listing_name = trackedListing?.Title,
            service_provider_name = trackedListing?.OrganizationName
        });
    }

    [RelayCommand]
    async Task SubmitSignposting()
    {
        if (!HasNumberOrEmail()) { return; }

        SignpostingProgress = SignpostingProgressState.Loading;

        var listingIds = SelectedListings
            .Select(i => i.Id)
            .ToList();

        // Codes with an empty Code are dropped from the send, while the fileback request below
        // passes SelectedCodes as they are.
        var snomedCodes = SnomedCodeSelector.SelectedCodes
            .Where(x => !string.IsNullOrEmpty(x.Code))
            .Select(x => x.Code)
            .ToList();

        // Worked out for both channels, but sent only when WhatsApp is selected.
        string whatsAppPhoneNumber = GetWhatsAppNumber();

        PendingSignposting? cachedSignposting = null;

        var isOnline = _connectivityService?.IsMidaToAvailable ?? false;

        VelraTix.SharedLibrary.MidaTo.Models.ClientRecord? signpostingResponse = null;
        // Becomes true only when the online send returns a record.
        bool signpostSentSuccessfully = false;

        if (isOnline)
        {
            string messageSubject = string.Empty;
            string serviceProviderName = string.Empty;
            // WhatsApp sends a description of the sender, built as the user's full name, " - " and
            // the organisation name, or a generic phrase when there is no name; email sends an
            // empty description.
            if (WhatsAppSignpostSelected)
            {
                messageSubject = "WhatsApp Signpost";
                if (_sessionManager.CurrentUser != null && !string.IsNullOrEmpty(_sessionManager.CurrentUser.FullName))
                {
                    serviceProviderName = _sessionManager.CurrentUser.FullName + " - " + _sessionManager.CurrentOrganization?.Name;
                }
                else
                {
                    serviceProviderName = "a healthcare provider ";
                }
            }
            else
            {
                messageSubject = "Signpost";
            }

            // A null result means the send failed; the WhatsApp number goes as an empty string
            // when email is the channel.
            signpostingResponse = await _joy.Signpost(
                Email,
                CurrentPatient.FirstName,
                CurrentPatient.LastName,
                CurrentPatient.NHSNumber,
                CurrentPatient.PostCode,
                Message,
                listingIds,
                SendReminders,
                snomedCodes,
                _apiService.ClinicalSystem,
                userEmail: _sessionManager.CurrentUser?.Email ?? "",
                whatsAppNumber: WhatsAppSignpostSelected ? whatsAppPhoneNumber : "",
                clinicianDetails: serviceProviderName);

            if (signpostingResponse is not null)
            {
                signpostSentSuccessfully = true;
                TrackSignpostEvent("jc_signpost_sent");
            }
            else if (WhatsAppSignpostSelected)
            {
                // WhatsApp is online-only — no offline queue.
                TrackSignpostEvent("jc_signpost_failed");
                ShowError();
                _sessionManager.UnFreezePatient();
                return;
            }
            else
            {
                // Non-WhatsApp signpost returned an empty response from the API — cache for
                // offline send so the user's input is not lost.
                cachedSignposting = await CacheSignpostingAsync();
            }
        }
        else
        {
            // Offline, nothing is sent: the signpost is only queued, and signpostSentSuccessfully
            // stays false.
            cachedSignposting = await CacheSignpostingAsync();
        }

        var connectivityService = _connectivityService;
        // Fileback is gated on IsOnline, a different check from the IsMidaToAvailable used for
        // sending.
        var isOnlineSnapshot = connectivityService?.IsOnline ?? false;

        bool filebackSuccessful = false;

        // Keeps the filed text in line with edits made after selection; an empty Message leaves
        // the text stored at selection.
        if (!string.IsNullOrEmpty(Message))
        {
            _filebackMessage = Message;
        }

        // Requested and online: fileback runs. Not requested: it counts as successful. Requested
        // but offline: the signpost is queued unless it already is; if it is already queued,
        // filebackSuccessful stays false.
        if (SnomedCodeSelector.AddToClinicalRecord && isOnlineSnapshot)
        {
            // When a record came back, its title and date are used; otherwise, for example, two
            // listings give "Signposting to 2 service(s)" with the current time.
            var filebackTitle = signpostingResponse?.Title ?? $"Signposting to {SelectedListings.Count} service(s)";
            var filebackDate = signpostingResponse != null
                ? DateTime.Parse(signpostingResponse.DateOf)
                : DateTime.Now;

            FilebackRequest filebackRequest = new FilebackRequest(
                title: filebackTitle,
                message: _filebackMessage,
                codes: SnomedCodeSelector.SelectedCodes,
                origin: "velratix_standard_flow",
                dateTime: filebackDate);

            bool filebackResult = await _apiService.FileBack(filebackRequest);
            if (filebackResult)
            {
                filebackSuccessful = true;
                if (signpostingResponse != null)
                {
                    // The record id is registered with the fileback service only when the signpost
                    // was actually sent online.
                    _filebackService.AddFileback(signpostingResponse.Id);
                }

                TrackSignpostEvent("jc_signpost_fileback_successful");
            }
            else
            {
                TrackSignpostEvent("jc_signpost_fileback_failed");
                if (cachedSignposting is null)
                {
                    // Fileback failed — cache for offline sync
                    cachedSignposting = await CacheSignpostingAsync();
                }
            }
        }
        else if (!SnomedCodeSelector.AddToClinicalRecord)
        {
            // Fileback not requested — treat it as successful
            filebackSuccessful = true;
        }
        else if (cachedSignposting is null)
        {
            // Fileback requested while offline — cache so it is filed later
            cachedSignposting = await CacheSignpostingAsync();
        }

        // A queued entry has its flags brought in line with what already worked here: the send
        // flag with the record's id, title and date, and, in a second call that passes null for
        // the send flag, the fileback result. It is marked complete only when both worked and a
        // record exists.
        if (cachedSignposting is not null)
        {
            if (signpostSentSuccessfully && signpostingResponse != null)
            {
                await _pendingSignpostingService.UpdateSyncStatusAsync(cachedSignposting.Id, midaToSynced: true,
                    clientRecordId: signpostingResponse.Id.ToString(), clientRecordTitle: signpostingResponse.Title,
                    clientRecordDate: DateTime.Parse(signpostingResponse.DateOf));
            }

            if (filebackSuccessful)
            {
                await _pendingSignpostingService.UpdateSyncStatusAsync(cachedSignposting.Id, null, true);
            }

            if (signpostSentSuccessfully && filebackSuccessful && signpostingResponse != null)
            {
                await _pendingSignpostingService.CompleteSignpostingAsync(
                    cachedSignposting.Id, signpostingResponse.Id.ToString(),
                    signpostSentSuccessfully, filebackSuccessful);
            }
        }

        // Success when at least one API call succeeded.
        if (signpostSentSuccessfully || (filebackSuccessful && SnomedCodeSelector.AddToClinicalRecord))
        {
            // Update the logged user record if they checked the add email check box and it's not empty
            UpdateCurrentUserEmail();

            ShowSuccess();
        }
        else
        {
            // Neither call succeeded — the signpost is queued for offline send; go back to the form.
            JoyToast.Show(_windowService?.GetActiveWindow(), "Saved — Joy will send this when you're back online.", JoyToastKind.Info);
            // The entered details are not cleared, so the user returns to a filled-in form.
            SignpostingProgress = SignpostingProgressState.Form;
        }

        _sessionManager.UnFreezePatient();
    }

    /// <summary>
    /// A picked number is returned as stored. Otherwise only the digits of the dialing code entry
    /// are kept, a + is put in front, and CustomNumber is appended as typed: "+44 - United Kingdom"
    /// and "7123456789" give "+447123456789".
    /// </summary>
    private string GetWhatsAppNumber()
    {
        if (HasPhoneNumber)
        {
            return SelectedPhoneNumber;
        }

        string digitsOnly = new string(SelectedDialingCode.Where(char.IsDigit).ToArray());
        return "+" + digitsOnly + CustomNumber;
    }

    /// <summary>
    /// Queues the same fields as the online send, with codes filtered the same way, plus the user's
    /// own entered email, the signed-in user's email as identifier, and an organisation id taken
    /// from the session, then _joy, then an empty string. The ! marks only silence nullability
    /// warnings; null values are passed on as they are.
    /// </summary>
    private async Task<PendingSignposting> CacheSignpostingAsync()
    {
        var listingIds = SelectedListings.Select(i => i.Id).ToList();
        var snomedCodes = SnomedCodeSelector.SelectedCodes
            .Where(x => !string.IsNullOrEmpty(x.Code))
            .Select(x => x.Code)
            .ToList();

        return await _pendingSignpostingService.CacheSignpostingAsync(
            Email!,
            CurrentPatient.FirstName,
            CurrentPatient.LastName,
            CurrentPatient.NHSNumber,
            CurrentPatient.PostCode,
            Message!,
            listingIds,
            SendReminders,
            snomedCodes,
            _apiService.ClinicalSystem,
            userEmail: UserEmail!,
            userIdentifier: _sessionManager.CurrentUser?.Email ?? "",
            organizationId: _sessionManager.CurrentOrganization?.NorriFen ?? _joy.NorriFen ?? "");
    }

    [RelayCommand]
    private void ShowAddService()
    {
        AddServiceVisible = true;
    }

    [RelayCommand]
    private void EditSnomedCodes()
    {
        EditSnomedCodesVisible = true;
    }

    private void UpdateCurrentUserEmail()
    {
        // Only updates the user profile if there is no email and user checked 
        // the "Add email address for future contact" checkbox
        if (!string.IsNullOrEmpty(UserEmail))
        {
            // Runs only after a successful submit and changes the live session user; the ! assumes
            // a user is signed in.
            _sessionManager.CurrentUser!.Email = UserEmail;
            _sessionManager.CurrentUser!.GeneratedEmail = false;
        }
    }

    private void ShowSuccess()
    {
        SignpostingProgress = SignpostingProgressState.Success;
    }
    /// <summary>
    /// Public, unlike the other state setters, so code outside this class can return the view to
    /// the form.
    /// </summary>
    public void ShowForm()
    {
        SignpostingProgress = SignpostingProgressState.Form;
    }

    private void ShowError()
    {
        SignpostingProgress = SignpostingProgressState.Error;
    }

    /// <summary>
    /// Checks only the active channel: a picked number when using saved numbers, a dialing code and
    /// a typed number otherwise, or Email for email. Each failure shows a dialog owned by
    /// DetailsWindow, created on the UI thread through the dispatcher, and returns false; with no
    /// current Application the dialog is skipped but false is still returned. No format checks are
    /// made.
    /// </summary>
    private bool HasNumberOrEmail()
    {
        if (WhatsAppSignpostSelected)
        {
            if (HasPhoneNumber)
            {
                if (string.IsNullOrEmpty(SelectedPhoneNumber))
                {
                    Application.Current?.Dispatcher.Invoke(() =>
                    {
                        var dialog = new MessageBoxDialog(_windowService.GetWindow<DetailsWindow>())
                        {
                            Title = "Oops",
                            Message = "Please select a phone number to submit the signpost."
                        };
                        dialog.Show();
                    });
                    return false;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(SelectedDialingCode) || string.IsNullOrEmpty(CustomNumber))
                {
                    Application.Current?.Dispatcher.Invoke(() =>
                    {
                        var dialog = new MessageBoxDialog(_windowService.GetWindow<DetailsWindow>())
                        {
                            Title = "Oops",
                            Message = "Please provide a phone dialing code and number to submit the signpost."
                        };
                        dialog.Show();
                    });
                    return false;
                }
            }
        }
        else
        {
            if (string.IsNullOrEmpty(Email))
            {

                Application.Current?.Dispatcher.Invoke(() =>
                {
                    var dialog = new MessageBoxDialog(_windowService.GetWindow<DetailsWindow>())
                    {
                        Title = "Oops",
                        Message = "Please provide a email to submit the signpost."
                    };
                    dialog.Show();
                });
                return false;
            }
        }
        return true;
    }

    [RelayCommand]
    private void CopyForMedicalRecord()
    {
        var codeString = "";
        foreach (var code in SnomedCodeSelector.SelectedCodes)
        {
            codeString += $"{code.Title} - {code.Code}\r\n";
        }
        Clipboard.SetText($"Signpost {Title}\r\n" +
                            $"                             {Message}\r\n\r\n" +
                            $"                             {codeString}\r\n" +
                            $"                             ");
    }

    [RelayCommand]
    private void ToggleNumberInput()
    {
        PhoneNumberInputVisible = !PhoneNumberInputVisible;
        CountryCode = string.Empty;
        CustomNumber = string.Empty;
    }

    private void OnConnectivityChanged(object sender, EventArgs e)
    {
        OnPropertyChanged(nameof(IsMidaToAvailable));
    }

    /// <summary>
    /// Setting email to true makes this set WhatsApp to false, whose hook then sets email to true
    /// again; the value is unchanged, so the generated setter stops there and the pair settles
    /// after one round.
    /// </summary>
    partial void OnEmailSignpostEnabledChanged(bool value)
    {
        WhatsAppSignpostSelected = !value;
    }

    partial void OnWhatsAppSignpostSelectedChanged(bool value)
    {
        EmailSignpostEnabled = !value;
    }

    [RelayCommand]
    private void AddWhatsAppNumber()
    {
        HasPhoneNumber = !HasPhoneNumber;
        if (HasPhoneNumber)
        {
            SelectedDialingCode = string.Empty;
            CustomNumber = string.Empty;
        }
        else
        {
            SelectedPhoneNumber = string.Empty;
        }
    }

    #endregion
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Detaches from the connectivity service and SelectedListings so they no longer call into this
    /// object, and disposes the selector it resolved; when disposing is false nothing is released.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (_disposed) return;
        _disposed = true;

        if (disposing)
        {
            _connectivityService.ConnectivityChanged -= OnConnectivityChanged;
            SelectedListings.CollectionChanged -= SelectedListingsOnCollectionChanged;
            SnomedCodeSelector.Dispose();
        }
    }
}
