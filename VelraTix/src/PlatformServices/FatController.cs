/*
 * Manages the widget's satellite windows: a details window for referrals and signposting, the
 * VelraTix web view panel, and an external referral web view. Each window sits above the main
 * window, right-aligned with it, and the web views are kept inside the working area of the screen
 * under it. Closing the panel only hides it for the session, so most panel operations check
 * _velraTixWebViewSessionHidden first. Proactive-care progress is kept in fields guarded by one
 * lock and pushed to the panel by ApplyProactiveCareProgressToWebView, which can be called from
 * any thread. Events raised here ask the main window to hide icons, animate and change colour or
 * size, and static helpers sweep old crash dumps and log-upload zips.
 */
using VelraTix.Core.Enums;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.ProactiveCare;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary;
using VelraTix.SharedPlatformLibrary.VelraTixView;
using VelraTix.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using Forms = System.Windows.Forms;
using Point = System.Windows.Point;

namespace VelraTix.PlatformServices
{
    /// <summary>
    /// Holds at most one instance of each managed window in a field. Each window's Closed handler
    /// nulls that field, so a later Show call builds a fresh window instead of reusing a closed
    /// one.
    /// </summary>
    public class FatController : IFatController
    {

        private readonly ILogger<FatController> _logger;
        private readonly IWindowService _windowService;
        private readonly IServiceProvider _serviceProvider;
        private readonly ISessionManager _sessionManager;
        private readonly MidaToService _joy;
        private readonly IClinicalManager _clinicalManager;
        /// <summary>
        /// Non-null while the details window is open. It is cleared both by its Closed handler and
        /// by CloseDetailsWindow, so either path leaves the field consistent.
        /// </summary>
        private DetailsWindow? _detailsWindow;
        private VelraTixWebView? _velraTixWebView;
        private ExternalReferralWebView? _externalReferralWebView;
        /// <summary>
        /// True while the panel window still exists but has been hidden by CloseVelraTixWebView.
        /// ShowVelraTixWebView then re-shows the same window instead of building a new one, and
        /// most other panel operations return early.
        /// </summary>
        private bool _velraTixWebViewSessionHidden;
        /// <summary>
        /// Set when the external referral window was matched to, or maximised like, the panel.
        /// While it is set, UpdateExternalReferralWebViewPosition leaves the window where it is
        /// rather than pulling it back to the widget.
        /// </summary>
        private bool _externalReferralFollowsPanel;
        /// <summary>
        /// Guards the progress fields below and the reads of the panel reference made alongside
        /// them. Progress calls may arrive off the UI thread, which the dispatcher check in
        /// ApplyProactiveCareProgressToWebView allows for.
        /// </summary>
        private readonly object _proactiveCareProgressGate = new();
        /// <summary>
        /// Identifies the load that the current message belongs to. DismissProactiveCareProgress
        /// clears the message only when its id matches this one exactly.
        /// </summary>
        private string? _proactiveCareProgressLoadId;
        private string? _proactiveCareProgressMessage;
        private bool _proactiveCareProgressCompact;
        private bool _proactiveCareProgressHeld;
        /// <summary>
        /// Remembered here so that a panel created later starts with the last value passed to
        /// SetProactiveCareProgressVisible.
        /// </summary>
        private bool _proactiveCareProgressVisible;
        /// <summary>
        /// Used with GetWindowThreadProcessId in NotifyWebViewHiddenBehindExternalApp to find which
        /// process owns the current foreground window.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint processId);
        /// <summary>
        /// Set when another process takes the foreground from the panel. Activating, showing,
        /// hiding, destroying or bringing the panel to the front clears it again.
        /// </summary>
        private bool _webViewHiddenBehindExternalApp;
        public bool IsDetailsWindowOpen => _detailsWindow != null;

        /// <summary>
        /// A panel hidden for the session counts as not open, even though the window object still
        /// exists.
        /// </summary>
        public bool IsVelraTixWebViewOpen => _velraTixWebView != null && !_velraTixWebViewSessionHidden;

        public bool IsVelraTixWebViewHiddenBehindExternalApp => _webViewHiddenBehindExternalApp;

        public bool IsExternalReferralWebViewOpen => _externalReferralWebView != null;

        public event EventHandler? HideWidgetIconsRequested;

        public event EventHandler? ShowTransitionAnimationRequested;

        public event EventHandler? CloseTransitionAnimationRequested;

        /// <summary>
        /// Request to change widget colour - MainWindow should subscribe to this.
        /// </summary>
        public event EventHandler<SystemSettingsColour>? WidgetColourChangeRequested;

        /// <summary>
        /// Request to change widget size - MainWindow should subscribe to this.
        /// </summary>
        public event EventHandler<SystemSettingsSize>? WidgetSizeChangeRequested;

        /// <summary>
        /// Re-raised from the panel's view model by OnProactiveCareNudgeOptionSelected, with this
        /// controller as the sender.
        /// </summary>
        public event EventHandler<ProactiveCareNudgeOptionSelectedEventArgs>? ProactiveCareNudgeOptionSelected;

        /// <summary>
        /// Request a widget colour change. MainWindow handles the actual change.
        /// </summary>
        public void RequestWidgetColourChange(SystemSettingsColour colour)
        {
            // With no subscriber, the null-conditional invoke drops the request without error. The
            // same applies to the size request below.
            WidgetColourChangeRequested?.Invoke(this, colour);
        }

        /// <summary>
        /// Request a widget size change. MainWindow handles the actual change.
        /// </summary>
        public void RequestWidgetSizeChange(SystemSettingsSize size)
        {
            WidgetSizeChangeRequested?.Invoke(this, size);
        }

        /// <summary>
        /// Resolved with its dependencies from the container. Each construction also calls
        /// WindowDragHelper.Initialize with the same window service.
        /// </summary>
        public FatController(
            ILogger<FatController> logger,
            IWindowService windowService,
            IServiceProvider serviceProvider,
            ISessionManager sessionManager,
            MidaToService joy,
            IClinicalManager clinicalManager)
        {
            _logger = logger;
            _windowService = windowService;
            _serviceProvider = serviceProvider;
            _sessionManager = sessionManager;
            _joy = joy;
            _clinicalManager = clinicalManager;

            // Initialize drag helper with window service
            WindowDragHelper.Initialize(windowService);
        }

        /// <summary>
        /// A change of patient, user or organisation ends what the open panels were showing: the
        /// details window and the external referral close, and any proactive-care progress goes.
        /// </summary>
        public void HandleSessionTrigger(SessionTrigger trigger)
        {
            // Logs the trigger first, then runs the three closing steps in this order.
            _logger.LogInformation("[FatController::HandleSessionTrigger] {Trigger}", trigger);
            CloseDetailsWindow();
            CloseExternalReferralWebView();
            // Unlike DismissProactiveCareProgress, this also publishes a cleared progress event to
            // the panel's live stream.
            DismissAllProactiveCareProgress();
        }

        /// <summary>
        /// type must be "refer", "signpost" or "view"; any other value is logged and nothing
        /// happens. With open_details_window true, the listing is handed to ShowDetailsWindow to
        /// open a new details window. With it false, the details window that is already open
        /// navigates in place.
        /// </summary>
        public void OpenReferral(object listing, string type, bool open_details_window = true)
        {

            // The listing arrives as object. Anything that is not a Listing, null included, is
            // logged and ignored.
            if (listing is not Listing _listing)
            {
                _logger?.LogWarning("[FatController:OpenReferral] => Invalid listing type provided");
                return;
            }

            // details window
            if (open_details_window)
            {
                switch (type)
                {
                    case "refer":
                        this.ShowDetailsWindow(typeof(ReferralsVM), _listing);
                        break;
                    case "signpost":
                        this.ShowDetailsWindow(typeof(SignpostingVM), _listing);
                        break;
                    case "view":
                        this.ShowDetailsWindow(typeof(ServiceDetailsVM), _listing);
                        break;
                    default:
                        _logger?.LogWarning("[FatController:OpenReferral] => Unknown type: {Type}", type);
                        break;
                }
                // This return keeps the in-place branch below from running when a new window was
                // requested.
                return;
            }

            // in-place navigation in the open details window
            var detailsWindowVM = (_windowService.GetWindow<DetailsWindow>() as FrameworkElement)
                                 ?.DataContext as DetailsWindowVM;

            if (detailsWindowVM == null)
            {
                _logger?.LogWarning("[FatController:OpenReferral] => Details window VM not found when attempting in-place navigation");
                return;
            }

            switch (type)
            {
                case "refer":
                    detailsWindowVM.NavigateToReferrals(_listing);
                    break;
                case "signpost":
                    detailsWindowVM.NavigateToSignposting(_listing);
                    break;
                case "view":
                    detailsWindowVM.NavigateToServiceDetails(_listing);
                    break;
                default:
                    _logger?.LogWarning("[FatController:OpenReferral] => Unknown type: {Type}", type);
                    break;
            }

        }

        /// <summary>
        /// Show the details window (for signposting and internal referrals)
        /// </summary>
        public void ShowDetailsWindow(Type? viewModelType = null, Listing? listing = null)
        {
            // Whenever the window service holds at least one window, one is closed before the
            // already-open check below runs.
            if (_windowService.WindowCount() >= 1)
            {
                _windowService.CloseWindow();
            }

            // If a details window is still set at this point, the call returns and the
            // viewModelType and listing arguments are not used.
            if (_detailsWindow != null)
            {
                return; // Already open
            }

            // Hide icons behind
            HideWidgetIconsRequested?.Invoke(this, EventArgs.Empty);

            // A fresh view model is resolved for each window and filled from the session manager's
            // current organisation, patient and user.
            var vm = _serviceProvider.GetRequiredService<DetailsWindowVM>();

            // The organisation is copied field by field into a new object. Each field is null when
            // the session has no current organisation.
            vm.Organization = new Organization()
            {
                Code = _sessionManager.CurrentOrganization?.Code,
                NorriFen = _sessionManager.CurrentOrganization?.NorriFen,
                Name = _sessionManager.CurrentOrganization?.Name
            };
            vm.Patient = _sessionManager.CurrentPatient;
            vm.User = _sessionManager.CurrentUser;

            var mainWindow = System.Windows.Application.Current.MainWindow;
            if (mainWindow == null)
            {
                _logger?.LogWarning("[FatController:ShowDetailsWindow] => Widget window not provided");
                return;
            }

            // The Closed handler below nulls the field, which is what lets the next call build a
            // new window.
            _detailsWindow = _serviceProvider.GetRequiredService<DetailsWindow>();
            _detailsWindow.DataContext = vm;
            _detailsWindow.ShowInTaskbar = false;
            _detailsWindow.Owner = mainWindow;
            _detailsWindow.Closed += (o, args) =>
            {
                _detailsWindow = null;
                CloseTransitionAnimationRequested?.Invoke(this, EventArgs.Empty);
                // When the window closes, the session manager's patient freeze is released, and
                // the close animation is requested first.
                _sessionManager.UnFreezePatient();
                var service = _clinicalManager.CurrentService;
                _joy?.TrackEvent(new AmplitudeItem("jc_details_window_closed"));
            };

            // Position relative to main window
            _detailsWindow.Top = mainWindow.Top - _detailsWindow.Height - 16;
            // Right edges line up and the top sits 16 above the main window. For example, a main
            // window at Left 1000, Width 300 and a details window of Width 800 give Left 500. This
            // uses Width and Height rather than actual sizes, with no screen clamp.
            _detailsWindow.Left = mainWindow.Left + mainWindow.Width - _detailsWindow.Width;

            // Registered with the window service before it is shown, so later WindowCount and
            // CloseWindow calls can see it.
            _windowService.AddWindow(_detailsWindow, false);
            _detailsWindow.Show();

            // Navigate to requested view if specified
            if (viewModelType != null && listing != null)
            {
                // Navigation runs after Show. Only these three view-model types are recognised;
                // any other type leaves the window on its default view.
                if (viewModelType == typeof(ReferralsVM))
                {
                    vm.NavigateToReferrals(listing);
                }
                else if (viewModelType == typeof(SignpostingVM))
                {
                    vm.NavigateToSignposting(listing);
                }
                else if (viewModelType == typeof(ServiceDetailsVM))
                {
                    vm.NavigateToServiceDetails(listing);
                }
            }

            ShowTransitionAnimationRequested?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Close the details window
        /// </summary>
        public void CloseDetailsWindow()
        {
            // Close also fires the Closed handler, which nulls the field. Assigning null here
            // covers the case where no window was open.
            _detailsWindow?.Close();
            _detailsWindow = null;
        }

        /// <summary>
        /// Get the current details window instance for tracking state changes
        /// </summary>
        public object? GetDetailsWindow()
        {
            return _detailsWindow;
        }

        /// <summary>
        /// Update details window position relative to main window
        /// </summary>
        public void UpdateDetailsWindowPosition(double mainWindowTop, double mainWindowLeft, double mainWindowWidth)
        {
            // Uses the same geometry as ShowDetailsWindow. It does nothing when no details window
            // is open.
            if (_detailsWindow != null)
            {
                _detailsWindow.Top = mainWindowTop - _detailsWindow.Height - 16;
                _detailsWindow.Left = mainWindowLeft + mainWindowWidth - _detailsWindow.Width;
            }
        }

        /// <summary>
        /// Show the VelraTix WebView window positioned relative to the main window
        /// </summary>
        public void ShowVelraTixWebView()
        {
            if (_windowService.WindowCount() >= 1)
            {
                _windowService.CloseWindow();
            }

            var mainWindow = System.Windows.Application.Current.MainWindow;
            if (mainWindow == null)
            {
                _logger?.LogWarning("[FatController:ShowVelraTixWebView] => Widget window not provided");
                return;
            }

            // If the panel exists and is visible, the call returns. If it was hidden for the
            // session, the flags are cleared and the same window is shown and positioned directly,
            // since this path skips creation.
            if (_velraTixWebView != null)
            {
                if (!_velraTixWebViewSessionHidden)
                {
                    return;
                }

                HideWidgetIconsRequested?.Invoke(this, EventArgs.Empty);
                _webViewHiddenBehindExternalApp = false;
                _velraTixWebViewSessionHidden = false;
                _velraTixWebView.ShowForSession();
                PositionVelraTixWebView(mainWindow.Top, mainWindow.Left, mainWindow.ActualWidth);
                // Progress is applied again here because updates made while the panel was hidden
                // were skipped by ApplyProactiveCareProgressToWebView.
                ApplyProactiveCareProgressToWebView();
                ShowTransitionAnimationRequested?.Invoke(this, EventArgs.Empty);
                return;
            }

            // Hide icons behind
            HideWidgetIconsRequested?.Invoke(this, EventArgs.Empty);

            var viewModel = _serviceProvider.GetRequiredService<VelraTixWebViewModel>();
            // The nudge selection is relayed through this controller's own event, so subscribers
            // do not need the panel's view model.
            viewModel.ProactiveCareNudgeOptionSelected += OnProactiveCareNudgeOptionSelected;
            bool visible;
            // The visibility flag is read under the lock and set on the view model before the
            // window is built. The panel therefore starts with the last requested state.
            lock (_proactiveCareProgressGate)
            {
                visible = _proactiveCareProgressVisible;
            }
            viewModel.SetProactiveCareProgressVisible(visible);
            // Unlike the other windows, this one is constructed directly. It is given
            // NotifyWebViewHiddenBehindExternalApp as a callback.
            _velraTixWebView = new VelraTixWebView(viewModel, NotifyWebViewHiddenBehindExternalApp);
            // Unlike the details and external referral windows, the panel appears in the taskbar
            // and is given no Owner.
            _velraTixWebView.ShowInTaskbar = true;
            // When the window is really closed (not just hidden), all of the panel's state is
            // reset, so the next Show builds a new panel.
            _velraTixWebView.Closed += (o, args) =>
            {
                _velraTixWebView = null;
                _velraTixWebViewSessionHidden = false;
                _webViewHiddenBehindExternalApp = false;
                CloseTransitionAnimationRequested?.Invoke(this, EventArgs.Empty);
            };
            // Any activation of the panel means it is no longer behind another application.
            _velraTixWebView.Activated += (_, _) => _webViewHiddenBehindExternalApp = false;

            // Position relative to main window
            _velraTixWebView.Loaded += (sender, e) =>
            {
                // Positioned on Loaded, once layout has given ActualWidth and ActualHeight values.
                PositionVelraTixWebView(mainWindow.Top, mainWindow.Left, mainWindow.ActualWidth);
            };

            _windowService.AddWindow(_velraTixWebView, false);
            _velraTixWebView.Show();
            // Applied after Show so that a message stored before the panel existed appears
            // immediately.
            ApplyProactiveCareProgressToWebView();
            ShowTransitionAnimationRequested?.Invoke(this, EventArgs.Empty);
        }

        public void ShowExternalReferralWebView(Listing listing)
        {
            // An existing window is reused: it gets the new listing and is activated. It is not
            // placed again.
            if (_externalReferralWebView != null)
            {
                if (_externalReferralWebView.DataContext is ExternalReferralWebViewModel existingViewModel)
                {
                    existingViewModel.Listing = listing;
                }

                _externalReferralWebView.Activate();
                return;
            }

            var mainWindow = System.Windows.Application.Current.MainWindow;
            if (mainWindow == null)
            {
                _logger?.LogWarning("[FatController:ShowExternalReferralWebView] => Widget window not provided");
                return;
            }

            // The listing is applied only when the resolved window's DataContext is an
            // ExternalReferralWebViewModel.
            _externalReferralWebView = _serviceProvider.GetRequiredService<ExternalReferralWebView>();
            if (_externalReferralWebView.DataContext is ExternalReferralWebViewModel viewModel)
            {
                viewModel.Listing = listing;
            }

            _externalReferralWebView.Owner = mainWindow;
            // Closing resets the follows-panel flag, so the next window starts by following the
            // widget again.
            _externalReferralWebView.Closed += (_, _) =>
            {
                _externalReferralWebView = null;
                _externalReferralFollowsPanel = false;
            };
            // Placement waits for Loaded so that sizes and the panel's state are settled when the
            // plan is made.
            _externalReferralWebView.Loaded += (_, _) =>
            {
                PlaceExternalReferralWebView(mainWindow);
            };
            _externalReferralWebView.Show();
        }

        public void CloseExternalReferralWebView()
        {
            _externalReferralWebView?.Close();
            _externalReferralWebView = null;
        }

        public void UpdateExternalReferralWebViewPosition(double mainWindowTop, double mainWindowLeft, double mainWindowWidth)
        {
            // A window matched to the panel keeps its place when the widget moves; only one that
            // follows the widget is moved.
            if (_externalReferralWebView != null && !_externalReferralFollowsPanel)
            {
                PositionExternalReferralWebView(mainWindowTop, mainWindowLeft, mainWindowWidth);
            }
        }

        /// <summary>
        /// Put the external search window where it is least likely to hide the
        /// eRS panel it was opened from, and match it when that panel is maximised.
        /// </summary>
        private void PlaceExternalReferralWebView(Window mainWindow)
        {
            // Returns when the window closed before its Loaded handler ran.
            if (_externalReferralWebView == null)
            {
                return;
            }

            var panel = _velraTixWebView;
            // With no panel, every flag is false and the bounds are default. Otherwise the state
            // records whether the panel is hidden for the session, visible, minimised or
            // maximised, and its current bounds.
            var state = panel == null
                ? new ExternalReferralPlacement.PanelState(false, false, false, false, false, default)
                : new ExternalReferralPlacement.PanelState(
                    panel != null,
                    _velraTixWebViewSessionHidden,
                    panel.IsVisible,
                    panel.WindowState == WindowState.Minimized,
                    panel.WindowState == WindowState.Maximized,
                    new ExternalReferralPlacement.Bounds(
                        panel.Left,
                        panel.Top,
                        panel.ActualWidth,
                        panel.ActualHeight));

            // ExternalReferralPlacement.Plan picks the placement kind, plus bounds where needed,
            // from this state and the window's minimum size.
            var placement = ExternalReferralPlacement.Plan(
                state,
                _externalReferralWebView.MinWidth,
                _externalReferralWebView.MinHeight);

            _logger?.LogInformation(
                "[FatController:PlaceExternalReferralWebView] => {Kind} (panel exists {Exists}, hidden {Hidden}, visible {Visible}, minimised {Minimized}, maximised {Maximized})",
                placement.Kind,
                state.Exists,
                state.SessionHidden,
                state.Visible,
                state.Minimized,
                state.Maximized);

            switch (placement.Kind)
            {
                // Moves to the panel's restore-bounds corner before maximising, so the window
                // maximises on the same screen as the panel. Empty restore bounds skip the move.
                case ExternalReferralPlacement.Kind.Maximize when panel != null:
                    _externalReferralFollowsPanel = true;
                    var restoreBounds = panel.RestoreBounds;
                    if (!restoreBounds.IsEmpty)
                    {
                        _externalReferralWebView.Left = restoreBounds.Left;
                        _externalReferralWebView.Top = restoreBounds.Top;
                    }
                    _externalReferralWebView.WindowState = WindowState.Maximized;
                    break;

                // Takes the monitor that contains the panel's top-left corner. The matched bounds
                // are clamped to that monitor's working area before being applied.
                case ExternalReferralPlacement.Kind.MatchPanel when placement.Bounds is { } matchBounds:
                    _externalReferralFollowsPanel = true;
                    var screen = Forms.Screen.FromPoint(new System.Drawing.Point(
                        (int)panel!.Left,
                        (int)panel!.Top));
                    var clamped = ExternalReferralPlacement.ClampToWorkArea(
                        matchBounds,
                        new ExternalReferralPlacement.Bounds(
                            screen.WorkingArea.Left,
                            screen.WorkingArea.Top,
                            screen.WorkingArea.Width,
                            screen.WorkingArea.Height));
                    _externalReferralWebView.Width = clamped.Width;
                    _externalReferralWebView.Height = clamped.Height;
                    _externalReferralWebView.Left = clamped.Left;
                    _externalReferralWebView.Top = clamped.Top;
                    break;

                // Also covers Maximize with no panel and MatchPanel without bounds. In these cases
                // the window follows the widget, as UpdateExternalReferralWebViewPosition will do
                // later.
                default:
                    _externalReferralFollowsPanel = false;
                    PositionExternalReferralWebView(mainWindow.Top, mainWindow.Left, mainWindow.ActualWidth);
                    break;
            }
        }

        private void PositionExternalReferralWebView(double mainWindowTop, double mainWindowLeft, double mainWindowWidth)
        {
            if (_externalReferralWebView == null)
            {
                return;
            }

            // ActualWidth and ActualHeight are 0 before layout, so the declared Width and Height
            // are used instead.
            var width = _externalReferralWebView.ActualWidth > 0
                ? _externalReferralWebView.ActualWidth
                : _externalReferralWebView.Width;
            var height = _externalReferralWebView.ActualHeight > 0
                ? _externalReferralWebView.ActualHeight
                : _externalReferralWebView.Height;

            // For example, a main window at Top 900, Left 1500, Width 300 and a 600 by 500 window
            // give Top 384 and Left 1200. On a 1920 by 1040 working area that stays as it is.
            double targetTop = mainWindowTop - height - 16;
            double targetLeft = mainWindowLeft + mainWindowWidth - width;

            var screen = Forms.Screen.FromPoint(new System.Drawing.Point((int)mainWindowLeft, (int)mainWindowTop)).WorkingArea;
            // With the main window at Top 300, targetTop would be -216, so it is clamped to the
            // screen top of 0. The lower bound wins when the window is taller than the screen.
            targetTop = Math.Max(screen.Top, Math.Min(targetTop, screen.Bottom - height));
            targetLeft = Math.Max(screen.Left, Math.Min(targetLeft, screen.Right - width));

            _externalReferralWebView.Top = targetTop;
            _externalReferralWebView.Left = targetLeft;
        }

        /// <summary>
        /// Close the VelraTix WebView window
        /// </summary>
        public void CloseVelraTixWebView()
        {
            // Hides the panel instead of closing it, keeping the window and its view model. A
            // second call while hidden does nothing.
            if (_velraTixWebView == null || _velraTixWebViewSessionHidden)
            {
                return;
            }

            _webViewHiddenBehindExternalApp = false;
            _velraTixWebViewSessionHidden = true;
            _velraTixWebView.HideForSession();
            CloseTransitionAnimationRequested?.Invoke(this, EventArgs.Empty);
        }

        public void MinimizeVelraTixWebView() => SetVelraTixWebViewState(WindowState.Minimized);

        public void MaximizeVelraTixWebView() => SetVelraTixWebViewState(WindowState.Maximized);

        public void NormalVelraTixWebView() => SetVelraTixWebViewState(WindowState.Normal);

        /// <summary>
        /// State changes are ignored while there is no panel or it is hidden for the session.
        /// </summary>
        private void SetVelraTixWebViewState(WindowState state)
        {
            if (_velraTixWebView == null || _velraTixWebViewSessionHidden)
            {
                return;
            }

            _velraTixWebView.WindowState = state;
        }

        /// <summary>
        /// Defaults compact and held to false through the four-argument overload.
        /// </summary>
        public void PresentProactiveCareProgress(string loadId, string message)
        {
            PresentProactiveCareProgress(loadId, message, false);
        }

        public void PresentProactiveCareProgress(string loadId, string message, bool compact)
        {
            PresentProactiveCareProgress(loadId, message, compact, false);
        }

        public void PresentProactiveCareProgress(string loadId, string message, bool compact, bool held)
        {
            // A blank id or message is ignored and leaves any current status in place.
            if (string.IsNullOrWhiteSpace(loadId) || string.IsNullOrWhiteSpace(message))
            {
                return;
            }

            lock (_proactiveCareProgressGate)
            {
                // Overwrites the stored status whatever load owned it before, so the latest call
                // wins.
                _proactiveCareProgressLoadId = loadId;
                _proactiveCareProgressMessage = message;
                _proactiveCareProgressCompact = compact;
                _proactiveCareProgressHeld = held;
            }

            ApplyProactiveCareProgressToWebView();
        }

        public void DismissProactiveCareProgress(string loadId)
        {
            if (string.IsNullOrWhiteSpace(loadId))
            {
                return;
            }

            lock (_proactiveCareProgressGate)
            {
                // The ordinal compare means a dismiss from an earlier load leaves a newer load's
                // message alone. Compact and held are left as they were, but a null message makes
                // them unused.
                if (!string.Equals(_proactiveCareProgressLoadId, loadId, StringComparison.Ordinal))
                {
                    return;
                }
                _proactiveCareProgressLoadId = null;
                _proactiveCareProgressMessage = null;
            }

            ApplyProactiveCareProgressToWebView();
        }

        /// <summary>
        /// Clears the progress status without a task specifying which load it refers
        /// to. For lifecycle events - a patient change, say - when the caller holds
        /// no loadId but must not leave a "Checking eRS" panel on screen.
        /// </summary>
        public void DismissAllProactiveCareProgress()
        {
            lock (_proactiveCareProgressGate)
            {
                _proactiveCareProgressLoadId = null;
                _proactiveCareProgressMessage = null;
            }

            // Clears the panel's status line, then sends a cleared event so the live stream
            // matches it.
            ApplyProactiveCareProgressToWebView();

            // Also publish a cleared event to the live stream.
            PublishProactiveCareProgress(Core.ProactiveCare.ProactiveCareProgressEvent.Cleared());
        }

        public void SetProactiveCareProgressVisible(bool visible)
        {
            lock (_proactiveCareProgressGate)
            {
                _proactiveCareProgressVisible = visible;
            }
            // Forwarded even when the panel is hidden for the session, since
            // ProactiveCareWebViewModel does not check that flag.
            ProactiveCareWebViewModel?.SetProactiveCareProgressVisible(visible);
        }

        /// <summary>
        /// Publish a progress event to the live stream of the web view, when it exists.
        /// </summary>
        public void PublishProactiveCareProgress(VelraTix.Core.ProactiveCare.ProactiveCareProgressEvent progress)
        {
            // Dropped when no panel exists. The nudge and digest methods below return null in that
            // case, and a hidden panel still receives all four.
            ProactiveCareWebViewModel?.PublishProactiveCareProgress(progress);
        }

        public string? PublishProactiveCareNudge(VelraTix.Core.ProactiveCare.ProactiveCareNudge nudge)
        {
            return ProactiveCareWebViewModel?.PublishProactiveCareNudge(nudge);
        }

        public string? PublishProactiveCareDigest(VelraTix.Core.ProactiveCare.ProactiveCareDigest digest)
        {
            return ProactiveCareWebViewModel?.PublishProactiveCareDigest(digest);
        }

        public void PublishProactiveCareQueue(int waiting)
        {
            ProactiveCareWebViewModel?.PublishProactiveCareQueue(waiting);
        }

        private void OnProactiveCareNudgeOptionSelected(object? sender, ProactiveCareNudgeOptionSelectedEventArgs e)
        {
            ProactiveCareNudgeOptionSelected?.Invoke(this, e);
        }

        /// <summary>The eRS panel's view model that owns the live stream, when the panel exists.</summary>
        private VelraTix.SharedPlatformLibrary.VelraTixView.VelraTixWebViewModel? ProactiveCareWebViewModel
        {
            get
            {
                lock (_proactiveCareProgressGate)
                {
                    // Read under the progress lock, in line with the other reads of the panel
                    // reference made alongside progress state.
                    return _velraTixWebView?.ViewModel;
                }
            }
        }

        /// <summary>
        /// Reads the panel reference under the lock. Off the UI thread, it re-posts itself to the
        /// panel's dispatcher, unless that dispatcher is shutting down, and returns. On the UI
        /// thread, it checks that the panel is still current and not hidden, since either may have
        /// changed before the posted call ran. It then snapshots the status and applies it outside
        /// the lock.
        /// </summary>
        private void ApplyProactiveCareProgressToWebView()
        {
            VelraTixWebView? webView;
            string? message;
            bool compact;
            bool held;
            lock (_proactiveCareProgressGate)
            {
                webView = _velraTixWebViewSessionHidden ? null : _velraTixWebView;
            }

            if (webView == null)
            {
                return;
            }

            if (!webView.Dispatcher.CheckAccess())
            {
                if (!webView.Dispatcher.HasShutdownStarted && !webView.Dispatcher.HasShutdownFinished)
                {
                    webView.Dispatcher.BeginInvoke(new Action(ApplyProactiveCareProgressToWebView));
                }
                return;
            }

            lock (_proactiveCareProgressGate)
            {
                if (_velraTixWebViewSessionHidden || webView != _velraTixWebView)
                {
                    return;
                }

                message = _proactiveCareProgressMessage;
                compact = _proactiveCareProgressCompact;
                held = _proactiveCareProgressHeld;
            }

            // A null or blank message, as left by a dismiss, clears the status instead of showing
            // an empty one.
            if (string.IsNullOrWhiteSpace(message))
            {
                webView.ClearProactiveCareStatus();
                return;
            }

            webView.SetProactiveCareStatus(message, compact, held);
        }

        /// <summary>
        /// Force the VelraTix WebView window to close (used for patient changes / service navigation)
        /// </summary>
        public void DestroyVelraTixWebView()
        {
            // Clears both flags before Close, so a panel hidden for the session is also really
            // closed. The Closed handler then nulls the reference.
            if (_velraTixWebView == null)
            {
                return;
            }

            _webViewHiddenBehindExternalApp = false;
            _velraTixWebViewSessionHidden = false;
            _velraTixWebView.Close();
        }

        /// <summary>
        /// Record that the web view has given way to an external application,
        /// unless this process still owns the foreground window.
        /// </summary>
        public void NotifyWebViewHiddenBehindExternalApp()
        {
            // Ignore the takeover if this process owns the foreground window.
            var foregroundWindow = GetForegroundWindow();
            // A zero handle, meaning no foreground window, skips the process check, so the panel
            // is marked as hidden behind another application.
            if (foregroundWindow != IntPtr.Zero)
            {
                GetWindowThreadProcessId(foregroundWindow, out uint foregroundProcessId);
                // The foreground window belongs to this process, so focus moved between this
                // program's own windows and the flag is left unchanged.
                if (foregroundProcessId == Environment.ProcessId)
                {
                    return;
                }
            }

            _webViewHiddenBehindExternalApp = true;
        }

        /// <summary>
        /// Bring the VelraTix WebView window to front (restore if minimised)
        /// </summary>
        public void BringVelraTixWebViewToFront()
        {
            // In the code here, this does the same steps as ActivateVelraTixWebView: it restores a
            // minimised panel, then activates it.
            if (_velraTixWebView == null)
            {
                return;
            }

            if (_velraTixWebViewSessionHidden)
            {
                return;
            }

            _webViewHiddenBehindExternalApp = false;
            if (_velraTixWebView.WindowState == WindowState.Minimized)
            {
                _velraTixWebView.WindowState = WindowState.Normal;
            }

            _velraTixWebView.Activate();
        }

        /// <summary>
        /// Activate the VelraTix WebView window (for tab switching). Lighter than BringVelraTixWebViewToFront.
        /// </summary>
        public void ActivateVelraTixWebView()
        {
            // Does nothing when there is no panel or it is hidden for the session, so tab
            // switching cannot bring back a closed panel.
            if (_velraTixWebView == null)
            {
                return;
            }

            if (_velraTixWebViewSessionHidden)
            {
                return;
            }

            _webViewHiddenBehindExternalApp = false;
            if (_velraTixWebView.WindowState == WindowState.Minimized)
            {
                _velraTixWebView.WindowState = WindowState.Normal;
            }
            _velraTixWebView.Activate();
        }

        /// <summary>
        /// Update VelraTix WebView window position relative to main window
        /// </summary>
        public void UpdateVelraTixWebViewPosition(double mainWindowTop, double mainWindowLeft, double mainWindowWidth)
        {
            // Unlike PositionVelraTixWebView's own guard, this does not check the session-hidden
            // flag, so a hidden panel is moved as well.
            if (_velraTixWebView != null)
            {
                PositionVelraTixWebView(mainWindowTop, mainWindowLeft, mainWindowWidth);
            }
        }

        /// <summary>
        /// Helper method to position VelraTix WebView window
        /// </summary>
        private void PositionVelraTixWebView(double mainWindowTop, double mainWindowLeft, double mainWindowWidth)
        {
            if (_velraTixWebView == null)
            {
                return;
            }

            var width = _velraTixWebView.ActualWidth > 0 ? _velraTixWebView.ActualWidth : _velraTixWebView.Width;
            var height = _velraTixWebView.ActualHeight > 0 ? _velraTixWebView.ActualHeight : _velraTixWebView.Height;

            // The screen is chosen from the main window's top-left point, with coordinates
            // truncated to whole numbers.
            var centre = Forms.Screen.FromPoint(new System.Drawing.Point((int)mainWindowLeft, (int)mainWindowTop));
            var screenBounds = centre.WorkingArea;

            double targetTop = mainWindowTop - height - 16;
            double targetLeft = mainWindowLeft + mainWindowWidth - width;

            // Keep the web view on the widget's screen.
            targetTop = Math.Max(screenBounds.Top, Math.Min(targetTop, screenBounds.Bottom - height));
            // Clamps the same way as the external referral window. With a working area of 0 to
            // 1920 and a 600-wide panel, a target Left of 1500 becomes 1320.
            targetLeft = Math.Max(screenBounds.Left, Math.Min(targetLeft, screenBounds.Right - width));

            _velraTixWebView.Top = targetTop;
            _velraTixWebView.Left = targetLeft;
        }
    
        /// <summary>
        /// Deletes this program's crash dumps older than a week from the folder Windows Error
        /// Reporting writes local dumps to (%LOCALAPPDATA%\CrashDumps, named after the exe).
        /// </summary>
        public static VelraTix.SharedPlatformLibrary.Diagnostics.SweepResult PruneCrashDumps() =>
            DeleteFilesOlderThan(
                System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CrashDumps"),
                "VelraTix*.dmp", TimeSpan.FromDays(7));

        /// <summary>
        /// Deletes log-upload zips (LogCaptureService's velratix-logs-*.zip) that a past run left in
        /// the temp folder.
        /// </summary>
        public static VelraTix.SharedPlatformLibrary.Diagnostics.SweepResult PruneStaleLogUpload() =>
            DeleteFilesOlderThan(System.IO.Path.GetTempPath(), "velratix-logs-*.zip", TimeSpan.FromHours(1));

        /// <summary>
        /// A missing folder returns an empty result. A file is kept when it was last written after
        /// now minus age; with 7 days, a file written 8 days ago is deleted and one written 6 days
        /// ago is kept. Each file's length is captured before deletion. An exception from Delete
        /// leaves the method, and the partial result is not returned.
        /// </summary>
        private static VelraTix.SharedPlatformLibrary.Diagnostics.SweepResult DeleteFilesOlderThan(string folder, string pattern, TimeSpan age)
        {
            var result = new VelraTix.SharedPlatformLibrary.Diagnostics.SweepResult();
            if (!System.IO.Directory.Exists(folder))
                return result;

            foreach (var file in new System.IO.DirectoryInfo(folder).EnumerateFiles(pattern))
            {
                if (file.LastWriteTimeUtc > DateTime.UtcNow - age)
                    continue;
                var length = file.Length;
                file.Delete();
                result.FilesDeleted++;
                result.BytesReclaimed += length;
            }
            return result;
        }
    }
}
