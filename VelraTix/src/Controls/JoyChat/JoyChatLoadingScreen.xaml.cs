using System.Windows.Controls;

namespace VelraTix.Controls.JoyChat
{
    /// <summary>
    /// Interaction logic for JoyChatLoadingScreen.xaml
    /// </summary>
    public partial class JoyChatLoadingScreen : UserControl
    {
        public JoyChatLoadingScreen()
        {
            // InitializeComponent loads the XAML markup for this loading screen; call it first.
            InitializeComponent();
        }
    }
}
