using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.Views
{
    /// <summary>
    /// See More section showing concerns for the selected service
    /// Has two tabbed states: "Refer" shows concerns, "Signpost and Remind" shows additional content
    /// </summary>
    public partial class ProactiveAlertSeeMore : UserControl
    {
        /// <summary>
        /// These flags drive panel visibility and chevron direction. Starting false matches the
        /// collapsed panels and the Refer tab shown first.
        /// </summary>
        private bool _isSeeWhyExpanded = false;
        private bool _isReferralFormExpanded = false;
        private bool _isSignPostTabActive = false;

        public ProactiveAlertSeeMore(ProactiveAlertSeeMoreViewModel model)
        {
            InitializeComponent();
            DataContext = model;
            
            // Collapse all expandable content by default
            SeeWhyContentPanel.Visibility = Visibility.Collapsed;
            // Panels start collapsed with the chevron at 0, matching the false flags, so the first
            // click expands.
            SeeWhyChevronRotation.Angle = 0;
            
            ReferralFormContentPanel.Visibility = Visibility.Collapsed;
            ReferralFormChevronRotation.Angle = 0;
        }

        /// <summary>
        /// Expose whether Sign Post and Remind tab is currently active
        /// </summary>
        public bool IsSignPostTabActive => _isSignPostTabActive;

        /// <summary>
        /// Handle mouse wheel scrolling in the ScrollViewer
        /// </summary>
        private void ScrollViewer_PreviewMouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            var scrollViewer = sender as ScrollViewer;
            if (scrollViewer != null)
            {
                // Manually scroll to ensure it works
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - e.Delta);
                // Handling the tunnelling event stops the ScrollViewer's own wheel scroll, so one
                // notch moves once. Nested controls also stop getting the wheel. Delta is +120 per
                // notch up, so an offset of 300 becomes 180.
                e.Handled = true;
            }
        }

        /// <summary>
        /// The animation sets only To, so it starts from the current angle. A click during the 200
        /// ms turn reverses from mid-rotation without a jump.
        /// </summary>
        private void SeeWhyToggleButton_Click(object sender, RoutedEventArgs e)
        {
            // Toggle expanded state
            _isSeeWhyExpanded = !_isSeeWhyExpanded;
            
            // Toggle content visibility
            SeeWhyContentPanel.Visibility = _isSeeWhyExpanded ? Visibility.Visible : Visibility.Collapsed;
            
            // Animate chevron rotation: 0 degrees (pointing right ›) to 180 degrees (pointing left ‹)
            var rotationAnimation = new DoubleAnimation
            {
                To = _isSeeWhyExpanded ? 180 : 0,
                Duration = TimeSpan.FromMilliseconds(200),
                EasingFunction = new CubicEase { EasingMode = EasingMode.EaseOut }
            };
            
            // Begin animation on the RotateTransform
            SeeWhyChevronRotation.BeginAnimation(RotateTransform.AngleProperty, rotationAnimation);
        }

        /// <summary>
        /// Same pattern as See why. Its state is separate, so each section expands on its own.
        /// </summary>
        private void ReferralFormToggleButton_Click(object sender, RoutedEventArgs e)
        {
            // Toggle expanded state
            _isReferralFormExpanded = !_isReferralFormExpanded;
            
            // Toggle content visibility
            ReferralFormContentPanel.Visibility = _isReferralFormExpanded ? Visibility.Visible : Visibility.Collapsed;
            
            // Animate chevron rotation: 0 degrees (pointing right ›) to 180 degrees (pointing left ‹)
            var rotationAnimation = new DoubleAnimation
            {
                To = _isReferralFormExpanded ? 180 : 0,
                Duration = TimeSpan.FromMilliseconds(200),
                EasingFunction = new CubicEase { EasingMode = EasingMode.EaseOut }
            };
            
            // Begin animation on the RotateTransform
            ReferralFormChevronRotation.BeginAnimation(RotateTransform.AngleProperty, rotationAnimation);
        }

        /// <summary>
        /// Handle Refer tab button click - show concerns view
        /// </summary>
        private void ReferTabButton_Click(object sender, RoutedEventArgs e)
        {
            // Both tab contents and both buttons are set on every click, so clicking the active
            // tab again changes nothing.
            ReferTabContent.Visibility = Visibility.Visible;
            SignPostTabContent.Visibility = Visibility.Collapsed;
            // IsSignPostTabActive reads this flag, so it must change together with the visibility
            // above.
            _isSignPostTabActive = false;
            
            // Selected state
            ReferTabButton.BorderBrush = (SolidColorBrush)FindResource("Utility-VioletBrush");
            // FindResource throws if the key isn't found, and the cast throws if the resource
            // isn't a SolidColorBrush.
            ReferTabButton.Foreground = (SolidColorBrush)FindResource("Utility-VioletBrush");
            ReferTabButton.FontWeight = FontWeights.SemiBold;
            
            // Unselected state
            SignPostTabButton.BorderBrush = Brushes.Transparent;
            SignPostTabButton.Foreground = (SolidColorBrush)FindResource("Utility-Grey-02Brush");
            SignPostTabButton.FontWeight = FontWeights.Normal;
        }

        /// <summary>
        /// Handle Sign Post and Remind tab button click - show sign-post view
        /// </summary>
        private void SignPostTabButton_Click(object sender, RoutedEventArgs e)
        {
            ReferTabContent.Visibility = Visibility.Collapsed;
            SignPostTabContent.Visibility = Visibility.Visible;
            // This must stay the opposite of ReferTabButton_Click so that exactly one tab is
            // active.
            _isSignPostTabActive = true;
            
            // Selected state
            SignPostTabButton.BorderBrush = (SolidColorBrush)FindResource("Utility-VioletBrush");
            SignPostTabButton.Foreground = (SolidColorBrush)FindResource("Utility-VioletBrush");
            SignPostTabButton.FontWeight = FontWeights.SemiBold;
            
            // Unselected state
            ReferTabButton.BorderBrush = Brushes.Transparent;
            ReferTabButton.Foreground = (SolidColorBrush)FindResource("Utility-Grey-02Brush");
            ReferTabButton.FontWeight = FontWeights.Normal;
        }
    }
}
