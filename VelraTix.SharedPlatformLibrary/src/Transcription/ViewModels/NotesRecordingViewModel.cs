using System.Windows.Input;
using VelraTix.Core.Enums;
using VelraTix.SharedPlatformLibrary.ConsultationRecorder.Interfaces;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.SharedPlatformLibrary.Transcription.Windows;

namespace VelraTix.SharedPlatformLibrary.Transcription.ViewModels
{
    /// <summary>
    /// The recording window: start, pause and resume the recording, show the input level, and
    /// finish (generate the notes) or discard it.
    /// </summary>
    public class NotesRecordingViewModel : BaseViewModel
    {
        private readonly IConsultationRecorderService _recorder;
        private readonly IWindowService _windowService;
        private double _volumeLevel;
        private ICommand? _recordCommand;
        private ICommand? _finishCommand;
        private ICommand? _discardCommand;

        public NotesRecordingViewModel(IConsultationRecorderService recorder, IWindowService windowService)
        {
            _recorder = recorder;
            _windowService = windowService;
            _recorder.VolumeChanged += (_, level) => VolumeLevel = level;
        }

        public RecordingState RecordingState => _recorder.State;

        public string RecordingUUID => _recorder.RecordingUUID;

        /// <summary>Input level, 0 to 1, drawn by the level meter.</summary>
        public double VolumeLevel
        {
            get => _volumeLevel;
            private set
            {
                _volumeLevel = value;
                OnPropertyChanged(nameof(VolumeLevel));
            }
        }

        public string Title => RecordingState switch
        {
            RecordingState.InProgress => "Recording…",
            RecordingState.Paused => "Recording paused",
            _ => "Record consultation",
        };

        public string RecordButtonText => RecordingState switch
        {
            RecordingState.InProgress => "Pause",
            RecordingState.Paused => "Resume",
            _ => "Record",
        };

        public ICommand RecordCommand => _recordCommand ??= new RelayCommand(_ => ToggleRecording());

        public ICommand FinishCommand => _finishCommand ??= new RelayCommand(_ => FinishRecording(), _ => RecordingState != RecordingState.None);

        public ICommand DiscardCommand => _discardCommand ??= new RelayCommand(_ => Discard(), _ => RecordingState != RecordingState.None);

        private void ToggleRecording()
        {
            switch (RecordingState)
            {
                case RecordingState.InProgress:
                    _recorder.PauseRecording();
                    break;
                case RecordingState.Paused:
                    _recorder.ResumeRecording();
                    break;
                default:
                    _recorder.StartRecording();
                    break;
            }
            RaiseStateChanged();
        }

        /// <summary>
        /// Ends the recording. With <paramref name="generateSummary"/> the notes are generated and
        /// the window moves on to the waiting window; without it the recording is dropped.
        /// </summary>
        public void FinishRecording(bool generateSummary = true)
        {
            if (RecordingState == RecordingState.None) return;
            _recorder.StopRecording(generateSummary);
            VolumeLevel = 0;
            RaiseStateChanged();
            if (!generateSummary) return;
            _windowService.CloseWindow<NotesRecordingWindow>();
            _windowService.ShowWindow<NotesRecordingCompleteWindow>(true);
        }

        private void Discard()
        {
            var dialog = new MessageBoxYesNoDialog(_windowService.GetWindow<NotesRecordingWindow>())
            {
                MessageTitle = "Discard Recording?",
                Message = "Are you sure you want to discard your current recording? Your progress will be lost.",
            };
            dialog.ShowDialog();
            if (dialog.YesPressed) FinishRecording(false);
        }

        private void RaiseStateChanged()
        {
            OnPropertyChanged(nameof(RecordingState));
            OnPropertyChanged(nameof(Title));
            OnPropertyChanged(nameof(RecordButtonText));
            CommandManager.InvalidateRequerySuggested();
        }
    }
}
