using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using VelraTix.SessionManager.Interface;
using VelraTix.Core.Models.RisingRisk;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels
{
    /// <summary>
    /// ViewModel for the Service Overview section in the See More view
    /// </summary>
    public class ProactiveAlertServiceOverviewViewModel : INotifyPropertyChanged
    {
        private readonly ISessionManager _sessionManager;
        private ServiceOption? _selectedService;
        private bool _isExpanded;
        private bool _isLoading;
        private ICommand _toggleExpandCommand;
        private ICommand _toggleServiceExpandCommand;

        /// <summary>
        /// Event raised when the selected service changes
        /// </summary>
        public event EventHandler? ServiceSelectionChanged;

        /// <summary>
        /// Gets the service name (synced with SelectedService when available).
        /// </summary>
        public string ServiceName => SelectedService?.Name ?? "Loading...";

        /// <summary>
        /// Gets the service description (synced with SelectedService when available).
        /// </summary>
        public string ServiceDescription => SelectedService?.Description ?? string.Empty;

        /// <summary>
        /// Gets the service tags (synced with SelectedService when available).
        /// </summary>
        public ObservableCollection<string> Tags => SelectedService?.Tags ?? new ObservableCollection<string>();

        /// <summary>
        /// Gets or sets the list of available services.
        /// </summary>
        public ObservableCollection<ServiceOption> ServiceOptions { get; set; } = new ObservableCollection<ServiceOption>();

        /// <summary>
        /// Gets whether the view details link is shown (more than 1 service).
        /// </summary>
        public bool HasMultipleServices => ServiceOptions.Count > 1;

        /// <summary>
        /// Gets the text for the view details link.
        /// </summary>
        public string ViewDetailsText
        {
            // Example: 3 options give "+2 other suitable services", 2 give "+1 other suitable
            // service", and 1 or 0 give empty text. Neither this nor HasMultipleServices tracks
            // ServiceOptions by itself; both are raised after each load.
            get
            {
                var otherCount = ServiceOptions.Count - 1;
                return otherCount > 0 ? $"+{otherCount} other suitable service{(otherCount > 1 ? "s" : "")}" : string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets whether the view is expanded.
        /// </summary>
        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        /// <summary>
        /// Gets or sets whether the service overview is loading.
        /// </summary>
        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                _isLoading = value;
                OnPropertyChanged(nameof(IsLoading));
            }
        }

        /// <summary>
        /// Gets or sets the selected service.
        /// </summary>
        public ServiceOption? SelectedService
        {
            get => _selectedService;
            set
            {
                // IsSelected is set, and raised again by hand. Because
                // _selectedService is assigned before the new item raises IsSelected,
                // ServiceOption_PropertyChanged runs this setter again (stopped by the guard) and
                // pushes the item to the session. The session therefore already holds the new
                // service when ServiceSelectionChanged is raised, provided the item is in
                // ServiceOptions.
                if (_selectedService != value)
                {
                    // Update IsSelected properties on all service options
                    if (_selectedService != null)
                    {
                        _selectedService.IsSelected = false;
                        _selectedService.OnPropertyChanged(nameof(ServiceOption.IsSelected));
                    }
                    _selectedService = value;
                    if (_selectedService != null)
                    {
                        _selectedService.IsSelected = true;
                        _selectedService.OnPropertyChanged(nameof(ServiceOption.IsSelected));
                    }
                    OnPropertyChanged(nameof(SelectedService));
                    OnPropertyChanged(nameof(ServiceName));
                    OnPropertyChanged(nameof(ServiceDescription));
                    OnPropertyChanged(nameof(Tags));
                    // Notify that SelectedService has changed
                    ServiceSelectionChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets the toggle expand command.
        /// </summary>
        public ICommand ToggleExpandCommand => _toggleExpandCommand ??= new RelayCommand(
            param => ExecuteToggleExpand(),
            param => CanExecuteToggleExpand());

        /// <summary>
        /// Gets the toggle individual service expand command.
        /// </summary>
        public ICommand ToggleServiceExpandCommand => _toggleServiceExpandCommand ??= new RelayCommand(
            param => ExecuteToggleServiceExpand(param),
            param => true);

        /// <summary>
        /// The CollectionChanged handler must be attached before LoadServicesAsync adds items, or
        /// those items never report IsSelected back.
        /// </summary>
        public ProactiveAlertServiceOverviewViewModel(ISessionManager sessionManager)
        {
            _sessionManager = sessionManager ?? throw new ArgumentNullException(nameof(sessionManager));
            
            // Subscribe to property changes for all service options
            ServiceOptions.CollectionChanged += (s, e) =>
            {
                if (e.NewItems != null)
                {
                    foreach (ServiceOption item in e.NewItems)
                    {
                        item.PropertyChanged += ServiceOption_PropertyChanged;
                    }
                }
                if (e.OldItems != null)
                {
                    foreach (ServiceOption item in e.OldItems)
                    {
                        item.PropertyChanged -= ServiceOption_PropertyChanged;
                    }
                }
            };
            
            // Load services from the analysis results
            _ = LoadServicesAsync();
        }
        
        /// <summary>
        /// Handles property changes on individual ServiceOption items.
        /// </summary>
        private void ServiceOption_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Only a change to selected is acted on; the item being deselected raises IsSelected
            // with false and is ignored.
            if (e.PropertyName == nameof(ServiceOption.IsSelected) && sender is ServiceOption service && service.IsSelected)
            {
                // Keep SelectedService and the shared session selection in sync.
                SelectedService = service;
                _sessionManager.UpdateSelectedRiskService(service);
            }
        }

        private void ExecuteToggleExpand()
        {
            IsExpanded = !IsExpanded;
        }

        /// <summary>
        /// Expansion only shows the other services, so it is allowed only when there is more than
        /// one.
        /// </summary>
        private bool CanExecuteToggleExpand()
        {
            // Only allow expansion if there are services to show
            return ServiceOptions.Count > 1;
        }

        private void ExecuteToggleServiceExpand(object? parameter)
        {
            if (parameter is ServiceOption serviceOption)
            {
                serviceOption.IsExpanded = !serviceOption.IsExpanded;
            }
        }

        /// <summary>
        /// Loads service overview data from the analysis results.
        /// </summary>
        private async Task LoadServicesAsync()
        {
            // This method contains no await, so it runs to completion inside the constructor, and
            // IsLoading is false again before the constructor returns.
            try
            {
                IsLoading = true;

                // Try to load from analysis results
                var analysis = _sessionManager.CurrentRisingRiskAnalysis;

                // Real services replace the list only when the analysis has at least one;
                // otherwise sample data is shown.
                if (analysis?.RecommendedServices?.Any() == true)
                {
                    ServiceOptions.Clear();

                    foreach (var service in analysis.RecommendedServices)
                    {
                        var serviceName = service.Title;

                        var serviceOption = new ServiceOption
                        {
                            Name = serviceName,
                            Description = ExtractFirstSentence(service.Description) ?? string.Empty,
                            Tags = new ObservableCollection<string>(
                                service.Tags?.Select(ToTitleCase) ?? Enumerable.Empty<string>()),
                            ExpandedDetails = service.WhyRecommended?.Reason ?? string.Empty,
                            ListingId = service.ListingId ?? string.Empty
                        };

                        ServiceOptions.Add(serviceOption);
                    }

                    if (ServiceOptions.Any())
                    {
                        // The first recommended service becomes the default selection, both here
                        // and in the session.
                        SelectedService = ServiceOptions.First();
                        _sessionManager.UpdateSelectedRiskService(ServiceOptions.First());
                    }
                }
                else
                {
                    // Stub data for demonstration
                    LoadStubData();
                }

                // Notify UI of service option updates
                OnPropertyChanged(nameof(HasMultipleServices));
                OnPropertyChanged(nameof(ViewDetailsText));
            }
            catch (Exception)
            {
                // On error, load stub data for demonstration
                LoadStubData();
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Loads stub data for demonstration when no analysis results are available.
        /// </summary>
        private void LoadStubData()
        {
            // Sample ListingIds are numeric strings, so they pass the int check in
            // ProactiveAlertSeeMoreViewModel.LoadFormDataAsync.
            ServiceOptions.Clear();
            ServiceOptions.Add(new ServiceOption { 
                Name = "Good Gym", 
                Description = "Exercise on Referral",
                Tags = new ObservableCollection<string> { "Near patient", "High quality", "Fast response" },
                ExpandedDetails = "Good Gym combines fitness with community support, offering personalized exercise programs that help build strength and confidence while connecting with others.",
                ListingId = "5316"
            });
            ServiceOptions.Add(new ServiceOption { 
                Name = "Active Lives", 
                Description = "Community Fitness",
                Tags = new ObservableCollection<string> { "Fast response", "Experienced staff" },
                ExpandedDetails = "Active Lives provides accessible fitness activities in local community settings, designed to accommodate all fitness levels with professional guidance and support.",
                ListingId = "1234"
            });
            ServiceOptions.Add(new ServiceOption { 
                Name = "Wellbeing Hub", 
                Description = "Holistic Health Support",
                Tags = new ObservableCollection<string> { "Near patient", "Comprehensive care" },
                ExpandedDetails = "Wellbeing Hub offers integrated health services including mental health support, nutrition advice, and social activities to promote overall wellness.",
                ListingId = "5678"
            });
            SelectedService = ServiceOptions.First();
            OnPropertyChanged(nameof(HasMultipleServices));
            OnPropertyChanged(nameof(ViewDetailsText));
        }

        /// <summary>
        /// Extracts the first sentence from an HTML description for the collapsed view.
        /// Strips HTML tags and returns text up to the first sentence-ending punctuation.
        /// </summary>
        private static string? ExtractFirstSentence(string? htmlDescription)
        {
            // Returns null for blank input; the caller turns that into an empty description.
            if (string.IsNullOrWhiteSpace(htmlDescription))
                return null;

            // Strip HTML tags
            var plainText = System.Text.RegularExpressions.Regex.Replace(htmlDescription, "<.*?>", string.Empty);

            // Find first sentence (up to first . ! or ?)
            var match = System.Text.RegularExpressions.Regex.Match(plainText, @"^[^.!?]+[.!?]");
            if (match.Success)
                return match.Value.Trim();

            // If no sentence-ending punctuation found, truncate at 100 chars
            if (plainText.Length <= 100)
                return plainText.Trim();

            return plainText.Substring(0, 100).Trim() + "...";
        }

        /// <summary>
        /// Converts a string to title case (capitalizes first letter of each word).
        /// </summary>
        private static string ToTitleCase(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return text;
            return System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text.ToLower());
        }

        /// <summary>
        /// Gets the service description (ServiceType) based on service name.
        /// </summary>
        private static string GetServiceDescription(string serviceName)
        {
            return serviceName switch
            {
                "Good Gym" => "Exercise on Referral",
                "Active Lives" => "Community Fitness",
                "Wellbeing Hub" => "Holistic Health Support",
                "Walking Groups" => "Social Walking Activities",
                "Community Centre" => "Local Community Support",
                _ => "Community Service"
            };
        }

        /// <summary>
        /// Gets the service tags based on service name.
        /// </summary>
        private static ObservableCollection<string> GetServiceTags(string serviceName)
        {
            return serviceName switch
            {
                "Good Gym" => new ObservableCollection<string> { "Near patient", "High quality", "Fast response" },
                "Active Lives" => new ObservableCollection<string> { "Fast response", "Experienced staff" },
                "Wellbeing Hub" => new ObservableCollection<string> { "Near patient", "Comprehensive care" },
                "Walking Groups" => new ObservableCollection<string> { "Near patient", "Social" },
                "Community Centre" => new ObservableCollection<string> { "Fast response", "Local" },
                _ => new ObservableCollection<string> { "Community service" }
            };
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
