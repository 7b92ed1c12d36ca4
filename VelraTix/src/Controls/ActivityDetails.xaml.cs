using System.Windows.Controls;
using VelraTix.ViewModels;

namespace VelraTix.Controls;

/// <summary>
/// Interaction logic for ActivityDetails.xaml.
/// </summary>
public partial class ActivityDetails : UserControl
{
    public ActivityDetails()
    {
        // Loads the control's XAML; named elements are null before this call.
        this.InitializeComponent();
    }
}
