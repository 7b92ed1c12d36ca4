/*
 * Presents a referral question as a dropdown. Each constructor copies only the enabled source
 * options into Options, and Selected holds the chosen one. Value exposes the chosen option's Value
 * string for saving. Setting Value looks up a matching option, which in turn toggles ShowLabel.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using VelraTix.Models.MidaTo;
using System.Collections.ObjectModel;

namespace VelraTix.ViewModels.Inputs
{
    public class DropdownOptionVM : ObservableObject
    {
        private string _value;
        private string _label;
        private bool _isEnabled;

        public string Value
        {
            get => _value;
            set => SetProperty(ref _value, value);
        }

        public string Label
        {
            get => _label;
            set => SetProperty(ref _label, value);
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set => SetProperty(ref _isEnabled, value);
        }
    }

    public class DropdownVM : ReferralBaseVM
    {
        public ObservableCollection<DropdownOptionVM> Options { get; set; } = new ObservableCollection<DropdownOptionVM>();

        private DropdownOptionVM _selected;
        public DropdownOptionVM Selected
        {
            get => _selected;
            set
            {
                // ShowLabel is true exactly when nothing is selected, and it is set before the
                // selection is stored.
                ShowLabel = value is null;
                SetProperty(ref _selected, value);
            }
        }

        private bool _showLabel = true;

		public bool ShowLabel
		{
			get => _showLabel;
			set => SetProperty(ref _showLabel, value);
		}

		public override object Value
        {
            get => Selected?.Value;
            // Matches on option Value, trimmed and case-insensitive, so " yes " selects an option
            // whose Value is "Yes". A null, non-string or unmatched value leaves Selected null, so
            // the label shows again.
            set => Selected = Options.Where(o => o.Value.Equals((value as string)?.Trim() ?? "", StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public DropdownVM(StandardReferralQuestion question) : base(question)
        {
            foreach (var option in question.Options)
            {
                if (option.IsEnabled)
                {
					Options.Add(new DropdownOptionVM { Value = option.Value, Label = option.Title, IsEnabled = option.IsEnabled });
				}
            }
        }
        public DropdownVM(CustomReferralQuestion question) : base(question)
        {
            foreach (var option in question.Options)
            {
                if (option.IsEnabled)
                {
                    // Custom options use their Title as both stored value and display label,
                    // whereas standard options keep a separate Value.
                    Options.Add(new DropdownOptionVM { Value = option.Title, Label = option.Title, IsEnabled = option.IsEnabled });
                }
            }
        }

        public override bool Validate()
        {
            if (Required)
            {
                // A selected option whose Value is empty still counts as unanswered.
                return !string.IsNullOrEmpty(Selected?.Value);
            } 
            else
            {
                return true;
            }
        }
    }
}
