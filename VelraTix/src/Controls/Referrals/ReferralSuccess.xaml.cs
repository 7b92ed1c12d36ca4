using System.Windows.Controls;

namespace VelraTix.Controls.Referrals
{
    /// <summary>
    /// Interaction logic for ReferralSuccess.xaml
    /// </summary>
    public partial class ReferralSuccess : UserControl
    {
        public ReferralSuccess()
        {
            // InitializeComponent loads the XAML markup before any content is used.
            InitializeComponent();
        }
    }
}
