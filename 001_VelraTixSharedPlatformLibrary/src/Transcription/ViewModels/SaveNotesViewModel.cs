using System.Windows.Input;
using VelraTix.ConsultationManager.Interface;
using VelraTix.SharedPlatformLibrary.Transcription.Windows;

namespace VelraTix.SharedPlatformLibrary.Transcription.ViewModels
{
    /// <summary>
    /// Confirms the reviewed notes: saving keeps the summary with the consultation and opens the
    /// saved window with the suggested services; cancelling goes back to the review.
    /// </summary>
    public class SaveNotesViewModel : BaseViewModel
    {
        private readonly IWindowService _windowService;
        private readonly IConsultationManager _consultationManager;
        private bool _isSaving;
        private string _statusText = "Save the reviewed notes for this consultation?";
        private ICommand? _saveCommand;
        private ICommand? _cancelCommand;

        public SaveNotesViewModel(IWindowService windowService, IConsultationManager consultationManager)
        {
            _windowService = windowService;
            _consultationManager = consultationManager;
        }

        public bool IsSaving
        {
            get => _isSaving;
            private set { _isSaving = value; OnPropertyChanged(nameof(IsSaving)); }
        }

        public string StatusText
        {
            get => _statusText;
            private set { _statusText = value; OnPropertyChanged(nameof(StatusText)); }
        }

        public ICommand SaveCommand => _saveCommand ??= new RelayCommand(_ => Save(), _ => !IsSaving);

        public ICommand CancelCommand => _cancelCommand ??= new RelayCommand(_ =>
        {
            _windowService.CloseWindow<SaveNotesWindow>();
            _windowService.ShowWindow<TranscriptionSummaryReviewWindow>(true);
        }, _ => !IsSaving);

        private void Save()
        {
            IsSaving = true;
            StatusText = "Saving…";
            // The summary stays with the consultation; the saved window reads it from there.
            _consultationManager.UpdateSummary(_consultationManager.GetSummary());
            IsSaving = false;
            _windowService.CloseWindow<SaveNotesWindow>();
            _windowService.ShowWindow<SuccessfulSavedNotesWindow>(true);
        }
    }
}
