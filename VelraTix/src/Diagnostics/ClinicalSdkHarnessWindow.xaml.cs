/*
 * Binds the harness view model as data context and disposes it, with its service scope, once the
 * window closes.
 */
using System.Windows;

namespace VelraTix.Diagnostics;

public partial class ClinicalSdkHarnessWindow : Window
{
    private readonly ClinicalSdkHarnessViewModel _viewModel;

    public ClinicalSdkHarnessWindow(ClinicalSdkHarnessViewModel viewModel)
    {
        InitializeComponent();
        _viewModel = viewModel;
        DataContext = viewModel;
        Closed += (_, _) => _viewModel.Dispose();
    }
}
