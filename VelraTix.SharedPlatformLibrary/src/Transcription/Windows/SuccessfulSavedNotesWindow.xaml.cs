/*
 * Hosts the saved-notes confirmation view. Once the window has loaded, it hands its
 * ReferralCarousel element to the view model's ConfigureScrolling. Waiting for Loaded means the
 * element is already in a loaded visual tree when the view model configures it.
 */
using System.Windows;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.SharedPlatformLibrary.Transcription.ViewModels;

namespace VelraTix.SharedPlatformLibrary.Transcription.Windows
{
    public partial class SuccessfulSavedNotesWindow : BaseWindow
    {
        readonly SuccessfulSavedNotesViewModel viewModel;

        public SuccessfulSavedNotesWindow(SuccessfulSavedNotesViewModel viewModel)
        {
            InitializeComponent();
            this.viewModel = viewModel;
            DataContext = this.viewModel;

            Loaded += SuccessfulSavedNotesWindow_Loaded;
        }


        private void SuccessfulSavedNotesWindow_Loaded(object sender, RoutedEventArgs e)
        {
            viewModel.ConfigureScrolling(ReferralCarousel);
        }
    }
}
