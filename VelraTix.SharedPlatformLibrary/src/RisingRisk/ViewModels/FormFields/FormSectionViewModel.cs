/*
 * Groups form fields into a collapsible section whose status follows the validity of its required
 * fields. The constructor hooks the Fields collection so that a Value or IsValid change on any
 * added field reruns UpdateStatus. UpdateStatus sets Status to Optional, Completed or Required,
 * and the Status setter then announces every property derived from it. A small RelayCommand wraps
 * a delegate so the view can toggle IsExpanded.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels.FormFields
{
    public class FormSectionViewModel : INotifyPropertyChanged
    {
        private SectionStatus _status;
        private bool _isExpanded = true;

        public int SectionId { get; set; }
        public string Title { get; set; } = string.Empty;
        public ObservableCollection<FormFieldViewModel> Fields { get; set; } = new();

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                if (_isExpanded != value)
                {
                    _isExpanded = value;
                    OnPropertyChanged(nameof(IsExpanded));
                }
            }
        }

        public SectionStatus Status
        {
            get => _status;
            set
            {
                if (_status != value)
                {
                    _status = value;
                    // StatusText, StatusColor, IsComplete and CompletionStatusText are computed
                    // from Status and have no backing fields, so each must be announced here or
                    // bound views keep stale text and colour.
                    OnPropertyChanged(nameof(Status));
                    OnPropertyChanged(nameof(StatusText));
                    OnPropertyChanged(nameof(StatusColor));
                    OnPropertyChanged(nameof(IsComplete));
                    OnPropertyChanged(nameof(CompletionStatusText));
                }
            }
        }

        public string StatusText
        {
            get
            {
                return Status switch
                {
                    SectionStatus.Completed => "Completed",
                    SectionStatus.Required => "Required",
                    SectionStatus.Optional => "Optional",
                    _ => ""
                };
            }
        }

        public string StatusColor
        {
            get
            {
                return Status switch
                {
                    SectionStatus.Completed => "#4CAF50",   // Green
                    SectionStatus.Required => "#FF9800",    // Orange
                    SectionStatus.Optional => "#9E9E9E",    // Grey
                    _ => "#9E9E9E"                          // Grey (default)
                };
            }
        }

        public bool IsComplete => Status == SectionStatus.Completed;

        // Completion indicator shown alongside the section title
        public string CompletionStatusText
        {
            get
            {
                // For optional sections, don't show any status indicators
                if (Status == SectionStatus.Optional)
                    return string.Empty;

                // Completed gives "(Complete)"; Required, and any status other than Optional,
                // gives "(Incomplete)".
                return IsComplete ? "(Complete)" : "(Incomplete)";
            }
        }

        public FormSectionViewModel()
        {
            // Fields are hooked only through this handler, so they must be added to the existing
            // collection for their changes to update the section.
            Fields.CollectionChanged += (s, e) =>
            {
                // Subscribe to property changed events for new items
                if (e.NewItems != null)
                {
                    foreach (FormFieldViewModel field in e.NewItems)
                    {
                        field.PropertyChanged += Field_PropertyChanged;
                    }
                }

                // Unsubscribe from property changed events for removed items
                if (e.OldItems != null)
                {
                    foreach (FormFieldViewModel field in e.OldItems)
                    {
                        field.PropertyChanged -= Field_PropertyChanged;
                    }
                }
            };
        }

        private void Field_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Setting Value raises Value before the field revalidates, so UpdateStatus can run
            // twice for one edit: first with the old IsValid, then again if IsValid changes.
            if (e.PropertyName == nameof(FormFieldViewModel.Value) ||
                e.PropertyName == nameof(FormFieldViewModel.IsValid))
            {
                UpdateStatus();
            }
        }

        /// <summary>
        /// Builds a new command object on every read of the property.
        /// </summary>
        public ICommand ToggleExpandCommand => new RelayCommand(_ => IsExpanded = !IsExpanded);

        public void UpdateStatus()
        {
            // Example: required fields A (valid, "x") and B (blank) give Required. Once B is
            // filled and valid the result is Completed. A section with no required fields is
            // Optional whatever its values.
            bool hasRequiredFields = Fields.Any(f => f.IsRequired);
            if (!hasRequiredFields)
            {
                Status = SectionStatus.Optional;
                return;
            }

            // Non-blankness is checked as well as IsValid because IsValid starts true and only
            // changes when Value is set, so a required field never edited would otherwise count as
            // done.
            bool allRequiredFieldsValid = Fields.Where(f => f.IsRequired).All(f => f.IsValid && !string.IsNullOrWhiteSpace(f.Value));

            Status = allRequiredFieldsValid ? SectionStatus.Completed : SectionStatus.Required;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Func<object, bool> _canExecute;

        public RelayCommand(Action<object> execute, Func<object, bool> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            // Subscriptions are discarded, so this event is never raised.
            add { }
            remove { }
        }

        /// <summary>
        /// When no predicate was supplied, the command can always run.
        /// </summary>
        public bool CanExecute(object parameter) => _canExecute?.Invoke(parameter) ?? true;
        public void Execute(object parameter) => _execute(parameter);
    }
}
