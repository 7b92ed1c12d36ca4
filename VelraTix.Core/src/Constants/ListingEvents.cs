/*
 * Metric names that count how many listings were pulled and how many were returned.
 */
namespace VelraTix.Core.Constants;

public static class ListingEvents
{
    public const string ListingsPulledCount = "listings_pulled_count";
    public const string ListingsReturnedCount = "listings_returned_count";
}
