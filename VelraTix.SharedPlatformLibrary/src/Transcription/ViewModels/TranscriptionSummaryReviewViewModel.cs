using System.Collections.ObjectModel;
using System.Windows.Input;
using VelraTix.ConsultationManager.Interface;
using VelraTix.Core.Enums;
using VelraTix.Core.Models;
using VelraTix.SharedPlatformLibrary.Transcription.Windows;

namespace VelraTix.SharedPlatformLibrary.Transcription.ViewModels
{
    /// <summary>
    /// Shows the generated summary section by section for editing; saving writes the edits back to
    /// the consultation and moves on to the save window.
    /// </summary>
    public class TranscriptionSummaryReviewViewModel : BaseViewModel
    {
        private readonly IWindowService _windowService;
        private readonly IConsultationManager _consultationManager;
        private readonly ConsultationObject _summary;
        private ICommand? _saveCommand;
        private ICommand? _backCommand;

        public TranscriptionSummaryReviewViewModel(IWindowService windowService, IConsultationManager consultationManager)
        {
            _windowService = windowService;
            _consultationManager = consultationManager;
            _summary = consultationManager.GetSummary() ?? new ConsultationObject();
            Sections = new ObservableCollection<SummarySection>(
                _summary.ConsultationItems.Select(item => new SummarySection(item.Key, item.Value.Message)));
        }

        public ObservableCollection<SummarySection> Sections { get; }

        public ICommand SaveCommand => _saveCommand ??= new RelayCommand(_ => Save());

        public ICommand BackCommand => _backCommand ??= new RelayCommand(_ => _windowService.CloseWindow<TranscriptionSummaryReviewWindow>());

        private void Save()
        {
            foreach (var section in Sections)
            {
                if (_summary.ConsultationItems.TryGetValue(section.Key, out var item))
                    item.Message = section.Message ?? string.Empty;
            }
            _consultationManager.UpdateSummary(_summary);
            _windowService.CloseWindow<TranscriptionSummaryReviewWindow>();
            _windowService.CloseWindow<GeneratingTranscriptionReadyWindow>();
            _windowService.ShowWindow<SaveNotesWindow>(true);
        }

        /// <summary>One editable section of the summary.</summary>
        public sealed class SummarySection(ConsultationHeaders key, string message)
        {
            public ConsultationHeaders Key { get; } = key;
            public string Header => Key.ToString();
            public string Message { get; set; } = message;
        }
    }
}
