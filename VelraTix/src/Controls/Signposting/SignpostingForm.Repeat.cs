/*
 * Code-behind for a form that shows a placeholder tag while the text box raising the change event
 * is empty and hides it once any text is typed.
 */
using System.Windows;
using System.Windows.Controls;
using VelraTix.ViewModel;

namespace VelraTix.Controls.Signposting;

/// <summary>
///     Interaction logic for SignpostingForm.xaml
/// </summary>
public partial class SignpostingForm : UserControl
{
    public SignpostingForm()
    {
        InitializeComponent();
    }

    private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        var box = sender as TextBox;

        // A sender that is not a TextBox leaves the tag unchanged.
        if (box != null)
        {
            if (box.Text.Length == 0)
                CellNumberTag.Visibility = Visibility.Visible;
            if (box.Text.Length > 0)
                CellNumberTag.Visibility = Visibility.Hidden;
        }
    }
}
