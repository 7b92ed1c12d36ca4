using System.Windows.Controls;

namespace VelraTix.Controls;

public partial class WhatsAppSignpostingPane : UserControl
{
    /// <summary>
    /// Loads the paired XAML, so it must run before any named element is used.
    /// </summary>
    public WhatsAppSignpostingPane()
    {
        InitializeComponent();
    }
}
