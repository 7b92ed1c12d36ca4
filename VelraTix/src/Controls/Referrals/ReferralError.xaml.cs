using System.Windows.Controls;

namespace VelraTix.Controls.Referrals
{
	/// <summary>
	/// Interaction logic for ReferralError.xaml
	/// </summary>
	public partial class ReferralError : UserControl
	{
		public ReferralError()
		{
			// InitializeComponent loads the XAML markup before any use of content.
			InitializeComponent();
		}
	}
}
