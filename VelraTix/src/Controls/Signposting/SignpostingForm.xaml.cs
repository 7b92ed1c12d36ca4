/*
 * Code-behind for a signposting form. CellNumberTag shows while the TextBox raising TextChanged is
 * empty and collapses once it holds text.
 */
using System.Windows;
using System.Windows.Controls;
using VelraTix.SharedLibrary;

namespace VelraTix.Controls.Signposting
{
    /// <summary>
    /// Interaction logic for SignpostingForm.xaml
    /// </summary>
    public partial class SignpostingForm : UserControl
    {

        public SignpostingForm()
        {
            InitializeComponent();
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The handler reads the sender rather than a named field, so any TextBox wired to it
            // drives the same tag. Senders that are not a TextBox are ignored.
            var textBox = sender as TextBox;
            if (textBox != null) // Ensure the sender is a TextBox
            {
                if (textBox.Text.Length == 0)
                {
                    CellNumberTag.Visibility = Visibility.Visible;
                }
                if (textBox.Text.Length > 0)
                {
                    CellNumberTag.Visibility = Visibility.Collapsed;
                }
            }
        }
    }
}
