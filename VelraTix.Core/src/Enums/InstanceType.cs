namespace VelraTix.Core.Enums
{
    /// <summary>
    /// VelraTix is the default value, because it is the first member.
    /// </summary>
    public enum InstanceType
    {
        VelraTix,
        VelraTixUniversal
    }
}
