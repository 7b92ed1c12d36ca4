using System.Windows.Controls;

namespace VelraTix.Controls.JoyChat;

/// <summary>
///     Interaction logic for JoyChatError.xaml
/// </summary>
public partial class JoyChatError : UserControl
{
    #region --CONSTRUCTORS--
    /// <summary>
    /// The error view is built from XAML alone, with no state.
    /// </summary>
    public JoyChatError()
    {
        InitializeComponent();
    }

    #endregion
}
