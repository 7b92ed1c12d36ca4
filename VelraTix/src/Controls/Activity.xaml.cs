using System.Windows.Controls;
using VelraTix.ViewModels;

namespace VelraTix.Controls;

/// <summary>
/// Interaction logic for Activity.xaml.
/// </summary>
public partial class Activity : UserControl
{
    public Activity()
    {
        // Loads the control's XAML; named elements are null before this call.
        this.InitializeComponent();
    }
}
