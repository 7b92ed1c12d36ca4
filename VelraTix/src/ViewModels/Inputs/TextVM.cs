using VelraTix.Models.MidaTo;

namespace VelraTix.ViewModels.Inputs
{
    /// <summary>
    /// A single-line text answer. It can offer a tick box (for example "Don't know") that answers
    /// a required question in place of the text.
    /// </summary>
    public class TextVM : ReferralBaseVM
    {
        private string _text;
        private string _checkboxOptionLabel;
        private bool _checkboxVisible;
        private bool _checkboxChecked;

        public string Text
        {
            get => _text;
            set
            {
                Invalid = false;
                SetProperty(ref _text, value);
            }
        }

        public string CheckboxOptionLabel
        {
            get => _checkboxOptionLabel;
            set => SetProperty(ref _checkboxOptionLabel, value);
        }

        public bool CheckboxVisible
        {
            get => _checkboxVisible;
            set => SetProperty(ref _checkboxVisible, value);
        }

        public bool CheckboxChecked
        {
            get => _checkboxChecked;
            set
            {
                Invalid = false;
                SetProperty(ref _checkboxChecked, value);
            }
        }

        public override object Value
        {
            get => Text;
            set => Text = (string)value;
        }

        public TextVM(StandardReferralQuestion question) : base(question) { }

        public TextVM(CustomReferralQuestion question) : base(question) { }

        public override bool Validate()
        {
            if (!Required)
                return true;

            return !string.IsNullOrEmpty(Text) || (CheckboxVisible && CheckboxChecked);
        }
    }
}
