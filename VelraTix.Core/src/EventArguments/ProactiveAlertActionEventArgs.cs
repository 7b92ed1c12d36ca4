/*
 * Event data with an action type string and an optional Listing, null when omitted; both stay
 * settable.
 */
using VelraTix.Core.Models;

namespace VelraTix.Core.EventArguments;

public class ProactiveAlertActionEventArgs : EventArgs
{
    public ProactiveAlertActionEventArgs(string actionType, Listing? listing = null)
    {
        ActionType = actionType;
        Listing = listing;
    }

    public string ActionType { get; set; }
    public Listing? Listing { get; set; }
}
