using System.Windows.Controls;

namespace VelraTix.Controls.Referrals
{
	/// <summary>
	/// Interaction logic for ReferralError.xaml
	/// </summary>
	public partial class ReferralError : UserControl
	{
		/// <summary>
		/// Shows a fixed error layout from XAML with no extra logic.
		/// </summary>
		public ReferralError()
		{
			InitializeComponent();
		}
	}
}
