using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.SharedPlatformLibrary.Transcription.ViewModels;

namespace VelraTix.SharedPlatformLibrary.Transcription.Windows
{
    /// <summary>
    /// Shown once the summary is ready: review it or discard the recording. Closing it any other
    /// way ends the recording through the view model.
    /// </summary>
    public partial class GeneratingTranscriptionReadyWindow : BaseWindow
    {
        public GeneratingTranscriptionReadyWindow(GeneratingTranscriptionReadyViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
            Closed += (_, _) => viewModel.WindowClosing();
        }
    }
}
