namespace VelraTix.SharedPlatformLibrary.Controls
{
    /// <summary>
    /// Interaction logic for NoMarketplaceServicesFound.xaml
    /// </summary>
    public partial class NoMarketplaceServicesFound
    {
        /// <summary>
        /// Only loads the XAML; this control has no code-behind logic.
        /// </summary>
        public NoMarketplaceServicesFound()
        {
            InitializeComponent();
        }
    }
}
