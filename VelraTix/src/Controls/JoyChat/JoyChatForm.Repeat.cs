/*
 * Code-behind for a WPF form with two handlers: a left click toggles an explainer element between
 * shown and hidden, and a placeholder tag stays visible while the cell number box is empty.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelraTix.ViewModel;

namespace VelraTix.Controls.JoyChat;

/// <summary>
///     Interaction logic for JoyChatForm.xaml
/// </summary>
public partial class JoyChatForm : UserControl
{
    public JoyChatForm()
    {
        InitializeComponent();
        // Starting hidden means the first left click reveals the explainer.
        PebblePatientExplainer.Visibility = Visibility.Hidden;
    }

    private void UIElement_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        // A Collapsed explainer matches neither branch, so clicks leave it collapsed.
        if (PebblePatientExplainer.Visibility == Visibility.Visible)
            PebblePatientExplainer.Visibility = Visibility.Hidden;
        else if (PebblePatientExplainer.Visibility == Visibility.Hidden)
            PebblePatientExplainer.Visibility = Visibility.Visible;
    }

    private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        CellNumberTag.Visibility = string.IsNullOrEmpty(CellNumberInput.Text) ? Visibility.Visible : Visibility.Hidden;
    }
}
