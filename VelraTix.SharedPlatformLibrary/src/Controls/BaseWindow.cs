/*
 * Provides a borderless, transparent window base that picks up its own default style and, once
 * loaded, places itself relative to its owner window.
 */
using System.Windows;
namespace VelraTix.SharedPlatformLibrary.Controls;

public class BaseWindow : Window
{
    #region Constructor
    static BaseWindow()
    {
        // Makes WPF look up a default style keyed to BaseWindow instead of the plain Window style.
        DefaultStyleKeyProperty.OverrideMetadata(
            typeof(BaseWindow),
            new FrameworkPropertyMetadata(typeof(BaseWindow)));
    }
    public BaseWindow()
    {
        WindowStyle = WindowStyle.None;
        AllowsTransparency = true;
        // Manual startup placement leaves positioning to the Loaded handler below.
        WindowStartupLocation = WindowStartupLocation.Manual;
        Background = System.Windows.Media.Brushes.Transparent;
        
        MouseDown += (_, _) =>
        {
        };
        
        Loaded += (_, _) =>
        {
            try
            {
                if (Owner != null)
                {
                    // Puts the window's bottom edge at the owner's top and shifts it left by one
                    // owner width; any exception leaves the position as it was.
                    Top = Owner.Top - ActualHeight;
                    Left = Owner.Left - Owner.Width;
                }
            }
            catch (Exception e)
            {
                return;
            }
        };
        
        MouseDoubleClick += (_, e) =>
        {
        };
    }
    #endregion
}
