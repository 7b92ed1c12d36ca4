using System.Windows.Controls;

namespace VelraTix.Controls.Referrals
{
	/// <summary>
	/// Interaction logic for Dropdown.xaml
	/// </summary>
	public partial class Dropdown : UserControl
	{
		/// <summary>
		/// All content and binding are declared in the XAML.
		/// </summary>
		public Dropdown()
		{
			InitializeComponent();
		}
	}
}
