/*
 * Code-behind for a user control whose only work is building the element tree from its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace VelraTix.Controls;

/// <summary>
///     Interaction logic for UserDetailsPane.xaml
/// </summary>
public partial class UserDetailsPane : UserControl
{
    #region --CONSTRUCTORS--
    public UserDetailsPane()
    {
        InitializeComponent();
    }
    #endregion
}
