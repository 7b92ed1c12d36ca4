/*
 * Code-behind for a user control whose constructor only loads the layout declared in its XAML.
 */
using System.Windows.Controls;

namespace VelraTix.Controls.JoyChat;

/// <summary>
///     Interaction logic for JoyChatLoadingScreen.xaml
/// </summary>
public partial class JoyChatLoadingScreen : UserControl
{
    #region --CONSTRUCTORS--
    public JoyChatLoadingScreen()
    {
        InitializeComponent();
    }

    #endregion
}
