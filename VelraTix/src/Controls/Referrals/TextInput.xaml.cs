/*
 * Code-behind for a text input. OnMouseUp passes keyboard focus to InputTextBox when the mouse is
 * released.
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

		private void OnMouseUp(object sender, MouseButtonEventArgs e)
		{
			InputTextBox.Focus();
		}
	}
}
