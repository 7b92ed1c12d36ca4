using System.Windows.Controls;

namespace VelraTix.Controls.Referrals
{
	/// <summary>
	/// Interaction logic for Checkbox.xaml
	/// </summary>
	public partial class Checkbox : UserControl
	{
		/// <summary>
		/// Behaviour comes from the XAML and its bindings; no code-behind logic.
		/// </summary>
		public Checkbox()
		{
			InitializeComponent();
		}
	}
}
