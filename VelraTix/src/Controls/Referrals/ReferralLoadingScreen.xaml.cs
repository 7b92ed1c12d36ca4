using System.Windows.Controls;

namespace VelraTix.Controls.Referrals
{
	/// <summary>
	/// Interaction logic for ReferralLoadingScreen.xaml
	/// </summary>
	public partial class ReferralLoadingScreen : UserControl
	{
		public ReferralLoadingScreen()
		{
			// InitializeComponent loads the XAML markup before any use of content.
			InitializeComponent();
		}
	}
}
