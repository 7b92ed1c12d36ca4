/*
 * Exposes two commands for a settings view, both always enabled, and reports which one ran through
 * the OnExecuteCommand event. The settings command only raises the event with Settings. The record
 * command first closes an open SystemSettingsWindow. It then opens the recording window or the
 * welcome page, depending on whether a specialty role is selected in the user data settings. Last,
 * it raises the event with RecordConsultation, so subscribers hear of it after the new window has
 * been requested.
 */
using VelraTix.SharedPlatformLibrary.ConsultationRecorder.Interfaces;
using VelraTix.SharedPlatformLibrary.Transcription.Windows;
using VelraTix.SharedPlatformLibrary.Views;
using System.Windows.Input;

namespace VelraTix.SharedPlatformLibrary.Transcription.ViewModels;

/// <summary>
/// Represents the ViewModel for SystemSettingsView
/// </summary>
public class SystemSettingsViewModel: BaseViewModel
{
    #region Members

    private ICommand openSettingsCommand = null!;

    private ICommand openRecordCommand = null!;

    private readonly IConsultationRecorderService service = null!;

    private readonly IWindowService windowService = null!;

    #endregion

    #region Events

    /// <summary>
    /// Subscribers receive the type of command that ran; it is raised after the command's own work
    /// and skipped when no handler is attached.
    /// </summary>
    public event EventHandler<SystemSettingsType>? OnExecuteCommand;
    #endregion

    #region Properties

    public ICommand OpenSettingsCommand =>openSettingsCommand ??= new RelayCommand(param =>
            {
                ExecuteOpenSettingsCommand();
            },param =>
            {
                return CanExecuteOpenSettingsCommand();
            });

    public ICommand OpenRecordCommand => openRecordCommand ??= new RelayCommand(param =>
    {
        ExecuteOpenRecordCommand();
    }, param =>
    {
        return CanExecuteOpenRecordCommand();
    });
    #endregion
    public SystemSettingsViewModel(IConsultationRecorderService service, IWindowService windowService)
    {
        this.service = service;
        this.windowService = windowService;
    }

    #region Command Methods

    private void ExecuteOpenSettingsCommand()
    {
        OnExecuteCommand?.Invoke(this, SystemSettingsType.Settings);
    }

    private static bool CanExecuteOpenSettingsCommand()
    {
        return true;
    }

    private void ExecuteOpenRecordCommand()
    {
        //This is hack because the settings view does not rerender correctly
        if (windowService.WindowIsOpen<SystemSettingsWindow>())
        {
            // Takes the first settings window in the application's window list; the result is null
            // when none is found there, and then nothing is closed.
            SystemSettingsWindow? settingsWindow = System.Windows.Application.Current.Windows.OfType<SystemSettingsWindow>().FirstOrDefault();

            if(settingsWindow != null)
            {
                if(!settingsWindow.IsLoaded)
                {
                    // A window that has not finished loading is closed from its Loaded handler
                    // after a 100 ms delay instead of at once.
                    settingsWindow.Loaded += async (s, e) =>
                    {
                        await Task.Delay(100);
                        settingsWindow.Hide();
                        settingsWindow.Close();
                    };
                }
                else
                {
                    settingsWindow.Hide();
                    settingsWindow.Close();
                }
            }
        }

        // This static user setting chooses the window: the recording window when a specialty role
        // is selected, and the welcome page otherwise.
        if (VelraTix.Data.Settings.UserDataSettings.SpecialtyRoleSelected)
        {
            windowService.ShowWindow<NotesRecordingWindow>(true,false);
        }
        else
        {
            windowService.ShowWindow<NotesWelcomePageWindow>(true, false);
        }

        OnExecuteCommand?.Invoke(this, SystemSettingsType.RecordConsultation);
    }

    private static bool CanExecuteOpenRecordCommand()
    {
        return true;
    }
    #endregion
}
