/*
 * Holds the state for recommending local services to a patient: up to three services, a generated
 * message naming the selected ones, an email address and a SNOMED code count read from the
 * session. LoadServices fills Services, and the handler set up in the parameterless constructor
 * watches each service's IsSelected so that ServiceCount, SelectedServices and PersonalisedMessage
 * follow the selection. SetPersonDetails supplies the names used in the greeting and sign-off,
 * then regenerates the message. The session-manager constructor chains to the parameterless one,
 * so the collection hook is in place for both.
 */
using VelraTix.Core.Models.RisingRisk;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using VelraTix.SessionManager.Interface;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels;

public class SignPostViewModel : INotifyPropertyChanged
{
    private string _email = string.Empty;
    private string _personalisedMessage = string.Empty;
    private string _patientFirstName = string.Empty;
    private string _patientLastName = string.Empty;
    private string _userTitle = string.Empty;
    private string _userFirstName = string.Empty;
    private string _userLastName = string.Empty;
    /// <summary>
    /// Default text, also used when there is no session manager or no codes.
    /// </summary>
    private string _snomedCodeCountText = "No SNOMED codes";

    public ObservableCollection<SignPostServiceViewModel> Services { get; set; } = new();

    public string Email
    {
        get => _email;
        set
        {
            // These setters raise PropertyChanged on every assignment, even when the value is
            // unchanged.
            _email = value;
            OnPropertyChanged(nameof(Email));
        }
    }

    public string PersonalisedMessage
    {
        get => _personalisedMessage;
        set
        {
            _personalisedMessage = value;
            OnPropertyChanged(nameof(PersonalisedMessage));
        }
    }

    public string SnomedCodeCountText
    {
        get => _snomedCodeCountText;
        set
        {
            _snomedCodeCountText = value;
            OnPropertyChanged(nameof(SnomedCodeCountText));
        }
    }

    public int ServiceCount => Services?.Count(s => s.IsSelected) ?? 0;

    /// <summary>
    /// Builds a fresh collection on each read, so it does not track later changes; the view must
    /// read it again after a SelectedServices notification.
    /// </summary>
    public ObservableCollection<SignPostServiceViewModel> SelectedServices =>
        new(Services?.Where(s => s.IsSelected) ?? Enumerable.Empty<SignPostServiceViewModel>());

    public SignPostViewModel()
    {
        Services.CollectionChanged += (s, e) =>
        {
            OnPropertyChanged(nameof(ServiceCount));

            // Subscribe to property changed events for new items
            if (e.NewItems != null)
            {
                foreach (SignPostServiceViewModel service in e.NewItems)
                {
                    service.PropertyChanged += Service_PropertyChanged;
                }
            }

            // Unsubscribe from property changed events for removed items
            if (e.OldItems != null)
            {
                foreach (SignPostServiceViewModel service in e.OldItems)
                {
                    service.PropertyChanged -= Service_PropertyChanged;
                }
            }
        };
    }

    private readonly ISessionManager _sessionManager;

    public SignPostViewModel(ISessionManager sessionManager) : this()
    {
        _sessionManager = sessionManager;
        // Runs once at construction; later session changes show only after another call.
        RefreshSnomedCodeCount();
    }

    private void Service_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(SignPostServiceViewModel.IsSelected))
        {
            // Notify that SelectedServices collection has changed
            OnPropertyChanged(nameof(SelectedServices));
            OnPropertyChanged(nameof(ServiceCount));
            // Every selection change rebuilds PersonalisedMessage, replacing any text edited into
            // it.
            GeneratePersonalisedMessage();
        }
    }

    private void GeneratePersonalisedMessage()
    {
        var selectedServices = Services.Where(s => s.IsSelected).ToList();
        var count = selectedServices.Count;

        if (count == 0)
        {
            PersonalisedMessage = "";
            return;
        }

        var serviceDetails = new StringBuilder();

        foreach (var service in selectedServices)
        {
            // AppendLine leaves a trailing line break, so the details block ends on its own line
            // before the sign-off.
            serviceDetails.AppendLine($" {service.Name}");
        }

        string message;
        // A single selected service gets the singular wording and any larger count the plural. The
        // names come from fields that stay empty until SetPersonDetails is called.
        if (count == 1)
        {
            message = $"Hi {_patientFirstName},\r\n\r\nFollowing our conversation, I thought you might benefit from accessing a local service we work with. Many people in similar situations have found it helpful and have gone on to get support from it.\r\n\r\nIf you would like to take a look, the link below explains what the service offers and how to get in touch. Most people find it easiest to make contact directly.\r\n\r\nService details:\r\n{serviceDetails}\r\nBest wishes,\r\n{_userTitle} {_userFirstName} {_userLastName}";
        }
        else
        {
            message = $"Hi {_patientFirstName},\r\n\r\nFollowing our conversation, I thought you might benefit from accessing some local services we work with. Many people in similar situations have found them helpful and have gone on to get support.\r\n\r\nIf you would like to take a look, the links below explain what each service offers and how to get in touch. Most people find it easiest to make contact directly.\r\n\r\nService details:\r\n{serviceDetails}\r\nBest wishes,\r\n{_userTitle} {_userFirstName} {_userLastName}";
        }

        PersonalisedMessage = message;
    }

    public void SetPersonDetails(string patientFirstName, string patientLastName, string userTitle, string userFirstName, string userLastName)
    {
        _patientFirstName = patientFirstName;
        _patientLastName = patientLastName;
        _userTitle = userTitle;
        _userFirstName = userFirstName;
        _userLastName = userLastName;
        GeneratePersonalisedMessage();
    }

    public void LoadServices(IEnumerable<RecommendedService> recommendedServices)
    {
        Services.Clear();

        // Take the first 3 services; only the first one is selected by default
        var first = true;
        // Example: five recommendations give three view models, with only the first selected.
        // IsSelected is set before Add, when this view model is not yet subscribed to the item, so
        // the notifications and message generation below are needed.
        foreach (var service in recommendedServices.Take(3))
        {
            Services.Add(new SignPostServiceViewModel
            {
                Name = service.Title,
                ListingId = service.ListingId,
                IsSelected = first
            });
            first = false;
        }

        // Trigger property changed after loading services to update ServiceCount
        OnPropertyChanged(nameof(ServiceCount));
        OnPropertyChanged(nameof(SelectedServices));
        // With no services loaded, the previous message is left as it was rather than cleared.
        if (Services.Count > 0)
        {
            GeneratePersonalisedMessage();
        }
    }

    public void RefreshSnomedCodeCount()
    {
        // The parameterless constructor leaves the session manager null, and this branch covers
        // that case.
        if (_sessionManager == null)
        {
            SnomedCodeCountText = "No SNOMED codes";
            return;
        }

        // Example: 0 codes give "No SNOMED codes", 1 gives "1 SNOMED code" and 4 give "4 SNOMED
        // codes"; a null code list counts as 0.
        var codeCount = _sessionManager.CurrentSnomedCodes?.Count ?? 0;

        if (codeCount == 0)
        {
            SnomedCodeCountText = "No SNOMED codes";
        }
        else if (codeCount == 1)
        {
            SnomedCodeCountText = "1 SNOMED code";
        }
        else
        {
            SnomedCodeCountText = $"{codeCount} SNOMED codes";
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
