/*
 * Code-behind for a dropdown control with two dependency properties for XAML binding. Selected
 * binds two-way by default, so a chosen value flows back to the source. Options supplies the list
 * of key/value pairs.
 */
using System.Windows;
using System.Windows.Controls;

namespace VelraTix.Controls.Inputs;

public partial class Dropdown : UserControl
{
    public static readonly DependencyProperty SelectedProperty = DependencyProperty.Register(nameof(Selected), typeof(string), typeof(Dropdown), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
    public static readonly DependencyProperty OptionsProperty = DependencyProperty.Register(nameof(Options), typeof(List<KeyValuePair<string, string>>), typeof(Dropdown));
    
    public Dropdown()
    {
        InitializeComponent();
    }
    
    public string Selected
    {
        get => (string)GetValue(SelectedProperty);
        set => SetValue(SelectedProperty, value);
    }
    
    public List<KeyValuePair<string, string>> Options
    {
        get => (List<KeyValuePair<string, string>>)GetValue(OptionsProperty);
        set => SetValue(OptionsProperty, value);
    }
}
