namespace VelraTix.SharedPlatformLibrary.Controls
{
    /// <summary>
    /// Interaction logic for ReferralListingCard.xaml
    /// </summary>
    public partial class ReferralListingCard
    {
        /// <summary>
        /// Only loads the XAML; the card keeps no state of its own.
        /// </summary>
        public ReferralListingCard()
        {
            InitializeComponent();
        }
    }
}
