using System.Windows.Controls;

namespace VelraTix.Controls.Referrals
{
    /// <summary>
    /// Interaction logic for SnomedCodeSelector.xaml
    /// </summary>
    public partial class SnomedCodeSelector : UserControl
    {
        public SnomedCodeSelector()
        {
            // InitializeComponent loads the XAML markup before any content is used.
            InitializeComponent();
        }
    }
}
