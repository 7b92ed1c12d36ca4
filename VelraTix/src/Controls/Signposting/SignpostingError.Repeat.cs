using System.Windows.Controls;

namespace VelraTix.Controls.Signposting;

/// <summary>
///     Interaction logic for SignpostingError.xaml
/// </summary>
public partial class SignpostingError : UserControl
{
    #region --CONSTRUCTORS--
    /// <summary>
    /// Holds no logic of its own; the layout comes entirely from its XAML.
    /// </summary>
    public SignpostingError()
    {
        InitializeComponent();
    }
    #endregion
}
