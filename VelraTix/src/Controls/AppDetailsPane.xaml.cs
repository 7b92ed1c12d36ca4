/*
 * WPF user control that only loads its XAML-defined layout.
 */
using System.Windows.Controls;


namespace VelraTix.Controls;

public partial class AppDetailsPane : UserControl
{
    public AppDetailsPane()
    {
        InitializeComponent();        
    }
}
