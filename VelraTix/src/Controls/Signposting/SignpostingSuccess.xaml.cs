using System.Windows.Controls;

namespace VelraTix.Controls.Signposting
{
    /// <summary>
    /// Interaction logic for SignpostingSuccess.xaml
    /// </summary>
    public partial class SignpostingSuccess : UserControl
    {
        public SignpostingSuccess()
        {
            // InitializeComponent loads the XAML markup for this success screen; call it first.
            InitializeComponent();
        }
    }
}
