/*
 * Code-behind for a user control that does nothing beyond loading its XAML-defined layout.
 */
using System.Windows.Controls;

namespace VelraTix.Controls.Signposting;

/// <summary>
///     Interaction logic for SignpostingSuccess.xaml
/// </summary>
public partial class SignpostingSuccess : UserControl
{
    #region --CONSTRUCTORS--
    public SignpostingSuccess()
    {
        InitializeComponent();
    }
    #endregion
}
