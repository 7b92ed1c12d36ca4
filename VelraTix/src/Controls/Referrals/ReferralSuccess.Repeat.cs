using System.Windows.Controls;

namespace VelraTix.Controls.Referrals
{
	/// <summary>
	/// Interaction logic for ReferralSuccess.xaml
	/// </summary>
	public partial class ReferralSuccess : UserControl
	{
		/// <summary>
		/// Displays the XAML success layout; nothing is set here.
		/// </summary>
		public ReferralSuccess()
		{
			InitializeComponent();
		}
	}
}
