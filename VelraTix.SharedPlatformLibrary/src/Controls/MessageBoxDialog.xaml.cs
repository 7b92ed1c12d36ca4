/*
 * A WPF message dialog shows a title, a message and an optional help link. When it has an owner,
 * it is placed relative to that owner; otherwise it is centred on screen. The constructor
 * positions the window through WindowService, and the Loaded handler then recomputes Top and Left
 * from the owner's bounds and fixed sizes before activating the window. Text and link values are
 * stored as dependency properties. Following the link opens it through the shell and closes the
 * dialog, and the close button only closes it.
 */
using VelraTix.Core.Enums;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;


namespace VelraTix.SharedPlatformLibrary.Controls
{
    /// <summary>
    /// Interaction logic for MessageBoxDialog.xaml
    /// </summary>
    public partial class MessageBoxDialog : Window
    {
        public MessageBoxDialog(Window? owner = null, WindowOpenPosition position = WindowOpenPosition.Right, double leftOffset = 0, double topOffset = 0)
        {
            InitializeComponent();

           

            if (owner != null)
            {
                // Any exception while setting the owner or positioning is swallowed, so the dialog
                // still opens.
                try
                {
                    WindowStartupLocation = WindowStartupLocation.Manual;
                    Owner = owner;

                    // The Loaded handler reads OwnerWindow, not Owner. If the Owner assignment
                    // above throws, OwnerWindow stays null and the later repositioning is skipped.
                    OwnerWindow = owner;

                    WindowService.PositionWindowRelativeToElement(this, owner, position, leftOffset, topOffset);
                }
                catch (Exception) { }
            }
            else
            {
                WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }

            Loaded += (_, _) =>
            {
                if (OwnerWindow != null)
                {
                    // Runs after layout, so when an owner was set these coordinates replace the
                    // position from the constructor. For example, owner Top 100 and Height 300 give
                    // top = 100 - (223 - 150) = 27.
                    var top = OwnerWindow.Top - (446/2 - OwnerWindow.Height/2);
                    // Centres a 1100-wide box on the owner and shifts it 16 to the right. For
                    // example, owner Left 200 and Width 800 give 200 - (550 - 400) + 16 = 66.
                    var left = OwnerWindow.Left - (1100/2 - OwnerWindow.Width/2) + 16;
                    Top = top;
                    Left = left;
                }
                // Activate and Focus run whether or not an owner was set.
                Activate();
                Focus();
            };
        }

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(nameof(Title), typeof(string), typeof(MessageBoxDialog),
                new PropertyMetadata(""));

        public static readonly DependencyProperty MessageProperty =
            DependencyProperty.Register(nameof(Message), typeof(string), typeof(MessageBoxDialog),
                new PropertyMetadata(""));

        public static readonly DependencyProperty HelpLinkVisibleProperty =
            DependencyProperty.Register(nameof(HelpLinkVisible), typeof(bool), typeof(MessageBoxDialog),
                new PropertyMetadata(false));   

        public static readonly DependencyProperty HelpLinkProperty =
            DependencyProperty.Register(nameof(HelpLink), typeof(string), typeof(MessageBoxDialog),
                new PropertyMetadata(""));

        /// <summary>
        /// "Support Page" is shown as the link caption until LinkText is set.
        /// </summary>
        public static readonly DependencyProperty LinkTextProperty =
            DependencyProperty.Register(nameof(LinkText), typeof(string), typeof(MessageBoxDialog),
                new PropertyMetadata("Support Page"));

        /// <summary>
        /// Registered on Window with value type object. The OwnerWindow wrapper casts the stored
        /// value back to Window, which gives null when it is unset.
        /// </summary>
        public static readonly DependencyProperty OwnerProperty =
            DependencyProperty.Register(nameof(OwnerWindow), typeof(object), typeof(Window));

        /// <summary>
        /// Declares a property named Title that hides Window.Title and is backed by its own
        /// dependency property.
        /// </summary>
        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public string Message
        {
            get => (string)GetValue(MessageProperty);
            set => SetValue(MessageProperty, value);
        }

        public bool HelpLinkVisible
        {
            get => (bool)GetValue(HelpLinkVisibleProperty);
            set => SetValue(HelpLinkVisibleProperty, value);
        }

        public string HelpLink
        {
            get => (string)GetValue(HelpLinkProperty);
            // Only this CLR setter also updates HelpLinkVisible, hiding the link for null or empty
            // values. Values set through SetValue or a binding skip it.
            set { SetValue(HelpLinkProperty, value); HelpLinkVisible = !string.IsNullOrEmpty(value); }
        }

        public string LinkText
        {
            get => (string)GetValue(LinkTextProperty);
            set => SetValue(LinkTextProperty, value);
        }

        public Window OwnerWindow
        {
            get => (Window)GetValue(OwnerProperty);
            set => SetValue(OwnerProperty, value);
        }


        

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // UseShellExecute hands the URI to the system's default handler, such as a browser for
            // an http link.
            Process.Start(new ProcessStartInfo(e.Uri.ToString()) { UseShellExecute = true });
            Close();
        }

        private void BtnClose_Click(object sender, RoutedEventArgs e) => Close();
    }
}
