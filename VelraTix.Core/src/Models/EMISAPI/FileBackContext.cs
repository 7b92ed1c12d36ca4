/*
 * Bundles patient, organisation, user and record time; the reference properties start null despite
 * their non-nullable types.
 */
namespace VelraTix.Core.Models.EMISAPI;

public class FileBackContext
{
    public ALTATECPatient Patient { get; set; } = null!;
    public AltatecOrganisation Organization { get; set; } = null!;
    public AltatecUser User { get; set; } = null!;
    public DateTime RecordDateTime { get; set; }
}
