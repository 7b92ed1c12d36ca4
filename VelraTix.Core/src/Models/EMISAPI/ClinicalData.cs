/*
 * Holds event, problem and examination code lists plus a SeenCodes string set; all are get-only
 * yet mutable.
 */
namespace VelraTix.Core.Models.EMISAPI;

public class ClinicalData
{
    public List<SnomedCode> ClinicalEvents { get; } = new();
    public List<SnomedCode> ProblemCodes { get; } = new();
    public HashSet<string> SeenCodes { get; } = new();
    public List<SnomedCode> ExaminationEvents { get; } = new();
}
