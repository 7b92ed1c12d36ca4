using System.Windows.Controls;

namespace VelraTix.Controls.Referrals
{
    /// <summary>
    /// Interaction logic for MultipleCheckbox.xaml
    /// </summary>
    public partial class MultipleCheckbox : UserControl
    {
        public MultipleCheckbox()
        {
            // InitializeComponent loads the XAML markup before any content is used.
            InitializeComponent();
        }
    }
}
