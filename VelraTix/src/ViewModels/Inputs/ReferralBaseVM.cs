/*
 * Defines the state every referral input view model shares and how it is filled from a question.
 * One constructor maps a standard question, whose label, form field and type come from its nested
 * Question. The other maps a custom question, whose label is its Title and which sets no form
 * field. Subclasses supply Value for saving and loading, and Validate for their answer rules.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using VelraTix.Models.MidaTo;

namespace VelraTix.ViewModels.Inputs
{
    public abstract class ReferralBaseVM : ObservableObject
    {
        private int _id;
        private bool _required;
        private bool _invalid;
        private ReferralQuestionType _questionType;
        private string _label;
		private string _formField;

		public int Id
        {
            get => _id;
            set => SetProperty(ref _id, value);
        }
        public bool Required { 
            get => _required;
            set => SetProperty(ref _required, value);
        }
        /// <summary>
        /// The shown subclasses only ever set this to false, when the user interacts with the
        /// input.
        /// </summary>
        public bool Invalid
        {
            get => _invalid;
            set => SetProperty(ref _invalid, value);
        }
        public ReferralQuestionType QuestionType
        {
            get => _questionType;
            set => SetProperty(ref _questionType, value);
        }
        public string Label
        {
            get => _label;
            set => SetProperty(ref _label, value);
        }
        public string FormField
        {
            get => _formField;
            set => SetProperty(ref _formField, value);
        }
        /// <summary>
        /// Records which constructor built the instance: false for a standard question, true for a
        /// custom one.
        /// </summary>
        public bool IsCustom { get; private set; }

        public abstract object Value { get; set; }

        /// <summary>
        /// Leaves every property at its default, so IsCustom is false.
        /// </summary>
        public ReferralBaseVM() { }

        public ReferralBaseVM(StandardReferralQuestion question)
        {
            Id = question.Id;
            Required = question.IsRequired;
            // The numeric type id is cast straight to the enum, so an id with no named member
            // still yields that numeric value.
            QuestionType = (ReferralQuestionType)question.Question.ReferralQuestionTypeId;
            Label = question.Question.Label;
            FormField = question.Question.FormField;
            IsCustom = false;
        }

        public ReferralBaseVM(CustomReferralQuestion question)
        {
            Id = question.Id;
            Required = question.IsRequired;
            // Custom questions carry their type id directly, not through a nested Question.
            QuestionType = (ReferralQuestionType)question.CustomReferralQuestionTypeId;
            Label = question.Title;
            IsCustom = true;
        }

        public abstract bool Validate();
    }
}
