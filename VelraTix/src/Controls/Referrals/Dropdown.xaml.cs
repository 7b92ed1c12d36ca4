using System.Windows.Controls;

namespace VelraTix.Controls.Referrals
{
    /// <summary>
    /// Interaction logic for Dropdown.xaml
    /// </summary>
    public partial class Dropdown : UserControl
    {
        public Dropdown()
        {
            // InitializeComponent loads the XAML markup before any use of content.
            InitializeComponent();
        }
    }
}
