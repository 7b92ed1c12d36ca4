using System.Windows.Controls;

namespace VelraTix.Controls.Referrals
{
	/// <summary>
	/// Interaction logic for SnomedCodeSelector.xaml
	/// </summary>
	public partial class SnomedCodeSelector : UserControl
	{
		/// <summary>
		/// Code selection is wired in the XAML; no code-behind logic.
		/// </summary>
		public SnomedCodeSelector()
		{
			InitializeComponent();
		}
	}
}
