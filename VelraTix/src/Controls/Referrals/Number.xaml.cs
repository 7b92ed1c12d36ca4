/*
 * Code-behind for a number input. A mouse-up on the element wired to OnMouseUp gives InputTextBox
 * keyboard focus.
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

        private void OnMouseUp(object sender, MouseButtonEventArgs e)
        {
            InputTextBox.Focus();
        }
    }
}
