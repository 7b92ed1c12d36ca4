/*
 * Code-behind for a labelled single-line text input. Text binds two-way by default, and IsInvalid
 * stays set until the field takes keyboard focus, when the focus handler resets it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace VelraTix.Controls.Inputs;

public partial class TextInput : UserControl
{
    public static readonly DependencyProperty IsInvalidProperty = DependencyProperty.Register(nameof(IsInvalid), typeof(bool), typeof(TextInput), new PropertyMetadata(false));
    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(nameof(Text), typeof(string), typeof(TextInput), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
    
    public TextInput()
    {
        InitializeComponent();
    }
    
    /// <summary>
    /// This is a plain CLR property, so it can be set as a literal in XAML but can't be a binding
    /// target.
    /// </summary>
    public string Title { get; set; }
    
    public bool IsInvalid
    {
        get => (bool)GetValue(IsInvalidProperty);
        set => SetValue(IsInvalidProperty, value);
    }
    
    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }
    
    /// <summary>
    /// A click anywhere on the control focuses the inner text box, which also clears IsInvalid.
    /// </summary>
    private void OnMouseUp(object sender, MouseButtonEventArgs e)
    {
        InputTextBox.Focus();
    }

    private void InputTextBox_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
        IsInvalid = false;
    }
}
