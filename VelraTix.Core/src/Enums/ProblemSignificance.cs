/*
 * Values start at one, so an unset field (zero) matches neither Major nor Minor.
 */
namespace VelraTix.Core.Enums
{
    public enum ProblemSignificance
    {
        Major = 1,
        Minor = 2
    }
}
