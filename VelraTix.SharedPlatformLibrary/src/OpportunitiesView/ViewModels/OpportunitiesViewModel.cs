using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;

namespace VelraTix.SharedPlatformLibrary.OpportunitiesView.ViewModels;

/// <summary>
/// Backing view-model for the Opportunities page.
/// </summary>
public class OpportunitiesViewModel : IPageViewModel
{
    public OpportunitiesViewModel()
    {
    }
}
