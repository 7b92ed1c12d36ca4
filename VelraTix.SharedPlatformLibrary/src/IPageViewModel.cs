// Its users (001 OpportunitiesViewModel, 017 page view models) import VelraTix.Core.Interfaces.
namespace VelraTix.Core.Interfaces;

/// <summary>A page shown inside the details window's page stack.</summary>
public interface IPageViewModel
{
}
