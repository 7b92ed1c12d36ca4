using System.Windows.Input;
using VelraTix.ConsultationManager.Interface;
using VelraTix.Core.Models;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary.Transcription.Windows;

namespace VelraTix.SharedPlatformLibrary.Transcription.ViewModels
{
    /// <summary>
    /// Confirms the reviewed notes: saving keeps the summary with the consultation, files it to the
    /// open patient's record and then opens the saved window with the suggested services; a failed
    /// file-back is shown and the window stays. Cancelling goes back to the review.
    /// </summary>
    public class SaveNotesViewModel : BaseViewModel
    {
        private readonly IWindowService _windowService;
        private readonly IConsultationManager _consultationManager;
        private readonly IClinicalManager _clinicalManager;
        private bool _isSaving;
        private string _statusText = "Save the reviewed notes for this consultation?";
        private ICommand? _saveCommand;
        private ICommand? _cancelCommand;

        public SaveNotesViewModel(IWindowService windowService, IConsultationManager consultationManager, IClinicalManager clinicalManager)
        {
            _windowService = windowService;
            _consultationManager = consultationManager;
            _clinicalManager = clinicalManager;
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

        private async void Save()
        {
            IsSaving = true;
            StatusText = "Saving…";
            // The summary stays with the consultation; the saved window reads it from there.
            var summary = _consultationManager.GetSummary();
            _consultationManager.UpdateSummary(summary);
            var filed = await _clinicalManager.Fileback(new FilebackRequest(summary));
            IsSaving = false;
            if (!filed)
            {
                StatusText = "The notes could not be saved to the patient's record. Try again.";
                return;
            }
            _windowService.CloseWindow<SaveNotesWindow>();
            _windowService.ShowWindow<SuccessfulSavedNotesWindow>(true);
        }
    }
}
