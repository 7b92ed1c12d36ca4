using System.Windows.Controls;

namespace VelraTix.Controls.Signposting
{
    /// <summary>
    /// Interaction logic for SignpostingError.xaml
    /// </summary>
    public partial class SignpostingError : UserControl
    {
        public SignpostingError()
        {
            // InitializeComponent loads the XAML markup; it must run before using content.
            InitializeComponent();
        }
    }
}
