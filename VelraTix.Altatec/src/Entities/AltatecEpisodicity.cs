/*
 * Episode kinds with explicit values; Unknown is 0, the default.
 */
namespace VelraTix.Altatec.Entities;

public enum AltatecEpisodicity
{
    Unknown = 0,
    First = 1,
    New = 2,
    Review = 3,
}
