/*
 * Adds string GUID and RefId, both defaulting to empty, to User.
 */
namespace VelraTix.Core.Models.EMISAPI;

public class AltatecUser : User
{
    public string GUID { get; set; } = string.Empty;
    public string RefId { get; set; } = string.Empty;
}
