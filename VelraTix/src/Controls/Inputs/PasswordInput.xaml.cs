/*
 * Code-behind for a password field that switches between a masked PasswordBox and a plain TextBox.
 * _showPassword records which one is showing, and each toggle copies the text into the box being
 * revealed. Password always returns the PasswordBox value, after first syncing it from the TextBox
 * when plain text is showing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace VelraTix.Controls.Inputs;

public partial class PasswordInput : UserControl
{
    public static readonly DependencyProperty IsInvalidProperty = DependencyProperty.Register(nameof(IsInvalid), typeof(bool), typeof(PasswordInput), new PropertyMetadata(false));
    
    private bool _showPassword;
    
    public PasswordInput()
    {
        InitializeComponent();
    }
    
    public string Title { get; set; }
    
    public bool IsInvalid
    {
        get => (bool)GetValue(IsInvalidProperty);
        set => SetValue(IsInvalidProperty, value);
    }
    
    public string Password
    {
        get
        {
            // Reading Password while the text is revealed overwrites the PasswordBox with the
            // TextBox contents, so edits made in plain view are returned.
            if (_showPassword)
                InputPasswordBox.Password = InputTextBox.Text;

            return InputPasswordBox.Password;
        }
    }
    
    private void OnMouseUp(object sender, MouseButtonEventArgs e)
    {
        InputPasswordBox.Focus();
    }

    private void OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
        IsInvalid = false;
    }

    private void ButtonVisibility_OnClick(object sender, RoutedEventArgs e)
    {
        _showPassword = !_showPassword;
        if (_showPassword)
            InputTextBox.Text = InputPasswordBox.Password;
        else
            InputPasswordBox.Password = InputTextBox.Text;

        // Each icon shares visibility with one box, so exactly one box and one icon are visible at
        // a time.
        InputTextBox.Visibility = ImgHidePassword.Visibility = BoolToVisibility(_showPassword);
        InputPasswordBox.Visibility = ImgShowPassword.Visibility = BoolToVisibility(!_showPassword);
    }
    
    private Visibility BoolToVisibility(bool value) => value ? Visibility.Visible : Visibility.Collapsed;
}
