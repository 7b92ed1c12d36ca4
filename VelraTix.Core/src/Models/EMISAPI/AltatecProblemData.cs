/*
 * A problem's SNOMED code plus its assigned date kept as text.
 */
namespace VelraTix.Core.Models.EMISAPI;

public class AltatecProblemData
{
    public SnomedCode Code { get; set; } = new SnomedCode();
    public string AssignedDate { get; set; } = string.Empty;
}
