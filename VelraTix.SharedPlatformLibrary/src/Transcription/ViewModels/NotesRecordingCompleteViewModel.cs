using System.Windows.Input;
using VelraTix.SharedPlatformLibrary.Transcription.Windows;

namespace VelraTix.SharedPlatformLibrary.Transcription.ViewModels
{
    /// <summary>
    /// Shown once a recording has ended: continue to the window that waits for the notes, or close.
    /// </summary>
    public class NotesRecordingCompleteViewModel : BaseViewModel
    {
        private readonly IWindowService _windowService;
        private bool _continued;
        private ICommand? _continueCommand;
        private ICommand? _closeCommand;

        public NotesRecordingCompleteViewModel(IWindowService windowService)
        {
            _windowService = windowService;
        }

        public string Message => "Your recording has ended. Joy is writing your notes from it.";

        public ICommand ContinueCommand => _continueCommand ??= new RelayCommand(_ =>
        {
            _continued = true;
            _windowService.CloseWindow<NotesRecordingCompleteWindow>();
            _windowService.ShowWindow<GeneratingTranscriptionWindow>(true);
        });

        public ICommand CloseCommand => _closeCommand ??= new RelayCommand(_ => _windowService.CloseWindow<NotesRecordingCompleteWindow>());

        /// <summary>Closing without continuing still leads on to the waiting window, so the notes are not lost.</summary>
        public void WindowClosing()
        {
            if (_continued) return;
            _continued = true;
            _windowService.ShowWindow<GeneratingTranscriptionWindow>(true);
        }
    }
}
