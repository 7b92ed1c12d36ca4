/*
 * Hosts the notes welcome page view and sets the injected view model as data context before
 * InitializeComponent, so XAML bindings resolve against it from the start.
 */
using System.Windows;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.SharedPlatformLibrary.Transcription.ViewModels;

namespace VelraTix.SharedPlatformLibrary.Transcription.Windows
{
    public partial class NotesWelcomePageWindow : BaseWindow
    {
        private readonly NotesWelcomePageViewModel viewModel;


        public NotesWelcomePageWindow(NotesWelcomePageViewModel viewModel)
        {
            this.viewModel = viewModel;
            DataContext = this.viewModel;
            InitializeComponent();

        }
    }
}
