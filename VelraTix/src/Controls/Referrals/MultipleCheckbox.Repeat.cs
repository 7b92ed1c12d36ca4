/*
 * Code-behind for a WPF user control whose constructor loads the layout from its XAML and adds no
 * further logic.
 */
using System.Windows;
using System.Windows.Controls;
using VelraTix.ViewModel;
using static VelraTix.ViewModel.ReferralViewModel;

namespace VelraTix.Controls.Referrals
{
	/// <summary>
	/// Interaction logic for MultipleCheckbox.xaml
	/// </summary>
	public partial class MultipleCheckbox : UserControl
	{
		public MultipleCheckbox()
		{
			InitializeComponent();
		}
	}
}
