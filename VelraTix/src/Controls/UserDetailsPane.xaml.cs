using System.Windows.Controls;
using VelraTix.Services;

namespace VelraTix.Controls
{
    /// <summary>
    /// Interaction logic for UserDetailsPane.xaml
    /// </summary>
    public partial class UserDetailsPane : UserControl
    {
        public UserDetailsPane()
        {
            // InitializeComponent builds the named runs and image from the XAML; nothing can touch
            // them before this.
            InitializeComponent();
        }
    }
}
