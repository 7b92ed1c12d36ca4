/*
 * Behaviour levels; Silent is zero, so an unset value means Silent.
 */
namespace VelraTix.Core.Enums
{
    public enum SystemSettingsBehaviour
    {
        Silent,
        Quiet,
        Normal
    }
}
