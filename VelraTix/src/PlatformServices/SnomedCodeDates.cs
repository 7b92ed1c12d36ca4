using System.Globalization;
using VelraTix.Core.Models;

namespace VelraTix.PlatformServices;

/// <summary>
/// The date a coded entry was assigned, read from its AssignedDate text (ISO as SystmOne sends it,
/// or dd/MM/yyyy); null when absent or unreadable, so such entries sort last.
/// </summary>
internal static class SnomedCodeDates
{
    private static readonly string[] UkFormats = { "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy HH:mm", "dd/MM/yyyy" };

    extension(SnomedCode code)
    {
        public DateTime? GetDateTime =>
            string.IsNullOrWhiteSpace(code.AssignedDate) ? null
            : DateTime.TryParseExact(code.AssignedDate.Trim(), UkFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var uk) ? uk
            : DateTime.TryParse(code.AssignedDate.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out var iso) ? iso
            : null;
    }
}
