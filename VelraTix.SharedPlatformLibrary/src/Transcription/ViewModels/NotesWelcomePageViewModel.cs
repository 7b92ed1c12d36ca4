using System.Collections.ObjectModel;
using System.Windows.Input;
using VelraTix.Data.Settings;
using VelraTix.SharedPlatformLibrary.Transcription.Windows;

namespace VelraTix.SharedPlatformLibrary.Transcription.ViewModels
{
    /// <summary>
    /// First page of Joy Notes: the clinician picks a specialty role once, which is saved, and then
    /// goes on to the recording window.
    /// </summary>
    public class NotesWelcomePageViewModel : BaseViewModel
    {
        private readonly IWindowService _windowService;
        private readonly IServiceProvider _serviceProvider;
        private string? _selectedSpecialtyRole;
        private ICommand? _continueCommand;
        private ICommand? _closeCommand;

        public NotesWelcomePageViewModel(IWindowService windowService, IServiceProvider serviceProvider)
        {
            _windowService = windowService;
            _serviceProvider = serviceProvider;
        }

        public ObservableCollection<string> SpecialtyRoles { get; } = new()
        {
            "GP", "Practice Nurse", "Nurse Practitioner", "Pharmacist", "Physician Associate", "Social Prescriber", "Other"
        };

        public string? SelectedSpecialtyRole
        {
            get => _selectedSpecialtyRole;
            set
            {
                if (_selectedSpecialtyRole == value) return;
                _selectedSpecialtyRole = value;
                OnPropertyChanged(nameof(SelectedSpecialtyRole));
                CommandManager.InvalidateRequerySuggested();
            }
        }

        public ICommand ContinueCommand => _continueCommand ??= new RelayCommand(_ => Continue(), _ => !string.IsNullOrWhiteSpace(SelectedSpecialtyRole));

        public ICommand CloseCommand => _closeCommand ??= new RelayCommand(_ => _windowService.CloseWindow<NotesWelcomePageWindow>());

        private void Continue()
        {
            UserDataSettings.SpecialtyRole = SelectedSpecialtyRole!;
            UserDataSettings.SaveSettings(_serviceProvider);
            _windowService.CloseWindow<NotesWelcomePageWindow>();
            _windowService.ShowWindow<NotesRecordingWindow>(true, overrideParent: true);
        }
    }
}
