/*
 * Medication name, last issue time and duration in days (a double).
 */
namespace VelraTix.Core.Models.EMISAPI;

public class AltatecMedicationInfo
{
    public string Name { get; set; } = string.Empty;
    public DateTime DateLastIssue { get; set; }
    public double DurationInDays { get; set; }
}
