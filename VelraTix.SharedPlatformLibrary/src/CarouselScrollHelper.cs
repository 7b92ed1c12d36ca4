using System.Windows;
using System.Windows.Controls;

namespace VelraTix.SharedPlatformLibrary
{
    /// <summary>
    /// Attached properties that scroll a horizontal ScrollViewer so that item CurrentIndex sits at
    /// the left edge.
    /// </summary>
    public static class CarouselScrollHelper
    {
        public static readonly DependencyProperty AutoScrollProperty =
            DependencyProperty.RegisterAttached(
                "AutoScroll",
                typeof(bool),
                typeof(CarouselScrollHelper),
                new PropertyMetadata(false, OnAutoScrollChanged));

        public static readonly DependencyProperty CurrentIndexProperty =
            DependencyProperty.RegisterAttached(
                "CurrentIndex",
                typeof(int),
                typeof(CarouselScrollHelper),
                new PropertyMetadata(0, OnCurrentIndexChanged));

        /// <summary>
        /// Every item is assumed to have this same width. It defaults to 234.
        /// </summary>
        public static readonly DependencyProperty ItemWidthProperty =
            DependencyProperty.RegisterAttached(
                "ItemWidth",
                typeof(double),
                typeof(CarouselScrollHelper),
                new PropertyMetadata(234.0));

        public static bool GetAutoScroll(ScrollViewer scrollViewer) =>
            (bool)scrollViewer.GetValue(AutoScrollProperty);

        public static void SetAutoScroll(ScrollViewer scrollViewer, bool value) =>
            scrollViewer.SetValue(AutoScrollProperty, value);

        public static int GetCurrentIndex(ScrollViewer scrollViewer) =>
            (int)scrollViewer.GetValue(CurrentIndexProperty);

        public static void SetCurrentIndex(ScrollViewer scrollViewer, int value) =>
            scrollViewer.SetValue(CurrentIndexProperty, value);

        public static double GetItemWidth(ScrollViewer scrollViewer) =>
            (double)scrollViewer.GetValue(ItemWidthProperty);

        public static void SetItemWidth(ScrollViewer scrollViewer, double value) =>
            scrollViewer.SetValue(ItemWidthProperty, value);

        /// <summary>
        /// The handler is attached only while AutoScroll is true. The callback runs only when the
        /// value changes, so setting true twice does not subscribe twice.
        /// </summary>
        private static void OnAutoScrollChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ScrollViewer scrollViewer)
            {
                // When AutoScroll is enabled, wire up the loaded event to prepare for scrolling
                if ((bool)e.NewValue)
                {
                    scrollViewer.Loaded += ScrollViewer_Loaded;
                }
                else
                {
                    scrollViewer.Loaded -= ScrollViewer_Loaded;
                }
            }
        }

        /// <summary>
        /// An index set before the viewer was loaded is applied here once layout exists.
        /// </summary>
        private static void ScrollViewer_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is ScrollViewer scrollViewer)
            {
                var currentIndex = GetCurrentIndex(scrollViewer);
                ScrollToIndex(scrollViewer, currentIndex);
            }
        }

        private static void OnCurrentIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Index changes are ignored unless AutoScroll is on.
            if (d is ScrollViewer scrollViewer && GetAutoScroll(scrollViewer))
            {
                var index = (int)e.NewValue;
                ScrollToIndex(scrollViewer, index);
            }
        }

        private static void ScrollToIndex(ScrollViewer scrollViewer, int index)
        {
            var itemWidth = GetItemWidth(scrollViewer);
            // With index 3 and the default width, the offset is 3 × 234 = 702.
            var scrollPosition = index * itemWidth;

            // Scroll to the position
            scrollViewer.ScrollToHorizontalOffset(scrollPosition);
        }
    }
}
