/*
 * Choice between signposting and referring; Signpost is the zero default.
 */
namespace VelraTix.Core.Enums
{
    public enum SignpostReferEnum
    {
        Signpost,
        Refer
    }
}
