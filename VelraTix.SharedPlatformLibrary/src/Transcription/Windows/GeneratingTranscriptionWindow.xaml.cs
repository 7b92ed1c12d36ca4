using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.SharedPlatformLibrary.Transcription.ViewModels;

namespace VelraTix.SharedPlatformLibrary.Transcription.Windows
{
    /// <summary>
    /// Waits for the notes summary; its view model opens the ready window when the summary arrives
    /// (or after its timeout). Closing the window stops the wait.
    /// </summary>
    public partial class GeneratingTranscriptionWindow : BaseWindow
    {
        public GeneratingTranscriptionWindow(GeneratingTranscriptionViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
            Closed += (_, _) => viewModel.Dispose();
        }
    }
}
