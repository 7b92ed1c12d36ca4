using VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.Views
{
    /// <summary>
    /// Interaction logic for ProactiveAlertServiceOverview.xaml
    /// </summary>
    public partial class ProactiveAlertServiceOverview : UserControl
    {
        /// <summary>
        /// Allow radio buttons to be selected and unselected by click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Handling the preview event stops the button's own click logic from running, so the
            // check state is set directly below instead.
            e.Handled = true;
            if (sender is RadioButton rb)
            {
                rb.IsChecked = rb.IsChecked != true;
            }
        }

        public ProactiveAlertServiceOverview(ProactiveAlertServiceOverviewViewModel model)
        {
            InitializeComponent();
            DataContext = model;
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // On .NET 6, UseShellExecute defaults to false and a URL cannot start as a process;
            // the shell opens the default browser.
            try
            {
                // See https://stackoverflow.com/a/20560959
                Process.Start(new ProcessStartInfo { FileName = e.Uri.AbsoluteUri, UseShellExecute = true });
                // Handled only when the launch does not throw.
                e.Handled = true;
            }
            catch (Exception)
            {
                // We don't want to crash if the browser fails in some way
            }
        }
    }
}
