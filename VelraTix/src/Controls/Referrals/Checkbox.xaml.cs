using System.Windows.Controls;

namespace VelraTix.Controls.Referrals
{
    /// <summary>
    /// Interaction logic for Checkbox.xaml
    /// </summary>
    public partial class Checkbox : UserControl
    {
        public Checkbox()
        {
            // InitializeComponent loads the XAML markup before any use of content.
            InitializeComponent();
        }
    }
}
