/*
 * Shows the slippage analytics view, binding it to the view model supplied by the caller once the
 * XAML has loaded.
 */
using VelraTix.SharedPlatformLibrary.Controls;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.Analytics;

/// <summary>
/// Interaction logic for SlippageAnalyticsWindow.xaml
/// </summary>
public partial class SlippageAnalyticsWindow : BaseWindow
{
    public SlippageAnalyticsWindow(SlippageAnalyticsViewModel model)
    {
        InitializeComponent();

        DataContext = model;
    }
}
