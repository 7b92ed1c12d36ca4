/*
 * Base for editable form fields that validate themselves on each change to Value and report the
 * result through IsValid and ErrorMessage, raising PropertyChanged for each. Assigning a different
 * Value raises its own notification first and only then runs Validate, so a listener on Value
 * still sees the previous validity until Validate updates it. Subclasses can override Value and
 * Validate. FieldTypeId, FormField and the other plain properties carry no notification.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels.FormFields
{
    public abstract class FormFieldViewModel : INotifyPropertyChanged
    {
        public int Id { get; set; }
        public string Label { get; set; } = string.Empty;
        public bool IsRequired { get; set; }
        public int FieldTypeId { get; set; }
        public string FormField { get; set; } = string.Empty;
        /// <summary>
        /// Applied case-insensitively, and only to non-blank values; a blank or whitespace pattern
        /// turns the pattern check off.
        /// </summary>
        public string ValidationPattern { get; set; }

        private string _value = string.Empty;
        public virtual string Value
        {
            get => _value;
            set
            {
                if (_value != value)
                {
                    _value = value;
                    OnPropertyChanged(nameof(Value));
                    Validate();
                }
            }
        }

        private bool _isValid = true;
        public bool IsValid
        {
            get => _isValid;
            set
            {
                if (_isValid != value)
                {
                    _isValid = value;
                    OnPropertyChanged(nameof(IsValid));
                }
            }
        }

        private string _errorMessage = string.Empty;
        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                if (_errorMessage != value)
                {
                    _errorMessage = value;
                    OnPropertyChanged(nameof(ErrorMessage));
                }
            }
        }

        public virtual void Validate()
        {
            // Required-and-blank takes priority over the pattern. An existing ErrorMessage is
            // kept, so a message set earlier, such as the format message, stays in place of
            // "{Label} is required".
            if (IsRequired && string.IsNullOrWhiteSpace(Value))
            {
                IsValid = false;
                ErrorMessage = string.IsNullOrEmpty(ErrorMessage) ? $"{Label} is required" : ErrorMessage;
            }
            else if (!string.IsNullOrWhiteSpace(ValidationPattern) && !string.IsNullOrWhiteSpace(Value))
            {
                try
                {
                    // The pattern is compiled on every call. For example, "abc" against "^[0-9]+$"
                    // fails and sets "{Label} format is invalid", unless a message is already
                    // present.
                    var regex = new Regex(ValidationPattern, RegexOptions.IgnoreCase);
                    if (!regex.IsMatch(Value))
                    {
                        IsValid = false;
                        if (string.IsNullOrEmpty(ErrorMessage))
                        {
                            ErrorMessage = $"{Label} format is invalid";
                        }
                    }
                    else
                    {
                        IsValid = true;
                        ErrorMessage = string.Empty;
                    }
                }
                catch (Exception)
                {
                    // If regex is invalid, treat as valid to avoid breaking the form
                    IsValid = true;
                    ErrorMessage = string.Empty;
                }
            }
            else
            {
                // Reached when the value is blank but optional, or when no pattern is set; either
                // way any earlier error is cleared.
                IsValid = true;
                ErrorMessage = string.Empty;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
