namespace VelraTix.SharedPlatformLibrary.Controls
{
    /// <summary>
    /// Interaction logic for QuickFillLoadingWindow.xaml
    /// </summary>
    public partial class QuickFillLoadingWindow
    {
        /// <summary>
        /// Only loads the XAML markup; the window has no other logic.
        /// </summary>
        public QuickFillLoadingWindow()
        {
            InitializeComponent();
        }
    }
}
