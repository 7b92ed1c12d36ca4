using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using VelraTix.ViewModels;

namespace VelraTix.Controls;

/// <summary>
/// Interaction logic for ActivityPane.xaml.
/// </summary>
public partial class ActivityPane : UserControl
{
    public ActivityPane()
    {
        // Must come after InitializeComponent, which is what assigns BannersScrollViewer.
        this.InitializeComponent();
        // Forward wheel events from the banner-strip ScrollViewer to the inner
        // ListBox's ScrollViewer so the mouse wheel scrolls the activities list
        // rather than being eaten by the (now always-visible) horizontal
        // ScrollBar.
        BannersScrollViewer.PreviewMouseWheel += BannersScrollViewer_PreviewMouseWheel;
    }

    private void ButtonRefresh_OnClick(object sender, RoutedEventArgs e)
    {
        if (this.DataContext is ActivityVM vm)
        {
            // Does nothing if the DataContext is not an ActivityVM.
            vm.RefreshActivities();
        }
    }

    private void BannersScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
    {
        var listScrollViewer = GetScrollViewer(ActivitiesListBox);
        // The inner ScrollViewer only exists once the ListBox template is applied; before that the
        // wheel event is left unhandled.
        if (listScrollViewer is null)
        {
            return;
        }
        // Delta is positive for wheel-up, so subtracting scrolls up; a standard notch of 120 moves
        // 40 units.
        listScrollViewer.ScrollToVerticalOffset(listScrollViewer.VerticalOffset - (e.Delta / 3.0));
        // Marking it handled stops the banner ScrollViewer from also acting on the wheel.
        e.Handled = true;
    }

    private static ScrollViewer? GetScrollViewer(DependencyObject element)
    {
        // Depth-first, returning the first ScrollViewer found, which is the ListBox's own rather
        // than any nested in items.
        if (element is ScrollViewer sv) return sv;
        for (var i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
        {
            var found = GetScrollViewer(VisualTreeHelper.GetChild(element, i));
            if (found is not null) return found;
        }
        return null;
    }
}
