/*
 * Code-behind for a numeric input control whose mouse-up handler sends keyboard focus to the inner
 * text box, so a click begins typing.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace VelraTix.Controls.Referrals
{
	/// <summary>
	/// Interaction logic for Number.xaml
	/// </summary>
	public partial class Number : UserControl
	{
		public Number()
		{
			InitializeComponent();
		}

		private void OnMouseUp (object sender, MouseButtonEventArgs e)
		{
			this.InputTextBox.Focus();
		}
	}
}
