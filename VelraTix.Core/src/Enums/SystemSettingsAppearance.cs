/*
 * Appearance setting values; ClinicalSystemOpen is zero, and standard and financial keep lowercase
 * names.
 */
namespace VelraTix.Core.Enums
{
    public enum SystemSettingsAppearance
    {
        ClinicalSystemOpen,
        PatientSelection,
        TaskbarIconClick,
        AlwaysVisible,
        RespectLaunchOptions, // AltatecAppearance enum
        standard,
        financial
    }
}
