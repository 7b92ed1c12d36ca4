/*
 * Size options from Small (zero, the default) to Expanded (four).
 */
namespace VelraTix.Core.Enums
{
    public enum SystemSettingsSize
    {
        Small,
        Medium,
        Large,
        XL,
        Expanded
    }
}
