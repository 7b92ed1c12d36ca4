/*
 * Backs the alert header by building the title from the current user and patient and by handling
 * the close action. When the session requires confirmation on close, an opt-out reasons dialog
 * must be confirmed first and supplies the reason; otherwise the window closes at once with reason
 * None. The outcome is then saved on a background task, and any failure is reported in a message
 * box on the UI thread.
 */
using System;
using System.Windows;
using System.Windows.Input;
using VelraTix.Core.Enums;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager.Interface;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels
{
    public class ProactiveAlertHeaderViewModel
    {

        ISessionManager _sessionManager; IMidaToService _apiService;
        /// <summary>
        /// The names are copied once at construction, so the title does not follow later changes to
        /// the session's user or patient.
        /// </summary>
        public ProactiveAlertHeaderViewModel(ISessionManager sessionManager, IMidaToService apiService)
        {
            _sessionManager = sessionManager;
            _apiService = apiService;
            UserFirstname = _sessionManager.CurrentUser.FirstName;
            PatientName = _sessionManager.CurrentPatient.FullName;
        }

        // Properties
        public string UserFirstname { get; set; }
        public string PatientName { get; set; }
        /// <summary>
        /// Computed on each read: for user first name X and patient name Y it reads "X, Y may
        /// benefit from a local service".
        /// </summary>
        public string Title => UserFirstname + ", " + PatientName + " may benefit from a local service";

        private ICommand _closeCommand;

        public ICommand CloseCommand
        {
            get
            {
                return _closeCommand ?? (_closeCommand = new RelayCommand(
                    param => ExecuteCloseCommand(param),
                    param => CanExecuteCloseCommand()));
            }
        }

        private void ExecuteCloseCommand(object parameter)
        {
            RisingRiskOptOutReason optOutReason = RisingRiskOptOutReason.None;

            // Check if confirmation is enabled
            if (_sessionManager.RisingRiskUseConfirmationOnClose)
            {
                // If confirmation is on but the parameter is not a FrameworkElement, no dialog
                // appears and nothing closes, yet the save below still runs with reason None.
                if (parameter is FrameworkElement element)
                {
                    var parentWindow = Window.GetWindow(element);
                    var optOutReasonsDialog = new RisingRisk.Dialogs.OptOutReasonsDialog(parentWindow, Core.Enums.WindowOpenPosition.Centre, 0, 0)
                    {
                        MessageTitle = "Close without referring?",
                        Message = "Please select a reason for closing this alert:"
                    };
                    optOutReasonsDialog.ShowDialog();

                    // Cancelling returns before the save, so nothing is recorded for this close.
                    if (!optOutReasonsDialog.ExitConfirmed)
                    {
                        // User cancelled, don't close
                        return;
                    }

                    // Store the selected reason
                    optOutReason = optOutReasonsDialog.SelectedReason;
                    
                    // User confirmed, close the window
                    parentWindow?.Close();
                }
            }
            else
            {
                // No confirmation needed, close window immediately
                if (parameter is FrameworkElement window)
                {
                    var currentWindow = Window.GetWindow(window);
                    currentWindow?.Close();
                }
            }

            // Fire-and-forget: close UI first, save in background
            _ = System.Threading.Tasks.Task.Run(async () =>
            {
                var selectedService = _sessionManager.SelectedRiskService as ServiceOption;
                try
                {
                await _apiService.SavePatientRecordAsync(new VelraTix.Core.Models.RisingRisk.SavePatientRecordRequest
                {
                    Code = _sessionManager.CurrentOrganization?.Code,
                    NhsNumber = _sessionManager.CurrentPatient?.NHSNumber,
                    PatientName = _sessionManager.CurrentPatient?.FullName,
                    SeenBy = _sessionManager.CurrentUser?.FullName,
                    Service = selectedService?.Name,
                    Type = optOutReason.ToString(),
                    WhyHelp = selectedService?.Description,
                    WhyService = selectedService?.ExpandedDetails,
                });
                }
                catch (Exception ex)
                {
                    // The exception is caught off the UI thread, so the message box is marshalled
                    // to the application dispatcher; without a current application the failure is
                    // dropped without any message.
                    Application.Current?.Dispatcher?.BeginInvoke(new Action(() =>
                        MessageBox.Show("The alert outcome could not be saved: " + ex.Message, "Save failed", MessageBoxButton.OK, MessageBoxImage.Error)));
                }
            });
        }

        private bool CanExecuteCloseCommand()
        {
            return true;
        }

    }
}
