/*
 * Code-behind for a text input control; releasing the mouse where the handler is wired puts
 * keyboard focus in the inner text box.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace VelraTix.Controls.Referrals
{
	/// <summary>
	/// Interaction logic for TextInput.xaml
	/// </summary>
	public partial class TextInput : UserControl
	{
		public TextInput()
		{
			InitializeComponent();
		}

		private void OnMouseUp (object sender, MouseButtonEventArgs e)
		{
			this.InputTextBox.Focus();
		}
	}
}
