/*
 * Three-point feedback scale from Dissatisfied (zero) to Satisfied (two).
 */
namespace VelraTix.Core.Enums
{
    public enum SystemSettingsFeedback
    {
        Dissatisfied,
        Neutral,
        Satisfied
    }
}
