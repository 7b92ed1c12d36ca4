/*
 * Assembles the proactive alert window from four injected views and links their view models. The
 * constructor gives the footer view the injected footer view model as its DataContext. It then
 * checks that the service overview and see-more views already carry their expected view models. If
 * they do, it routes service-selection changes to the see-more model and passes that model and its
 * view to the footer model. If either check fails, that wiring is skipped and only a warning is
 * logged, and each view is then placed into its content slot.
 */
using System;
using System.Windows.Controls;
using Serilog;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.SharedPlatformLibrary.RisingRisk.Views;
using VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels;

namespace VelraTix.SharedPlatformLibrary.RisingRisk
{
    /// <summary>
    /// Proactive Alert Window that displays AI-detected risks during consultations
    /// </summary>
    public partial class ProactiveAlertWindow : BaseWindow
    {
        /// <summary>
        /// Held so the constructor can read or replace the views' DataContexts; the header view
        /// needs no wiring and is not stored.
        /// </summary>
        private readonly ProactiveAlertFooter _footer;
        private readonly ProactiveAlertServiceOverview _serviceOverview;
        private readonly ProactiveAlertSeeMore _seeMore;

        public ProactiveAlertFooterViewModel FooterViewModel { get; }

        public ProactiveAlertWindow(
            ProactiveAlertHeader header,
            ProactiveAlertServiceOverview serviceOverview,
            ProactiveAlertSeeMore seeMore,
            ProactiveAlertFooter footer,
            ProactiveAlertFooterViewModel footerViewModel)
        {
            InitializeComponent();

            // Store references to views for wiring up
            _footer = footer;
            _serviceOverview = serviceOverview;
            _seeMore = seeMore;

            // Use the ViewModel passed from DI
            FooterViewModel = footerViewModel;
            // Logging hash codes before and after the assignment shows whether the footer view
            // already had a different instance; the "before" value logs as null when its
            // DataContext is not a footer view model.
            Serilog.Log.Information("[ProactiveAlertWindow::Constructor] Created FooterViewModel HashCode: {HashCode}", FooterViewModel.GetHashCode());
            Serilog.Log.Information("[ProactiveAlertWindow::Constructor] Footer's DataContext HashCode: {HashCode}", (_footer.DataContext as ProactiveAlertFooterViewModel)?.GetHashCode());
            // Overwrites the footer view's own DataContext so its bindings use the same instance
            // the window exposes.
            _footer.DataContext = FooterViewModel;
            Serilog.Log.Information("[ProactiveAlertWindow::Constructor] After setting DataContext, Footer's DataContext HashCode: {HashCode}", (_footer.DataContext as ProactiveAlertFooterViewModel)?.GetHashCode());
            
            // Wire up ServiceSelectionChanged event
            if (_serviceOverview.DataContext is ProactiveAlertServiceOverviewViewModel overviewViewModel &&
                _seeMore.DataContext is ProactiveAlertSeeMoreViewModel seeMoreViewModel)
            {
                // Subscribe to service selection changes to reload concerns
                overviewViewModel.ServiceSelectionChanged += (s, e) =>
                {
                    // Each selection change in the overview makes the see-more model reload; the
                    // handler is never removed, so the overview model keeps a reference to the
                    // see-more model.
                    seeMoreViewModel.OnServiceSelectionChanged();
                };
                Log.Information("[ProactiveAlertWindow::Constructor] Wired up ServiceSelectionChanged event");
                
                // Pass SeeMoreViewModel and SeeMore view to FooterViewModel for details panel
                FooterViewModel.SetSeeMoreViewModel(seeMoreViewModel);
                Log.Information("[ProactiveAlertWindow::Constructor] Passed SeeMoreViewModel to FooterViewModel");
                // The footer model receives both the see-more model and the view, so it can reach
                // the details panel either way.
                FooterViewModel.SetSeeMoreView(seeMore);
                Log.Information("[ProactiveAlertWindow::Constructor] Passed SeeMore view to FooterViewModel");
            }
            else
            {
                Log.Warning("[ProactiveAlertWindow::Constructor] Failed to wire up ServiceSelectionChanged - ViewModels not found in DataContext");
            }

            // Set the views to the ContentControls
            HeaderContent.Content = header;
            // Views are placed after wiring, so they show with their handlers already attached.
            ServiceOverviewContent.Content = serviceOverview;
            SeeMoreContent.Content = seeMore;
            FooterContent.Content = footer;
        }

        /// <summary>
        /// Gets the ViewModel that was passed in from DI
        /// </summary>
        public ProactiveAlertFooterViewModel GetFooterViewModel()
        {
            // Returns the same instance as the FooterViewModel property.
            return FooterViewModel;
        }
    }
}
