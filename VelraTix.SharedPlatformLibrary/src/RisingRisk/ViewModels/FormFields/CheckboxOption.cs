/*
 * A bindable checkbox choice where only IsChecked raises PropertyChanged, so Id, Title, Value and
 * IsEnabled are not pushed to a bound view when they change later.
 */
using System.ComponentModel;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels.FormFields
{
    public class CheckboxOption : INotifyPropertyChanged
    {
        public int Id { get; set; }
        public string? Title { get; set; } = string.Empty;
        public string Value { get; set; } = string.Empty;
        public bool IsEnabled { get; set; } = true;

        private bool _isChecked;
        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                // Notifies only on a real change, so setting the same state twice raises the event
                // once.
                if (_isChecked != value)
                {
                    _isChecked = value;
                    OnPropertyChanged(nameof(IsChecked));
                }
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
