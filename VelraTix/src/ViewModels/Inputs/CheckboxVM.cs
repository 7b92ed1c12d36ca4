/*
 * Presents a yes/no referral question as one checkbox whose IsChecked feeds both the bound UI and
 * validation.
 */
using VelraTix.Models.MidaTo;

namespace VelraTix.ViewModels.Inputs
{
    public class CheckboxVM : ReferralBaseVM
    {
        private bool _isChecked;

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                // Ticking or unticking clears any earlier invalid mark before the new state is
                // stored.
                Invalid = false;
                SetProperty(ref _isChecked, value);
            }
        }

        public override object Value { 
            get => _isChecked;
            // Writes the field directly, so loading raises no change notification and leaves
            // Invalid as it is. A null or non-bool value throws on the unboxing cast.
            set => _isChecked = (bool)value;
        }

        public CheckboxVM(StandardReferralQuestion question) : base(question)
        {
        }

        public CheckboxVM(CustomReferralQuestion question) : base(question)
        {
        }


        public override bool Validate()
        {
            if (Required)
            {
                // A required checkbox passes only when ticked.
                return IsChecked == true;
            }
            else
            {
                return true;
            }
        }

    }
}
