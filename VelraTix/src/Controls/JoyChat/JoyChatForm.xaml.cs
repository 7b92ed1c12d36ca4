/*
 * Code-behind for a chat form. The PebblePatientExplainer panel starts hidden and toggles on a
 * left mouse press, and CellNumberTag shows only while CellNumberInput is empty.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace VelraTix.Controls.JoyChat
{
    public partial class JoyChatForm
    {

        public JoyChatForm()
        {
            InitializeComponent();
            // Set after InitializeComponent, so the panel starts collapsed whatever the markup
            // sets.
            PebblePatientExplainer.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void UIElement_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A Hidden panel matches neither branch, so a click leaves it unchanged.
            if (PebblePatientExplainer.Visibility == System.Windows.Visibility.Visible)
            {
                PebblePatientExplainer.Visibility = System.Windows.Visibility.Collapsed;
            }
            else if (PebblePatientExplainer.Visibility == System.Windows.Visibility.Collapsed)
            {
                PebblePatientExplainer.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            CellNumberTag.Visibility = string.IsNullOrEmpty(CellNumberInput.Text)
                ? System.Windows.Visibility.Visible
                : System.Windows.Visibility.Collapsed;
        }
    }
}
