/*
 * Pressing Enter in the inner text box starts the marketplace load on a ListingsVM data context,
 * but only while ShowOnlineServices is true; the returned task is not awaited.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace VelraTix.Controls.Inputs;

public partial class Search : UserControl
{
    public Search()
    {
        InitializeComponent();
    }

    private void UIElement_OnKeyDown(object sender, KeyEventArgs e)
    {
        if (sender is not TextBox)
            return;

        if (DataContext is ViewModels.ListingsVM viewModel
        && e.Key == Key.Enter
        && viewModel.ShowOnlineServices)
            viewModel.LoadMarketplaceServicesCommand.ExecuteAsync(null);
    }
}
