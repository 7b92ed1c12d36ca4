/*
 * Two-valued problem status; Active is the zero default because it is the first member.
 */
namespace VelraTix.Core.Enums
{
    public enum ProblemStatus
    {
        Active,
        Inactive
    }
}
