/*
 * Presents a referral question as a single-choice list of radio options, plus an optional
 * free-text "Other" entry. Construction matches the multiple-checkbox view model: enabled options
 * sorted by title, "Other" appended last, and per-option PropertyChanged handlers. Ordinary
 * options clear Invalid and keep Selected pointing at the ticked option, while the Other option
 * toggles ShowOther. Value reads and writes the ticked option's label, Validate checks that an
 * answer and any Other text are present, and Dispose removes the handlers.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using VelraTix.Models.MidaTo;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace VelraTix.ViewModels.Inputs
{
    /// <summary>
    /// One radio choice. Label is both the shown text and the string returned through Value.
    /// </summary>
    public class RadioOptionVM : ObservableObject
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

    public class RadioVM : ReferralBaseVM, IDisposable
    {
        private bool _disposed = false;
       
        public ObservableCollection<RadioOptionVM> Options { get; set; } = new ObservableCollection<RadioOptionVM>();

        private bool _showOther;
        private string _other;

        public override object Value { 
            get {
                // Returns the first ticked option in list order. For Other this is the label
                // "Other", not the typed Other text.
                var selectedOption = Options.FirstOrDefault(option => option.Selected);
                if (selectedOption == null)
                {
                    return null;
                }
                return selectedOption.Label;
            }
            set
            {
                // Ticks the first option whose label equals the string without unticking any
                // others. An unmatched string changes nothing, and a non-string value throws on
                // the cast.
                var selectedOption = Options.FirstOrDefault(option => option.Label == (string)value);
                if (selectedOption != null)
                {
                    selectedOption.Selected = true;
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

        /// <summary>
        /// Kept in step by RadioOptionOnPropertyChanged, but not read by Value or Validate.
        /// </summary>
        private RadioOptionVM _selected;
        public RadioOptionVM Selected
        {
            get => _selected;
            set => SetProperty(ref _selected, value);
        }

        public RadioVM(StandardReferralQuestion question) : base(question)
        {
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
                        var optionMod = new RadioOptionVM { Label = option.Title };
                        optionMod.PropertyChanged += RadioOptionOnPropertyChanged;
                        Options.Add(optionMod);
                    }
                }
            }
            // This ensures that the Other option is at the end of the list
            if (hasOtherOption)
            {
                // Other is wired to OtherOptionVMOnPropertyChanged only, so ticking it alone
                // updates ShowOther but neither Selected nor Invalid.
                var otherOption = new RadioOptionVM { Label = "Other" };
                otherOption.PropertyChanged += OtherOptionVMOnPropertyChanged;
                Options.Add(otherOption);
            }
        }
        public RadioVM(CustomReferralQuestion question) : base(question)
        {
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
                        var optionMod = new RadioOptionVM { Label = option.Title };
                        optionMod.PropertyChanged += RadioOptionOnPropertyChanged;
                        Options.Add(optionMod);
                    }
                }
            }
			// This ensures that the Other option is at the end of the list
			if (hasOtherOption)
            {
				var otherOption = new RadioOptionVM { Label = "Other" };
                otherOption.PropertyChanged += OtherOptionVMOnPropertyChanged;
				Options.Add(otherOption);
			}
		}

        private void RadioOptionOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Invalid = false;

            // Picks the first ticked option in list order, or null when none is ticked. Other is
            // found here too when it is ticked alongside.
            Selected = Options.FirstOrDefault(o => o.Selected);
        }

        private void OtherOptionVMOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var option = sender as RadioOptionVM;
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
                // A required question fails when no option is ticked.
                var selectedOption = Options.FirstOrDefault(option => option.Selected);

                if (selectedOption == null)
                {
                    return false;
                }
            }

            // A ticked Other needs non-empty text even when the question is optional.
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

        protected virtual void Dispose(bool disposing)
        {
            // Guards against a second call. Afterwards both handlers are removed from every
            // option, which has no effect for the handler that option never had.
            if (_disposed)
            {
                return;
            }

            _disposed = true;

            if (disposing)
            {
                foreach (var option in Options)
                {
                    option.PropertyChanged -= RadioOptionOnPropertyChanged;
                    option.PropertyChanged -= OtherOptionVMOnPropertyChanged;
                }
            }
        }
    }
}
