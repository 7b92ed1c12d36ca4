namespace VelraTix.SharedPlatformLibrary.Controls
{
    /// <summary>
    /// Interaction logic for SummaryLoadingWindow.xaml
    /// </summary>
    public partial class SummaryLoadingWindow
    {
        /// <summary>
        /// Only loads the XAML markup; the window has no other logic.
        /// </summary>
        public SummaryLoadingWindow()
        {
            InitializeComponent();
        }
    }
}
