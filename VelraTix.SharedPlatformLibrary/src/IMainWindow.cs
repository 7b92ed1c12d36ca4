using VelraTix.Core.Models;

namespace VelraTix.SharedPlatformLibrary;

/// <summary>The program's main window, as the rest of the program reaches it.</summary>
public interface IMainWindow
{
    List<SnomedCode> GetSnomedCodes(string listingId = "");
    void OpenReferral(object listing, string type, bool open_details_window = true);
    VelraTix.Core.Enums.ClinicalSystem ClinicalSystem { get; }
}
