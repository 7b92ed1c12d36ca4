/*
 * Code-behind for a user control whose content is defined in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace VelraTix.SharedPlatformLibrary.Controls;

public partial class DropBox : UserControl
{
    public DropBox()
    {
        InitializeComponent();
    }
}
