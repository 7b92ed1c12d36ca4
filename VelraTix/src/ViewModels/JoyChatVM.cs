/*
 * Runs a referral form that sends a chat referral for the session's current patient to a phone
 * number. LoadReferralForm resets the inputs, fills the number list from the patient, freezes the
 * patient in the session manager and sets a default dialing code. The Refer command checks session
 * state, consent and any typed number, then calls the service and records the outcome in
 * JoyChatProgress. It then tracks an event and unfreezes the patient. Dialing-code changes reach
 * CountryCode through the generated change hook, and Refer takes its prefix from there.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Threading;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using VelraTix.Core.Constants;
using VelraTix.Core.Enums;
using VelraTix.Core.Helpers;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Models.MidaTo;
using VelraTix.PlatformServices;
using VelraTix.SessionManager.Interface;
using VelraTix.ViewModels.Inputs;

using Microsoft.Extensions.Logging;

namespace VelraTix.ViewModels;

public partial class JoyChatVM : ObservableObject, IPageViewModel
{
    /**
     * Model data to display in view
     */
    [ObservableProperty] private List<string> _dialingCodes = TelephoneData.DialingCodes;
    [ObservableProperty] private List<string> _phoneNumbers = [];
    [ObservableProperty] private DropdownVM _dropDownContext = new DropdownVM(new StandardReferralQuestion());
    [ObservableProperty] private Listing _listing = new Listing();

    /**
     * Form control properties
     */
    [ObservableProperty] private bool _showRequired;
    /// <summary>
    /// Changes here run OnConsentProvidedChanged, which keeps ShowConsentRequired and CanRefer in
    /// step with this value.
    /// </summary>
    [ObservableProperty] private bool _consentProvided;
    [ObservableProperty] private bool _showConsentRequired;
    [ObservableProperty] private bool _phoneNumberInputVisible;
    [ObservableProperty] private bool _invalidPhoneNumber;

    /// <summary>
    /// Holds the digits typed while PhoneNumberInputVisible is set; Refer puts the country prefix
    /// in front of them.
    /// </summary>
    [ObservableProperty] private string _customNumber = string.Empty;
    [ObservableProperty] private string _message = string.Empty;
    [ObservableProperty] private string _messageLength = string.Empty;
    [ObservableProperty] private string _patientName = string.Empty;
    [ObservableProperty] private string _selectedPhoneNumber = string.Empty;
    [ObservableProperty] private string _selectedDialingCode = string.Empty;
    /// <summary>
    /// Holds the part of SelectedDialingCode before the first '-', so "+44 - United Kingdom" gives
    /// "+44".
    /// </summary>
    [ObservableProperty] private string _countryCode = string.Empty;

    /**
     * Reports properties
     */
    [ObservableProperty] private JoyChatProgressState _joyChatProgress;
    [ObservableProperty] private bool _canRefer;

    /// <summary>
    /// Form shows the inputs and Loading covers the awaited service call. Success means the
    /// response had a non-empty SessionID, and Error means it did not.
    /// </summary>
    public enum JoyChatProgressState
    {
        Form,
        Loading,
        Success,
        Error
    }

    private readonly ILogger<JoyChatVM> _logger;
    private readonly DispatcherTimer _showRequiredTimer;
    private readonly MidaToService _joy;
    private readonly ISessionManager _sessionManager;

    public JoyChatVM(MidaToService joy, ISessionManager sessionManager, ILogger<JoyChatVM> logger)
    {
        _joy = joy;
        _logger = logger;
        _sessionManager = sessionManager;
        _showRequiredTimer = new DispatcherTimer();
        _showRequiredTimer.Interval = TimeSpan.FromSeconds(6);
        // Each tick clears ShowRequired and stops the timer, so it fires once per start.
        _showRequiredTimer.Tick += HideRequiredMessage;
    }

    #region Commands

    [RelayCommand]
    private void AddNumber()
    {
        PhoneNumberInputVisible = !PhoneNumberInputVisible;
        CountryCode = String.Empty;
        // Running the hook again refills CountryCode from the current selection right after it was
        // cleared.
        OnSelectedDialingCodeChanged(SelectedDialingCode);
        CustomNumber = String.Empty;
    }

    [RelayCommand]
    private async Task Refer()
    {
        // Each guard logs and returns without changing JoyChatProgress, so the view stays on the
        // form.
        if(_sessionManager.CurrentPatient == null)
        {
            _logger.LogWarning($"{nameof(JoyChatVM)}:{nameof(Refer)} => Failed to  refer, patient is null");
            return;
        }
        if(_sessionManager.CurrentUser == null)
        {
            _logger.LogWarning($"{nameof(JoyChatVM)}:{nameof(Refer)} => Failed to  refer, user is null");
            return;
        }
        if(_sessionManager.CurrentOrganization == null)
        {
            _logger.LogWarning($"{nameof(JoyChatVM)}:{nameof(Refer)} => Failed to  refer, organization is null");
            return;
        }

        if (!ConsentProvided)
        {
            ShowConsentRequired = true;
            return;
        }

        // When a number is typed, it replaces any listed selection. For example, CountryCode "+44"
        // and CustomNumber "123" give "+44123", with no separator added.
        if ( PhoneNumberInputVisible ) {
            var prefix = ExtractCountryPrefix(CountryCode);
            if (string.IsNullOrEmpty(prefix))
            {
                _logger.LogWarning($"{nameof(JoyChatVM)}:{nameof(Refer)} => Failed to  refer, could not parse country code : {{countryCode}}", CountryCode);
                return;
            }
            // A blank or whitespace-only number sets the invalid flag and stops before any service
            // call.
            InvalidPhoneNumber = string.IsNullOrWhiteSpace(CustomNumber);
            if (InvalidPhoneNumber)
            {
                return;
            }
            SelectedPhoneNumber = prefix + CustomNumber;
        }

        ShowConsentRequired = false;

        JoyChatProgress = JoyChatProgressState.Loading;
        var response = await _joy.ReferJoyChat(
            _sessionManager.CurrentUser,
            _sessionManager.CurrentPatient,
            _sessionManager.CurrentOrganization.Name,
            SelectedPhoneNumber,
            "", 
            Message,
            ""
        );

        // A null or empty SessionID counts as a failed referral.
        JoyChatProgress = string.IsNullOrEmpty(response.SessionID)
            ? JoyChatProgressState.Error
            : JoyChatProgressState.Success;

        var action =
            JoyChatProgress == JoyChatProgressState.Success
            ? "jc_joychat_sent"
            : "jc_joychat_failed";

        await _joy.TrackEvent(new AmplitudeItem(
            action,
            "",
            ""
        ));

        // This is reached after every completed service call, whatever the outcome. The early
        // returns above leave the patient frozen.
        await _sessionManager.UnFreezePatientAsync();

        CountryCode = String.Empty;
        OnSelectedDialingCodeChanged(SelectedDialingCode);
        CustomNumber = String.Empty;

    }

    #endregion

    #region Helper methods

    /// <summary>
    /// Returns the first space-separated token, so "+44" stays "+44" and "+1 x" gives "+1". Null or
    /// whitespace input gives an empty string, which makes Refer stop.
    /// </summary>
    private static string ExtractCountryPrefix(string countryCode)
    {
        if (string.IsNullOrWhiteSpace(countryCode))
        {
            return string.Empty;
        }

        var parts = countryCode.Split(' ', StringSplitOptions.RemoveEmptyEntries);

        if (parts.Length == 0)
        {
            return string.Empty;
        }

        return parts[0];
    }

    public void LoadReferralForm()
    {
        // Load possible phone numbers for user
        PhoneNumbers = [];

        // Set default values for inputs and contact numbers
        CustomNumber = String.Empty;
        CountryCode = String.Empty;
        SelectedPhoneNumber = String.Empty;
        InvalidPhoneNumber = false;
        PhoneNumberInputVisible = false;

        // The null-forgiving operator assumes a current patient exists; without one this line
        // throws.
        if ( _sessionManager.CurrentPatient!.HasPhoneNumber)
        {
            PhoneNumbers = TelephoneNumberHelper.GetUniqueNumbersForPatient(_sessionManager.CurrentPatient).ToList();
        }

        // With no known numbers, the typed-number input is shown so Refer builds the number from
        // CountryCode and CustomNumber.
        if (PhoneNumbers.Any())
        {
            SelectedPhoneNumber = PhoneNumbers.First();
        }
        else
        {
            PhoneNumberInputVisible = true;
        }

        JoyChatProgress = JoyChatProgressState.Form;
        
        // Refer calls UnFreezePatientAsync after its service call, pairing with this freeze.
        _sessionManager.FreezePatient();

        PatientName = _sessionManager.CurrentPatient?.FirstName ?? "Unknown";
        Message = "";
        ShowRequired = false;
        _showRequiredTimer.Stop();
        // Assigning this runs OnSelectedDialingCodeChanged when the value differs from the current
        // one, and that sets CountryCode to "+44".
        SelectedDialingCode = "+44 - United Kingdom";
    }

    public void ShowForm()
    {
        // Clearing consent runs its change hook, which turns ShowConsentRequired on and CanRefer
        // off.
        ConsentProvided = false;
        JoyChatProgress = JoyChatProgressState.Form;
    }

    #endregion

    #region Events

    partial void OnMessageChanged(string value)
    {
        // Stores the character count as text for the view, for example "Hi" gives "2".
        MessageLength = value.Length.ToString();
    }

    partial void OnSelectedDialingCodeChanged(string value)
    {
        if (!String.IsNullOrWhiteSpace(value))
        {
            // Trims the first '-'-separated segment, so a code without '-' is used whole.
            CountryCode = value.Split('-')[0].Trim();
            _logger.LogInformation($"{nameof(JoyChatVM)}:{nameof(OnSelectedDialingCodeChanged)} => Selected dialing code changed: {{dialingCode}}", SelectedDialingCode);
        }
    }

    partial void OnConsentProvidedChanged(bool value)
    {
        // Shows the consent warning whenever consent is withdrawn and clears it when consent is
        // given.
        ShowConsentRequired = !value;
        CanRefer = value;
    }

    private void HideRequiredMessage(object? sender, EventArgs e)
    {
        ShowRequired = false;
        _showRequiredTimer.Stop();
    }

    #endregion

}
