using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels
{
    /// <summary>
    /// ViewModel representing a service that can be used for signposting.
    /// </summary>
    public class SignPostServiceViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Only IsSelected skips the notification when the value is unchanged; Name and ListingId
        /// notify on every set.
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// Gets or sets the name of the service.
        /// </summary>
        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        /// <summary>
        /// Gets or sets the listing ID of the service.
        /// </summary>
        public string ListingId
        {
            get => _listingId;
            set
            {
                _listingId = value;
                OnPropertyChanged(nameof(ListingId));
            }
        }

        /// <summary>
        /// Gets or sets whether this service is selected for signposting.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    OnPropertyChanged(nameof(IsSelected));
                }
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Both fields start as empty strings, so they are null only if null is assigned.
        /// </summary>
        private string _name = string.Empty;
        private string _listingId = string.Empty;
    }
}
