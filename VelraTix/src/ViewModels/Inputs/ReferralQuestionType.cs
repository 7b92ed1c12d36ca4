namespace VelraTix.ViewModels.Inputs;

/// <summary>
/// Referral question types for controlling InputsView behavior
/// </summary>
public enum ReferralQuestionType
{
    /// <summary>
    /// Values start at 1 and are fixed numbers that stored questions may rely on.
    /// </summary>
    Checkbox = 1,
    Text = 2,
    Dropdown = 3,
    Radio = 4,
    Select = 5,
    MultipleCheckbox = 6,
    Number = 7,
    TextArea = 8
}
