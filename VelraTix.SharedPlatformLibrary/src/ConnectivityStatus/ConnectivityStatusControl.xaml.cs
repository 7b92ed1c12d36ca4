/*
 * Shows a small connectivity badge (a coloured indicator, a status text and a tooltip) driven by
 * an IConnectivityService assigned through a dependency property. Assigning the service subscribes
 * to its ConnectivityChanged event and paints the current state at once. Loaded resubscribes and
 * Unloaded unsubscribes, so the handler follows the control's time in the visual tree. Each change
 * event is moved onto the control's Dispatcher, where it repaints the badge, may briefly show a
 * "Connection restored" or "Connection lost" message, and then raises ConnectivityStatusChanged
 * with the old and new flags.
 */
using VelraTix.Core.EventArguments.Connectivity;
using VelraTix.Core.Interfaces;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace VelraTix.SharedPlatformLibrary.ConnectivityStatus
{
    public partial class ConnectivityStatusControl : UserControl
    {
        /// <summary>
        /// Holds the one notification timer in flight, so a newer notification or unloading can
        /// stop it before it restores stale text.
        /// </summary>
        private DispatcherTimer? _notificationTimer;

        #region Dependency Properties
        /// <summary>
        /// Default true. WPF runs the change callback only when the value actually changes, so at
        /// the default the text keeps the visibility given in XAML.
        /// </summary>
        public static readonly DependencyProperty ShowStatusTextProperty =
            DependencyProperty.Register("ShowStatusText", typeof(bool), typeof(ConnectivityStatusControl),
                new PropertyMetadata(true, OnShowStatusTextChanged));

        /// <summary>
        /// Default 8.0. The callback writes the value to both width and height, so the indicator
        /// stays square.
        /// </summary>
        public static readonly DependencyProperty IndicatorSizeProperty =
            DependencyProperty.Register("IndicatorSize", typeof(double), typeof(ConnectivityStatusControl),
                new PropertyMetadata(8.0, OnIndicatorSizeChanged));

        /// <summary>
        /// Default 11.0. As with the other properties, the default is never pushed to StatusText,
        /// because only a real change runs the callback.
        /// </summary>
        public static readonly DependencyProperty StatusFontSizeProperty =
            DependencyProperty.Register("StatusFontSize", typeof(double), typeof(ConnectivityStatusControl),
                new PropertyMetadata(11.0, OnStatusFontSizeChanged));

        /// <summary>
        /// Setting this property, including to null, runs OnConnectivityServiceChanged, which moves
        /// the subscription from the old service to the new one. If the property is never set, the
        /// callback never runs and the gray "Unknown" state is not painted.
        /// </summary>
        public static readonly DependencyProperty ConnectivityServiceProperty =
            DependencyProperty.Register("ConnectivityService", typeof(IConnectivityService), typeof(ConnectivityStatusControl),
                new PropertyMetadata(null, OnConnectivityServiceChanged));
        #endregion

        #region Properties
        public bool ShowStatusText
        {
            get => (bool)GetValue(ShowStatusTextProperty);
            set => SetValue(ShowStatusTextProperty, value);
        }

        public double IndicatorSize
        {
            get => (double)GetValue(IndicatorSizeProperty);
            set => SetValue(IndicatorSizeProperty, value);
        }

        public double StatusFontSize
        {
            get => (double)GetValue(StatusFontSizeProperty);
            set => SetValue(StatusFontSizeProperty, value);
        }

        public IConnectivityService? ConnectivityService
        {
            get => (IConnectivityService?)GetValue(ConnectivityServiceProperty);
            set => SetValue(ConnectivityServiceProperty, value);
        }
        #endregion

        #region Events
        public event EventHandler<ConnectivityStatusChangedEventArgs>? ConnectivityStatusChanged;
        #endregion

        #region Constructor
        public ConnectivityStatusControl()
        {
            InitializeComponent();

            // In the designer, no Loaded or Unloaded handler is attached. Service wiring still happens
            // through the property callback if a value is set.
            if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
                return;

            // With this pair, the handler is dropped on unload and restored if the control is
            // loaded again.
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }
        #endregion

        #region Event Handlers
        private static void OnConnectivityServiceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ConnectivityStatusControl control)
            {
                control.OnConnectivityServiceChanged(
                    e.OldValue as IConnectivityService,
                    e.NewValue as IConnectivityService);
            }
        }

        /// <summary>
        /// Unsubscribing the old service first means its later events can no longer repaint this
        /// control. A null new service leaves the badge gray instead of showing the last known
        /// state.
        /// </summary>
        private void OnConnectivityServiceChanged(IConnectivityService? oldService, IConnectivityService? newService)
        {
            if (oldService != null)
            {
                oldService.ConnectivityChanged -= OnConnectivityChanged;
            }

            if (newService != null)
            {
                newService.ConnectivityChanged += OnConnectivityChanged;
                UpdateDisplay(newService.IsOnline, newService.IsMidaToAvailable, isInitial: true);
            }
            else
            {
                SetFallbackState();
            }
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            var service = ConnectivityService;
            if (service == null) return;
            // The property callback may already have subscribed, so removing before adding leaves
            // exactly one handler. Removing a handler that is not attached does nothing.
            service.ConnectivityChanged -= OnConnectivityChanged;
            service.ConnectivityChanged += OnConnectivityChanged;
            UpdateDisplay(service.IsOnline, service.IsMidaToAvailable, isInitial: true);
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            CleanupConnectivityService();
        }

        private void CleanupConnectivityService()
        {
            if (ConnectivityService != null)
            {
                // Only the handler is detached. The ConnectivityService property keeps its value,
                // which is what lets OnLoaded resubscribe later.
                ConnectivityService.ConnectivityChanged -= OnConnectivityChanged;
            }
            _notificationTimer?.Stop();
            _notificationTimer = null;
        }
        #endregion

        #region Private Methods
        private void OnConnectivityChanged(object? sender, ConnectivityChangedEventArgs e)
        {
            // BeginInvoke queues the work on the control's UI thread, so the service may raise the
            // event from any thread. The repaint runs before the notification, so the notification
            // captures the fresh status text to restore.
            Dispatcher.BeginInvoke(() =>
            {
                UpdateDisplay(e.IsNowOnline, e.IsNowMidaToAvailable);

                // Example: WasOnline is true, WasMidaToAvailable is false, both are now true and
                // ConnectivityImproved is set. A previous flag was false, so "Connection restored"
                // shows for 3 seconds. A degradation needs at least one previous flag to have been
                // true before it shows "Connection lost" for 5 seconds.
                if (e.ConnectivityImproved && (!e.WasOnline || !e.WasMidaToAvailable))
                {
                    ShowTemporaryNotification("Connection restored", TimeSpan.FromSeconds(3));
                }
                else if (e.ConnectivityDegraded && (e.WasOnline || e.WasMidaToAvailable))
                {
                    ShowTemporaryNotification("Connection lost", TimeSpan.FromSeconds(5));
                }

                // Raised after the repaint and on the UI thread, so subscribers see the updated
                // badge and may touch UI directly.
                ConnectivityStatusChanged?.Invoke(this, new ConnectivityStatusChangedEventArgs
                {
                    IsOnline = e.IsNowOnline,
                    IsMidaToAvailable = e.IsNowMidaToAvailable,
                    PreviousIsOnline = e.WasOnline,
                    PreviousIsMidaToAvailable = e.WasMidaToAvailable
                });
            });
        }

        private void UpdateDisplay(bool isOnline, bool isMidaToAvailable, bool isInitial = false)
        {
            // Online is checked first. When IsOnline is false, the badge shows "Offline" even if
            // the MidaTo flag is true.
            if (isOnline && isMidaToAvailable)
            {
                StatusIndicator.Fill = Brushes.LimeGreen;
                StatusIndicator.Stroke = Brushes.Green;
                StatusText.Text = "Connected";
                StatusText.Foreground = Brushes.Green;
                ToolTip = "Status: Online - All services available";
            }
            else if (isOnline && !isMidaToAvailable)
            {
                StatusIndicator.Fill = Brushes.Orange;
                StatusIndicator.Stroke = Brushes.DarkOrange;
                StatusText.Text = "Limited";
                StatusText.Foreground = Brushes.DarkOrange;
                ToolTip = "Status: Limited - Internet available but Joy services unavailable";
            }
            else
            {
                StatusIndicator.Fill = Brushes.Crimson;
                StatusIndicator.Stroke = Brushes.DarkRed;
                StatusText.Text = "Offline";
                StatusText.Foreground = Brushes.DarkRed;
                ToolTip = "Status: Offline - No internet connection";
            }

            // Hidden on every call so that routine updates clear the loading hint. Only the branch
            // below shows it again.
            LoadingIndicator.Visibility = Visibility.Hidden;

            // Only an initial paint whose service still has LastChecked equal to DateTime.MinValue
            // shows the hint. With no service, the lifted comparison is false.
            if (isInitial && ConnectivityService?.LastChecked == System.DateTime.MinValue)
            {
                LoadingIndicator.Visibility = Visibility.Visible;

                // A local timer, separate from _notificationTimer, so the loading hint and a
                // notification do not cancel each other. The tick stops the timer after one
                // firing, about 3 seconds later.
                var timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(3) };
                timer.Tick += (_, _) =>
                {
                    LoadingIndicator.Visibility = Visibility.Hidden;
                    timer.Stop();
                };
                timer.Start();
            }
        }

        private void ShowTemporaryNotification(string message, TimeSpan duration)
        {
            // Captured after UpdateDisplay has run, so when the timer fires the badge returns to
            // the new status text and colour.
            var originalText = StatusText.Text;
            var originalForeground = StatusText.Foreground;

            StatusText.Text = message;
            // The colour comes from the message text itself: any message containing "restored" is
            // green and every other message is red.
            StatusText.Foreground = message.Contains("restored") ? Brushes.Green : Brushes.Red;

            // Stopping the earlier timer keeps it from firing later and overwriting this message
            // with older text.
            _notificationTimer?.Stop();
            _notificationTimer = new DispatcherTimer { Interval = duration };
            _notificationTimer.Tick += (_, __) =>
            {
                StatusText.Text = originalText;
                StatusText.Foreground = originalForeground;
                _notificationTimer.Stop();
            };
            _notificationTimer.Start();
        }

        /// <summary>
        /// Runs when the service is cleared, and also hides the loading hint, since no check result
        /// can arrive without a service.
        /// </summary>
        private void SetFallbackState()
        {
            StatusIndicator.Fill = Brushes.Gray;
            StatusIndicator.Stroke = Brushes.DarkGray;
            StatusText.Text = "Unknown";
            StatusText.Foreground = Brushes.Gray;
            ToolTip = "Status: Cannot determine connectivity";
            LoadingIndicator.Visibility = Visibility.Hidden;
        }

        private static void OnShowStatusTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Collapsed, not Hidden, so hidden text takes no layout space and the badge shrinks to
            // just the indicator.
            if (d is ConnectivityStatusControl control)
                control.StatusText.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
        }

        private static void OnIndicatorSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not ConnectivityStatusControl control) return;
            double size = (double)e.NewValue;
            control.StatusIndicator.Width = size;
            control.StatusIndicator.Height = size;
        }

        private static void OnStatusFontSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ConnectivityStatusControl control)
                control.StatusText.FontSize = (double)e.NewValue;
        }
        #endregion
    }
}
