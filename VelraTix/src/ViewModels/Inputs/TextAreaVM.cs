using VelraTix.Models.MidaTo;

namespace VelraTix.ViewModels.Inputs
{
    /// <summary>
    /// A multi-line text answer; the label can be hidden where the section title says it all.
    /// </summary>
    public class TextAreaVM : ReferralBaseVM
    {
        private string _text;
        private bool _showLabel = true;

        public string Text
        {
            get => _text;
            set
            {
                Invalid = false;
                SetProperty(ref _text, value);
            }
        }

        public bool ShowLabel
        {
            get => _showLabel;
            set => SetProperty(ref _showLabel, value);
        }

        public override object Value
        {
            get => Text;
            set => Text = (string)value;
        }

        public TextAreaVM(StandardReferralQuestion question) : base(question) { }

        public TextAreaVM(CustomReferralQuestion question) : base(question) { }

        public override bool Validate()
        {
            if (!Required)
                return true;

            return !string.IsNullOrEmpty(Text);
        }
    }
}
