/*
 * Shows a Yes/No confirmation window whose title, message and button captions are dependency
 * properties that the XAML can bind to, and records in YesPressed which button closed it. When an
 * owner is passed, placement is handed to WindowService and the constructor returns. With no
 * owner, or if any step of that placement throws, the window is instead placed by hand on Loaded
 * from OwnerWindow. Each button handler sets YesPressed and then closes the window.
 */
using VelraTix.Core.Enums;
using System;
using System.Windows;

namespace VelraTix.SharedPlatformLibrary.Controls
{
    /// <summary>
    /// Interaction logic for MessageBoxYesNoDialog.xaml
    /// </summary>
    public partial class MessageBoxYesNoDialog : Window
    {
        /// <summary>
        /// Stays false when the window is closed any way other than the Yes button, such as the
        /// title bar close box.
        /// </summary>
        public bool YesPressed = false;

        /// <summary>
        /// Registered under the name MessageTitle, so XAML binds to MessageTitle, not Title; the
        /// default is an empty string.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
        DependencyProperty.Register(
            nameof(MessageTitle),
            typeof(string),
            typeof(MessageBoxYesNoDialog),
            new PropertyMetadata(""));

        public static readonly DependencyProperty MessageProperty =
            DependencyProperty.Register(
                nameof(Message),
                typeof(string),
                typeof(MessageBoxYesNoDialog),
                new PropertyMetadata(""));

        public static readonly DependencyProperty YesTextProperty =
            DependencyProperty.Register(
                nameof(YesText),
                typeof(string),
                typeof(MessageBoxYesNoDialog),
                new PropertyMetadata("Yes"));

        public static readonly DependencyProperty NoTextProperty =
            DependencyProperty.Register(
                nameof(NoText),
                typeof(string),
                typeof(MessageBoxYesNoDialog),
                new PropertyMetadata("No"));

        /// <summary>
        /// Registered with type object, while the OwnerWindow getter casts the stored value to
        /// Window.
        /// </summary>
        public static readonly DependencyProperty OwnerProperty =
            DependencyProperty.Register(
                nameof(OwnerWindow),
                typeof(object),
                typeof(MessageBoxYesNoDialog),
                new PropertyMetadata(null));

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

        public string YesText
        {
            get => (string)GetValue(YesTextProperty);
            set => SetValue(YesTextProperty, value);
        }

        public string NoText
        {
            get => (string)GetValue(NoTextProperty);
            set => SetValue(NoTextProperty, value);
        }

        public Window OwnerWindow
        {
            get => (Window)GetValue(OwnerProperty);
            set => SetValue(OwnerProperty, value);
        }

        public MessageBoxYesNoDialog(
        Window owner = null,
        WindowOpenPosition position = WindowOpenPosition.Centre,
        double leftOffset = 0.0,
        double topOffset = 0.0)
        {

            InitializeComponent();

            if (owner != null)
            {
                try
                {
                    // Owner ties the dialog to the owner window, and OwnerWindow keeps the same
                    // reference where bindings and the Loaded handler can read it.
                    Owner = owner;
                    OwnerWindow = owner;

                    WindowService.PositionWindowRelativeToElement(
                        this,
                        owner,
                        position,
                        leftOffset,
                        topOffset
                    );
                    // Returning here skips the manual placement below, so the Loaded handler never
                    // overrides a successful placement.
                    return;
                }
                catch (Exception)
                {
                }
            }

            // Reached when no owner was given or any step in the try threw; Manual lets the Top
            // and Left set on Loaded take effect.
            WindowStartupLocation = WindowStartupLocation.Manual;
            Loaded += (s, e) =>
            {
                // With no owner passed, OwnerWindow stays null unless a caller sets it before
                // Loaded, and Top and Left are then left unchanged.
                if (OwnerWindow != null)
                {
                    // Your existing custom centering logic
                    double ownerTop = OwnerWindow.Top - (223 - OwnerWindow.Height / 2);
                    // Example: owner Top 100 and Height 600 give Top 100 - (223 - 300) = 177. Owner
                    // Left 200 and Width 800 give Left 200 - (550 - 400) + 16 = 66.
                    double ownerLeft = OwnerWindow.Left - (550 - OwnerWindow.Width / 2) + 16;
                    Top = ownerTop;
                    Left = ownerLeft;
                }
            };
        }

        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            YesPressed = false;
            this.Close();
        }

        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            YesPressed = true;
            this.Close();
        }
    }

}
