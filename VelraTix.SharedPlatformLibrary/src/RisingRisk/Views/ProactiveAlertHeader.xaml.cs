using System.Windows.Controls;
using VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.Views
{
    /// <summary>
    /// Header component for Proactive Alert Window
    /// Contains title label and close button
    /// </summary>
    public partial class ProactiveAlertHeader : UserControl
    {
        /// <summary>
        /// The DataContext is set in the constructor so the window can read it before the view is
        /// loaded.
        /// </summary>
        public ProactiveAlertHeader(ProactiveAlertHeaderViewModel model)
        {
            InitializeComponent();
            DataContext = model;
        }
    }
}
