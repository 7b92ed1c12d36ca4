/*
 * Hosts a selection dialog whose bindings use a view model built from the session manager. Done
 * saves that view model's selections and closes with a true result, while Close returns false
 * without saving.
 */
using System.Windows;
using System.Windows.Controls;
using VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels;
using VelraTix.SessionManager.Interface;

namespace VelraTix.SharedPlatformLibrary.RisingRisk
{
    public partial class SnomedCodesWindow : Window
    {
        private readonly SnomedCodesViewModel _viewModel;

        public SnomedCodesWindow(ISessionManager sessionManager)
        {
            InitializeComponent();
            _viewModel = new SnomedCodesViewModel(sessionManager);
            DataContext = _viewModel;
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void DoneButton_Click(object sender, RoutedEventArgs e)
        {
            // Save selections before closing
            _viewModel.SaveSelectedCodes();
            
            // True tells a ShowDialog caller that the selections were saved before closing.
            DialogResult = true;
            Close();
        }
    }
}
