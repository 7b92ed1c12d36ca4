using System.Windows.Controls;

namespace VelraTix.Controls.JoyChat
{
    /// <summary>
    /// Interaction logic for JoyChatSuccess.xaml
    /// </summary>
    public partial class JoyChatSuccess : UserControl
    {
        public JoyChatSuccess()
        {
            // InitializeComponent loads the XAML markup before any content is used.
            InitializeComponent();
        }
    }
}
