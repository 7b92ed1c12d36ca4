/*
 * Code-behind for a multiline text input. Releasing the mouse over the element wired to OnMouseUp
 * puts keyboard focus in InputTextBox.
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

        private void OnMouseUp(object sender, MouseButtonEventArgs e)
        {
            InputTextBox.Focus();
        }
    }
}
