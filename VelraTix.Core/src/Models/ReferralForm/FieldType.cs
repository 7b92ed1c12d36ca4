/*
 * Form field input kinds; Checkbox is the zero default because it is the first member.
 */
namespace VelraTix.Core.Models.ReferralForm
{
    public enum FieldType
    {
        Checkbox,
        Text,
        TextArea,
        Date,
        MultiCheckbox
    }
}
