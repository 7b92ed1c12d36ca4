using System.Windows.Controls;

namespace VelraTix.Controls.Referrals
{
	/// <summary>
	/// Interaction logic for ReferralForm.xaml
	/// </summary>
	public partial class ReferralForm : UserControl
	{

		public ReferralForm()
		{
			// InitializeComponent loads the XAML markup before any use of content.
			InitializeComponent();
		}
	}

}
