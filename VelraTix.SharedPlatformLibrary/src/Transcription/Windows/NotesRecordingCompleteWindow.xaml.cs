/*
 * Hosts the recording-complete view, binds it to its view model and calls the view model's
 * WindowClosing once the window has closed.
 */
using System.Windows;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.SharedPlatformLibrary.Transcription.ViewModels;

namespace VelraTix.SharedPlatformLibrary.Transcription.Windows
{
    public partial class NotesRecordingCompleteWindow : BaseWindow
    {
        private readonly NotesRecordingCompleteViewModel viewModel;

        public NotesRecordingCompleteWindow(NotesRecordingCompleteViewModel viewModel)
        {
            Name = "NotesRecordingCompleteWindow";
            this.viewModel = viewModel;
            // Set before InitializeComponent so that XAML bindings find the view model when they
            // are first created.
            DataContext = this.viewModel;
            InitializeComponent();

            Closed += (s, e) =>
            {
                viewModel?.WindowClosing();
            };
        }
    }
}
