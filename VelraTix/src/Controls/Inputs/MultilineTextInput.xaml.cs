/*
 * Code-behind for a multi-line text input with a placeholder and an invalid flag. Text binds
 * two-way by default, and each text change recomputes ShowPlaceholder from it. Gaining keyboard
 * focus clears IsInvalid, so an invalid mark set by a caller goes away once the user returns to
 * the field.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace VelraTix.Controls.Inputs;

public partial class MultilineTextInput : UserControl
{
    public static readonly DependencyProperty IsInvalidProperty = DependencyProperty.Register(nameof(IsInvalid), typeof(bool), typeof(MultilineTextInput), new PropertyMetadata(false));
    public static readonly DependencyProperty ShowPlaceholderProperty = DependencyProperty.Register(nameof(ShowPlaceholder), typeof(bool), typeof(MultilineTextInput), new PropertyMetadata(true));
    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(nameof(Text), typeof(string), typeof(MultilineTextInput), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
    
    public MultilineTextInput()
    {
        InitializeComponent();
    }
    
    /// <summary>
    /// This is a plain CLR property, not a dependency property, so XAML can set it as a literal but
    /// can't bind to it or get change notifications.
    /// </summary>
    public string Placeholder { get; set; }
    
    public bool IsInvalid
    {
        get => (bool)GetValue(IsInvalidProperty);
        set => SetValue(IsInvalidProperty, value);
    }
    
    public bool ShowPlaceholder
    {
        get => (bool)GetValue(ShowPlaceholderProperty);
        set => SetValue(ShowPlaceholderProperty, value);
    }
    
    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }
    
    /// <summary>
    /// A click anywhere in the control moves focus to the inner text box, which also clears
    /// IsInvalid through the focus handler.
    /// </summary>
    private void OnMouseUp(object sender, MouseButtonEventArgs e)
    {
        InputTextBox.Focus();
    }

    private void InputTextBox_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
        IsInvalid = false;
    }

    private void InputTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
    {
        ShowPlaceholder = Text.Length == 0;
    }
}
