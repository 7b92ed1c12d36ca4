/*
 * Two-state open/closed flag; Open is the default because it is the first member.
 */
namespace VelraTix.Core.Enums
{
    public enum CollapsedState
    {
        Open,
        Closed
    }
}
