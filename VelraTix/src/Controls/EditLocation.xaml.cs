using System.Windows;
using VelraTix.PlatformServices;

namespace VelraTix.Controls;

/// <summary>
/// The postcode dialog the filters' "edit location" opens over the details window. It shares the
/// details window's view model, whose UpdateLocation command looks the postcode up, saves it and
/// closes this dialog.
/// </summary>
public partial class EditLocation : Window
{
    private readonly MidaToService _joy;

    public EditLocation(Window owner, MidaToService joy)
    {
        InitializeComponent();
        _joy = joy;
        Owner = owner;
        DataContext = owner?.DataContext;
        Loaded += (_, _) => PostCodeTextBox.Focus();
    }

    private void ButtonCancel_OnClick(object sender, RoutedEventArgs e)
    {
        Close();
    }
}
