using System.Windows.Controls;

namespace VelraTix.Controls.JoyChat
{
    /// <summary>
    /// Interaction logic for JoyChatError.xaml
    /// </summary>
    public partial class JoyChatError
    {
        public JoyChatError()
        {
            // InitializeComponent loads the XAML markup before any use of content.
            InitializeComponent();
        }
    }
}
