/*
 * Code-behind for the signposting loading screen. Its constructor only loads the XAML through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace VelraTix.Controls.Signposting
{
    /// <summary>
    /// Interaction logic for SignpostingLoadingScreen.xaml
    /// </summary>
    public partial class SignpostingLoadingScreen : UserControl
    {
        public SignpostingLoadingScreen()
        {
            InitializeComponent();
        }
    }
}
