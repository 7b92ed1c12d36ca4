/*
 * Code-behind for an input control: its mouse-up handler moves keyboard focus into the inner text
 * box, so a click where the handler is wired lets the user start typing.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace VelraTix.Controls.Referrals
{
	/// <summary>
	/// Interaction logic for MultilineTextInput.xaml
	/// </summary>
	public partial class MultilineTextInput : UserControl
	{
		public MultilineTextInput()
		{
			InitializeComponent();
		}

		private void OnMouseUp (object sender, MouseButtonEventArgs e)
		{
			this.InputTextBox.Focus();
		}
	}
}
