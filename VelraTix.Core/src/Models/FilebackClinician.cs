/*
 * Snapshots a clinician's identity and job role for a fileback. Capture turns a null user into
 * null and each null field into an empty string, so a record built by Capture carries no null
 * strings.
 */
namespace VelraTix.Core.Models
{
    public sealed record FilebackClinician(
        string Identifier,
        string Email,
        string Title,
        string FirstName,
        string LastName,
        string JobRole
    )
    {
        public static FilebackClinician Capture(User clinician)
        {
            if (clinician is null)
            {
                return null;
            }
            return new FilebackClinician(
                clinician.Identifier ?? string.Empty,
                clinician.Email ?? string.Empty,
                clinician.Title ?? string.Empty,
                clinician.FirstName ?? string.Empty,
                clinician.LastName ?? string.Empty,
                clinician.JobRole ?? string.Empty
            );
        }
    }
}
