/*
 * Immutable event data pairing a postcode string with its PostcodeType, which comes from the
 * statically imported FiltersData type.
 */
using static VelraTix.Core.Models.MidaTo.FiltersData;

namespace VelraTix.Core.EventArguments;

public class PostcodeChangedEventArgs : EventArgs
{
    public string Postcode { get; }
    public PostcodeType Type { get; }

    public PostcodeChangedEventArgs(string postcode, PostcodeType type)
    {
        Postcode = postcode;
        Type = type;
    }
}
