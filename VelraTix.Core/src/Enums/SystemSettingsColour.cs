/*
 * Colour choices; OriginalJoy is the zero default because it is the first member.
 */
namespace VelraTix.Core.Enums
{
    public enum SystemSettingsColour
    {
        OriginalJoy,
        Blue,
        Green,
        Orange,
        Violet,
        White,
        Black
    }
}
