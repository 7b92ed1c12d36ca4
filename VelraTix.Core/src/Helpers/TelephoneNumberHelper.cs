using VelraTix.Core.Models;

namespace VelraTix.Core.Helpers;

public static class TelephoneNumberHelper
{
    /// <summary>
    /// The patient's telephone numbers (main, alternate, work), spaces removed, empty ones and
    /// repeats dropped, in that order.
    /// </summary>
    public static List<string> GetUniqueNumbersForPatient(Patient patient)
    {
        var numbers = new List<string>();
        if (patient == null)
        {
            return numbers;
        }

        foreach (var number in new[] { patient.PhoneNumber, patient.AlternateNumber, patient.WorkNumber })
        {
            var cleaned = string.Concat((number ?? string.Empty).Where(c => !char.IsWhiteSpace(c)));
            if (cleaned.Length > 0 && !numbers.Contains(cleaned))
            {
                numbers.Add(cleaned);
            }
        }

        return numbers;
    }
}
