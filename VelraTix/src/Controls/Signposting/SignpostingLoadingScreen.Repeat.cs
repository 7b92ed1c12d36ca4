/*
 * Code-behind for a WPF user control with no logic of its own; its constructor just builds the
 * layout declared in XAML.
 */
using System.Windows.Controls;
using static VelraTix.ViewModel.SignpostingViewModel;

namespace VelraTix.Controls.Signposting;

/// <summary>
///     Interaction logic for SignpostingLoadingScreen.xaml
/// </summary>
public partial class SignpostingLoadingScreen : UserControl
{
    #region --CONSTRUCTORS--
    public SignpostingLoadingScreen()
    {
        InitializeComponent();
    }
    #endregion
}
