/*
 * Window open positions; Left is the zero default and Centre is four.
 */
namespace VelraTix.Core.Enums
{
    public enum WindowOpenPosition
    {
        Left,
        Right,
        Top,
        Bottom,
        Centre
    }
}
