using VelraTix.Core.Enums;
using System;
using System.Linq;
using System.Windows;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.Dialogs
{
    /// <summary>
    /// Asks why a proactive alert is closed without referring: one opt-out reason, OK or Cancel.
    /// </summary>
    public partial class OptOutReasonsDialog : Window
    {
        /// <summary>
        /// Stays false unless OK closes the window, so closing any other way reads as cancelled.
        /// </summary>
        public bool ExitConfirmed = false;

        /// <summary>
        /// None when OK is pressed with no reason picked.
        /// </summary>
        public RisingRiskOptOutReason SelectedReason = RisingRiskOptOutReason.None;

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(nameof(MessageTitle), typeof(string), typeof(OptOutReasonsDialog),
                new PropertyMetadata(""));

        public static readonly DependencyProperty MessageProperty =
            DependencyProperty.Register(nameof(Message), typeof(string), typeof(OptOutReasonsDialog),
                new PropertyMetadata(""));

        public string MessageTitle
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public string Message
        {
            get => (string)GetValue(MessageProperty);
            set => SetValue(MessageProperty, value);
        }

        public OptOutReasonsDialog(Window owner, WindowOpenPosition position, double leftOffset, double topOffset)
        {
            InitializeComponent();

            // None means no reason was given, so it is not offered as one.
            lstReasons.ItemsSource = Enum.GetValues<RisingRiskOptOutReason>().Where(r => r != RisingRiskOptOutReason.None).ToList();

            if (owner != null)
            {
                Owner = owner;
                // Placed once laid out, when the window's own size is known.
                Loaded += (_, _) => WindowService.PositionWindowRelativeToElement(this, owner, position, leftOffset, topOffset);
            }
            else
            {
                WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            ExitConfirmed = false;
            Close();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            SelectedReason = lstReasons.SelectedItem is RisingRiskOptOutReason reason ? reason : RisingRiskOptOutReason.None;
            ExitConfirmed = true;
            Close();
        }
    }
}
