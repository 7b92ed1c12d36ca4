using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels.FormFields
{
    /// <summary>A yes/no field; its value is "true" when ticked and empty otherwise.</summary>
    public class CheckboxFieldViewModel : FormFieldViewModel
    {
        private bool _isChecked;
        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                if (_isChecked == value) return;
                _isChecked = value;
                OnPropertyChanged(nameof(IsChecked));
                Value = value ? "true" : string.Empty;
            }
        }
    }

    /// <summary>A one-line text field.</summary>
    public class TextFieldViewModel : FormFieldViewModel
    {
        public string? Placeholder { get; set; }
    }

    /// <summary>A multi-line text field.</summary>
    public class TextAreaFieldViewModel : FormFieldViewModel
    {
        public string? Placeholder { get; set; }
        public double MinHeight { get; set; } = 80;
    }

    /// <summary>A date field; its value is the date as yyyy-MM-dd.</summary>
    public class DateFieldViewModel : FormFieldViewModel
    {
        private DateTime? _selectedDate;
        public DateTime? SelectedDate
        {
            get => _selectedDate;
            set
            {
                if (_selectedDate == value) return;
                _selectedDate = value;
                OnPropertyChanged(nameof(SelectedDate));
                Value = value?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) ?? string.Empty;
            }
        }
    }

    /// <summary>A set of options; its value is the ticked options' values, comma separated.</summary>
    public class MultiCheckboxFieldViewModel : FormFieldViewModel
    {
        private ObservableCollection<CheckboxOption> _options = new();
        public ObservableCollection<CheckboxOption> Options
        {
            get => _options;
            set
            {
                foreach (var option in _options) option.PropertyChanged -= OnOptionChanged;
                _options = value ?? new ObservableCollection<CheckboxOption>();
                foreach (var option in _options) option.PropertyChanged += OnOptionChanged;
                OnPropertyChanged(nameof(Options));
                Value = string.Join(",", _options.Where(o => o.IsChecked).Select(o => o.Value));
            }
        }

        private void OnOptionChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(CheckboxOption.IsChecked))
                Value = string.Join(",", _options.Where(o => o.IsChecked).Select(o => o.Value));
        }
    }
}
