/*
 * Code-behind for a window whose content and layout are defined in XAML.
 */
using System.Windows;
using System.Windows.Controls;
namespace VelraTix.SharedPlatformLibrary.Controls;

public partial class FilebackLoadingWindow : Window
{
    public FilebackLoadingWindow()
    {
        InitializeComponent();
    }
}
