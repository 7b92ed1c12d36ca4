using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace VelraTix.Controls.Referrals
{
	/// <summary>
	/// Interaction logic for ReferralForm.xaml
	/// </summary>
	public partial class ReferralForm : UserControl
	{
		/// <summary>
		/// The form's fields and bindings are all declared in the XAML.
		/// </summary>
		public ReferralForm()
		{
			InitializeComponent();
		}
	}
}
