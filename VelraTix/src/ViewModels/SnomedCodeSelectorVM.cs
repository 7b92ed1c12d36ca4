using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using VelraTix.Core.Models;
using VelraTix.PlatformServices;

namespace VelraTix.ViewModels;

/// <summary>
/// The SNOMED codes offered with a referral or signpost. The codes come from MidaTo for the given
/// listing ids (cache first); the user ticks the ones that apply and chooses whether they also go
/// into the clinical record.
/// </summary>
public partial class SnomedCodeSelectorVM : ObservableObject, IDisposable
{
    private readonly MidaToService _joy;

    [ObservableProperty] private bool _addToClinicalRecord;

    public SnomedCodeSelectorVM(MidaToService joy)
    {
        _joy = joy;
    }

    public ObservableCollection<SnomedCode> SnomedCodes { get; } = new();

    public List<SnomedCode> SelectedCodes => SnomedCodes.Where(c => c.IsSelected).ToList();

    /// <summary>
    /// Replaces the offered codes with those of the listings, e.g. "12" or "12,40,7".
    /// </summary>
    public async Task LoadSnomedCodes(string listingIds)
    {
        var codes = await _joy.GetSnomedCodesWithCache(listingIds);
        SnomedCodes.Clear();
        foreach (var code in codes)
            SnomedCodes.Add(code);
    }

    public void Dispose()
    {
        SnomedCodes.Clear();
    }
}
