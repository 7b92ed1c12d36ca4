/*
 * Holds a referral answer entered as text in a number field, checked only for presence.
 */
using CommunityToolkit.Mvvm.Input;
using VelraTix.Core.Models;
using VelraTix.Models.MidaTo;
using System.Windows.Input;

namespace VelraTix.ViewModels.Inputs
{
    public class NumberVM : ReferralBaseVM
    {
		private string _number;
        /// <summary>
        /// Created on first access and then reused, so every read returns the same command
        /// instance.
        /// </summary>
        private ICommand _gotFocusCommand;

        public string Number
        {
            get => _number;
            // Changing the text does not clear Invalid. That happens only when GotFocusCommand
            // runs.
            set => SetProperty(ref _number, value);
        }

        public override object Value { 
            get => Number;
            // A non-string value throws on the cast, while null is stored as null.
            set => Number = (string)value;
        }

        public ICommand GotFocusCommand
        {
            get
            {
                if (_gotFocusCommand == null)
                {
                    _gotFocusCommand = new RelayCommand(
                        () =>
                        {
                            Invalid = false;
                        });
                }

                return _gotFocusCommand;
            }
        }

		public NumberVM(StandardReferralQuestion question) : base(question) { }

        public NumberVM(CustomReferralQuestion question) : base(question) { }

        public override bool Validate()
        {
            if (Required)
            {
				// Any non-empty text passes, whitespace included, and the content is not checked
				// to be numeric.
				return (!string.IsNullOrEmpty(Number));
            }
            else
            {
                return true;
            }
        }
    }
}
