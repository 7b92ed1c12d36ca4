using System.Windows.Controls;

namespace VelraTix.Controls.Referrals
{
	/// <summary>
	/// Interaction logic for ReferralLoadingScreen.xaml
	/// </summary>
	public partial class ReferralLoadingScreen : UserControl
	{
		/// <summary>
		/// Shows only the XAML loading layout; there is no timing logic.
		/// </summary>
		public ReferralLoadingScreen()
		{
			InitializeComponent();
		}
	}
}
