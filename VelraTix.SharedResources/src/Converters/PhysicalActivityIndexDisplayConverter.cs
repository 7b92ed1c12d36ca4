using System;
using System.Globalization;
using System.Windows.Data;
using VelraTix.Core.Models;

namespace VelraTix.SharedResources.Converters
{
    /// <summary>
    /// Maps an activity-level code to a short label using only its Title text. An unrecognised
    /// title gives an empty string.
    /// </summary>
    public class PhysicalActivityIndexDisplayConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not SnomedCode code || !code.IsValid())
                return string.Empty;

            // Map known SNOMED terms to user-friendly strings:
            // "Patient categorised as physically inactive"
            // "Patient categorised as moderately inactive"
            // "Patient categorised as moderately active"
            // "Patient categorised as physically active"

            var term = code.Title?.ToLower() ?? "";

            // Order matters: "moderately" is excluded first, because "inactive" and "active" are
            // both substrings of the moderate terms.
            if (term.Contains("inactive") && !term.Contains("moderately"))
                return "Inactive";
            if (term.Contains("moderately inactive"))
                return "Moderately Inactive";
            if (term.Contains("moderately active"))
                return "Moderately Active";
            // This only runs after the earlier checks fail. Since "inactive" contains "active",
            // any inactive title has already returned above.
            if (term.Contains("active") && !term.Contains("moderately")) // 'physically active'
                return "Active";

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
