using System.Windows.Controls;

namespace VelraTix.Controls.Referrals
{
    /// <summary>
    /// Interaction logic for Radio.xaml
    /// </summary>
    public partial class Radio : UserControl
    {
        public Radio()
        {
            // InitializeComponent loads the XAML markup before any use of content.
            InitializeComponent();
        }
    }
}
