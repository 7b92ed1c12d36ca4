using System;
using System.Windows;
using System.Windows.Controls;
using VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels;
using VelraTix.SharedAssets.Icons;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.Core.Enums;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.Views
{
    public partial class ProactiveAlertFooter : UserControl
    {
        public ProactiveAlertFooter()
        {
            InitializeComponent();
            
            // Hook up ContextMenu Opened/Closed events to change chevron icon
            if (IgnoreButton?.ContextMenu != null)
            {
                // Handlers are attached only if the button already has its menu once
                // InitializeComponent has run; a menu assigned later would not swap the chevron.
                IgnoreButton.ContextMenu.Opened += IgnoreFlyout_Opened;
                IgnoreButton.ContextMenu.Closed += IgnoreFlyout_Closed;
            }
        }

        private void IgnoreButton_Click(object sender, RoutedEventArgs e)
        {
            // Show context menu when button is clicked
            if (sender is Button button && button.ContextMenu != null)
            {
                // Top and Bottom placement are measured against this target, so it is set before
                // choosing the mode.
                button.ContextMenu.PlacementTarget = button;
                
                // Calculate available space below button
                var buttonScreenPosition = button.PointToScreen(new Point(0, 0));
                var presentationSource = PresentationSource.FromVisual(button);
                if (presentationSource?.CompositionTarget != null)
                    buttonScreenPosition = presentationSource.CompositionTarget.TransformFromDevice.Transform(buttonScreenPosition);
                // For example, a button top at screen Y 900 with height 30 on a 1080-high screen
                // leaves 150 below, which is not under 150, so the menu opens below; at Y 901 it
                // leaves 149 and the menu opens above.
                double buttonBottom = buttonScreenPosition.Y + button.ActualHeight;
                // Only the primary screen's height is used, in device-independent units.
                double screenHeight = SystemParameters.PrimaryScreenHeight;
                double availableSpaceBelow = screenHeight - buttonBottom;
                
                // Estimated height of context menu
                double estimatedMenuHeight = 150;
                
                // Choose placement based on available space
                if (availableSpaceBelow < estimatedMenuHeight)
                {
                    // Not enough space below, show above
                    button.ContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Top;
                }
                else
                {
                    // Enough space below, show below (default)
                    button.ContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                }
                
                // Opening raises Opened, which turns the chevron up.
                button.ContextMenu.IsOpen = true;
            }
        }
        
        // Change chevron icon when flyout opens
        private void IgnoreFlyout_Opened(object sender, RoutedEventArgs e)
        {
            if (IgnoreChevronIcon != null)
            {
                IgnoreChevronIcon.Text = MaterialDesignIcons.ChevronUp;
            }
        }
        
        // Change chevron icon back when flyout closes
        private void IgnoreFlyout_Closed(object sender, RoutedEventArgs e)
        {
            if (IgnoreChevronIcon != null)
            {
                IgnoreChevronIcon.Text = MaterialDesignIcons.ChevronDown;
            }
        }
        
        private void IgnoreOption_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing unless the sender is a MenuItem and the DataContext is this view model.
            if (sender is MenuItem menuItem && DataContext is ProactiveAlertFooterViewModel viewModel)
            {
                // Get the reason from Tag
                string? tag = menuItem.Tag?.ToString();
                if (string.IsNullOrEmpty(tag))
                    return;
                    
                // The Tag must parse as a RisingRiskOptOutReason, by member name or number. If it
                // does not, the click is ignored and the window stays open.
                if (Enum.TryParse<RisingRiskOptOutReason>(tag, out var reason))
                {
                    // Close the dialog first
                    var window = Window.GetWindow(this);
                    // viewModel was captured above, so closing the window does not stop the call
                    // below. When the control has no host window, this step is skipped.
                    window?.Close();
                    
                    // Execute ignore with reason on background thread
                    System.Threading.Tasks.Task.Run(async () =>
                    {
                        // The task is not awaited, so this handler returns as soon as the work has
                        // been queued on the thread pool.
                        await viewModel.ExecuteIgnoreWithReasonAsync(reason);
                    });
                }
            }
        }
        
        /// <summary>
        /// Uses the same placement rule as IgnoreButton_Click, including the 150 estimate, so
        /// change both together.
        /// </summary>
        private void IgnoreDropdownButton_Click(object sender, RoutedEventArgs e)
        {
            // Show context menu when dropdown button is clicked
            if (sender is Button button && button.ContextMenu != null)
            {
                button.ContextMenu.PlacementTarget = button;
                
                // Calculate available space below button
                var buttonScreenPosition = button.PointToScreen(new Point(0, 0));
                var presentationSource = PresentationSource.FromVisual(button);
                if (presentationSource?.CompositionTarget != null)
                    buttonScreenPosition = presentationSource.CompositionTarget.TransformFromDevice.Transform(buttonScreenPosition);
                double buttonBottom = buttonScreenPosition.Y + button.ActualHeight;
                double screenHeight = SystemParameters.PrimaryScreenHeight;
                double availableSpaceBelow = screenHeight - buttonBottom;
                
                // Estimated height of context menu
                double estimatedMenuHeight = 150;
                
                // Choose placement based on available space
                if (availableSpaceBelow < estimatedMenuHeight)
                {
                    // Not enough space below, show above
                    button.ContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Top;
                }
                else
                {
                    // Enough space below, show below (default)
                    button.ContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                }
                
                button.ContextMenu.IsOpen = true;
            }
        }
    }
}
