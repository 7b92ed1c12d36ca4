using System.Windows.Controls;

namespace VelraTix.Controls.JoyChat;

/// <summary>
///     Interaction logic for JoyChatSuccess.xaml
/// </summary>
public partial class JoyChatSuccess : UserControl
{
    #region --CONSTRUCTORS--
    /// <summary>
    /// Only builds the XAML success layout.
    /// </summary>
    public JoyChatSuccess()
    {
        InitializeComponent();
    }
    #endregion
}
