/*
 * Presents a referral question as a list of checkboxes that allows several answers, plus an
 * optional free-text "Other" entry. Each constructor sorts the enabled options by title, keeps
 * "Other" out of the sort and appends it last. Ordinary options get a handler that clears Invalid
 * and refreshes NumSelected, while the Other option gets one that toggles ShowOther. Value turns
 * the ticked options into a list of strings for saving and ticks options back on when loading.
 * Dispose detaches the handlers so the options stop calling back into this view model.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using VelraTix.Models.MidaTo;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace VelraTix.ViewModels.Inputs
{
    /// <summary>
    /// One checkbox in the list. Label is both its display text and the string stored through
    /// Value.
    /// </summary>
    public class CheckboxOptionVM : ObservableObject
    {
        private bool _selected;
        private string _label;

        public bool Selected
        {
            get => _selected;
            set => SetProperty(ref _selected, value);
        }

        public string Label
        {
            get => _label;
            set => SetProperty(ref _label, value);
        }
    }

    public class MultipleCheckboxVM : ReferralBaseVM, IDisposable
    {
        /// <summary>
        /// Set on the first Dispose call so that later calls do nothing.
        /// </summary>
        private bool _disposed;

        public ObservableCollection<CheckboxOptionVM> Options { get; set; } = new ObservableCollection<CheckboxOptionVM>();

        private bool _showOther;
        private string _other;
        /// <summary>
        /// Count of ticked options, refreshed by CheckboxOptionOnPropertyChanged.
        /// </summary>
        private int _numSelected;

        public override object Value
        {
            get
            {
                // Example: with Alpha and Other ticked and Other text "Walk-in", the result is
                // ["Alpha", "Walk-in"]. The typed text takes the place of the "Other" label.
                var selectedItems = new List<string>();
                foreach (var option in Options)
                {
                    if (option.Selected)
                    {
                        if (option.Label == "Other")
                        {
                            selectedItems.Add(Other);
                        }
                        else
                        {
                            selectedItems.Add(option.Label);
                        }
                    }
                }
                // Returns null rather than an empty list when nothing is ticked.
                return selectedItems.Count == 0 ? null : selectedItems;
            }
            set
            {
                // Expects a List<string> or null, and null ticks nothing. Matching labels are only
                // ever ticked on, options already ticked are never cleared, and strings with no
                // matching label are skipped.
                foreach (string selection in (List<string>)value ?? new List<string>())
                {
                    var selectedOption = Options.FirstOrDefault(option => option.Label == selection);
                    if (selectedOption != null)
                    {
                        selectedOption.Selected = true;
                    }
                }
            }
        }

        public bool ShowOther
        {
            get => _showOther;
            set => SetProperty(ref _showOther, value);
        }

        public string Other
        {
            get => _other;
            set => SetProperty(ref _other, value);
        }

        public int NumSelected
        {
            get => _numSelected;
            set => SetProperty(ref _numSelected, value);
        }

        public MultipleCheckboxVM(StandardReferralQuestion question) : base(question)
        {
            // Titles are sorted with the default string comparer. A disabled "Other" option is
            // skipped like any other disabled option.
            var sortedOptions = question.Options.OrderBy(q => q.Title);
            bool hasOtherOption = false;
            foreach (var option in sortedOptions)
            {
                if (option.IsEnabled)
                {
                    if (option.Title == "Other")
                    {
                        // Only a flag is kept here, so the Other entry can be added after the
                        // sorted loop.
                        hasOtherOption = true;
                    }
                    else
                    {
                        var optionMod = new CheckboxOptionVM { Label = option.Title };
                        optionMod.PropertyChanged += CheckboxOptionOnPropertyChanged;
                        Options.Add(optionMod);
                    }
                }
            }
            // This ensures that the Other option is at the end of the list
            if (hasOtherOption)
            {
                // Other is wired to OtherOptionVMOnPropertyChanged instead of the count handler.
                // Toggling it alone therefore updates ShowOther but neither NumSelected nor
                // Invalid.
                var otherOption = new CheckboxOptionVM { Label = "Other" };
                otherOption.PropertyChanged += OtherOptionVMOnPropertyChanged;
                Options.Add(otherOption);
            }
        }

        public MultipleCheckboxVM(CustomReferralQuestion question) : base(question)
        {
            // Built the same way as the standard-question overload, from the custom question's
            // options.
            var sortedOptions = question.Options.OrderBy(q => q.Title);
            bool hasOtherOption = false;
            foreach (var option in sortedOptions)
            {
                if (option.IsEnabled)
                {
                    if (option.Title == "Other")
                    {
                        hasOtherOption = true;
                    }
                    else
                    {
                        var optionMod = new CheckboxOptionVM { Label = option.Title };
                        optionMod.PropertyChanged += CheckboxOptionOnPropertyChanged;
                        Options.Add(optionMod);
                    }
                }
            }
            // This ensures that the Other option is at the end of the list
            if (hasOtherOption)
            {
                var otherOption = new CheckboxOptionVM { Label = "Other" };
                otherOption.PropertyChanged += OtherOptionVMOnPropertyChanged;
                Options.Add(otherOption);
            }
        }

        private void CheckboxOptionOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Runs on any property change of an ordinary option, Label included, and clears the
            // invalid mark.
            Invalid = false;

            // The count covers every option, including Other when it is ticked.
            var selectedCount = Options.Count(o => o.Selected);
            NumSelected = selectedCount;
        }

        private void OtherOptionVMOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var option = sender as CheckboxOptionVM;
            // Only Selected changes matter here, and ShowOther mirrors whether Other is ticked.
            if (e.PropertyName == "Selected")
            {
                ShowOther = option.Selected;
            }
        }

        public override bool Validate()
        {
            if (Required)
            {
                // A required question needs at least one ticked option, and Other counts.
                var selectedOption = Options.FirstOrDefault(option => option.Selected);

                if (selectedOption == null)
                {
                    return false;
                }
            }

            // Whether or not the question is required, a ticked Other must have non-empty text. An
            // optional question with Other ticked and left blank still fails.
            var selectedOtherOption = Options.Any(option => option.Label == "Other" && option.Selected);

            if (selectedOtherOption)
            {
                return !string.IsNullOrEmpty(Other);
            }
            else return true;

        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The _disposed flag makes repeated calls no-ops. Both handlers are removed from every
        /// option, and removing one that was never attached has no effect, so the loop does not
        /// need to tell Other apart.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            _disposed = true;

            if (disposing)
            {
                foreach (var option in Options)
                {
                    option.PropertyChanged -= CheckboxOptionOnPropertyChanged;
                    option.PropertyChanged -= OtherOptionVMOnPropertyChanged;
                }
            }
        }
    }
}
