/*
 * Loads patient records for the session's current organization into a bindable collection, and
 * offers close, reload and download commands to its window. The constructor starts the first load
 * on a thread-pool task, and reload runs the same path. Records are fetched off the UI thread. The
 * collection is then replaced and announced through the dispatcher. Any exception from a load is
 * shown in an error message box on the UI thread.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager.Interface;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.Analytics
{
    public class SlippageAnalyticsViewModel : BaseViewModel
    {
        #region PROPERTIES + VARIABLES

        public string Title { get; set; } = "Proactive Care Opportunities";

        public ObservableCollection<VelraTixPatientRecord> SlippageRecords { get; set; }

        private ICommand _closeCommand;
        private ICommand _reloadCommand;
        private ICommand _downloadCommand;
        private readonly IMidaToService _apiService;
        private readonly ISessionManager _sessionManager;

        #endregion

        #region CONTRUCTOR
        public SlippageAnalyticsViewModel(IMidaToService apiService, ISessionManager sessionManager)
        {
            _apiService = apiService;
            _sessionManager = sessionManager;

            // The load is not awaited, so the constructor returns at once and SlippageRecords
            // stays null until the fetch completes; the view only sees the data through the later
            // property-changed notification.
            Task.Run(async () =>
            {
                try
                {
                    await RetrieveOpportunities(_apiService, _sessionManager);
                }
                catch (Exception ex)
                {
                    // This catch keeps the background exception from going unobserved. The message
                    // box must be shown on the UI thread, and the null check skips it when no
                    // application instance exists.
                    Application.Current?.Dispatcher.Invoke(() => MessageBox.Show(ex.Message, Title, MessageBoxButton.OK, MessageBoxImage.Error));
                }
            });
        }
        #endregion

        #region METHODS
        /// <summary>
        /// Queries by the current organization's code. Service failures propagate to the caller;
        /// both callers shown catch them and display the message.
        /// </summary>
        public async Task RetrieveOpportunities(IMidaToService apiService, ISessionManager sessionManager)
        {
            var records = await apiService.SelectPatientRecordsAsync(new SelectPatientRecordsRequest { Code = sessionManager.CurrentOrganization.Code });

            Application.Current.Dispatcher.Invoke(() =>
            {
                // A new collection replaces the old one rather than being filled in place. The
                // auto-property setter raises nothing itself, so the explicit notification is what
                // makes bindings pick it up.
                SlippageRecords = new(records);
                OnPropertyChanged(nameof(SlippageRecords));
            });
        }
        #endregion

        #region INVOKE COMMANDS

        /// <summary>
        /// Each command is built on first access and cached in its backing field, so every binding
        /// gets the same instance.
        /// </summary>
        public ICommand CloseCommand => _closeCommand ??= new RelayCommand(param => ExecuteCloseCommand(param), param => CanExecuteCloseCommand());
        public ICommand ReloadCommand => _reloadCommand ??= new RelayCommand(param => ExecuteReloadCommand(), param => CanExecuteReloadCommand());
        public ICommand DownloadCommand => _downloadCommand ??= new RelayCommand(param => ExecuteDownloadCommand(), param => CanExecuteDownloadCommand());

        #endregion

        #region EXECUTE COMMANDS

        void ExecuteCloseCommand(object parameter)
        {
            // Close needs the window passed as the command parameter; any other value, including
            // null, does nothing.
            if (parameter is Window window)
            {
                window.Close();
            }
        }

        Boolean CanExecuteCloseCommand()
        {
            return true;
        }

        void ExecuteReloadCommand()
        {
            // Each reload starts its own independent background load with the same error handling
            // as the constructor.
            Task.Run(async () =>
            {
                try
                {
                    await RetrieveOpportunities(_apiService, _sessionManager);
                }
                catch (Exception ex)
                {
                    Application.Current?.Dispatcher.Invoke(() => MessageBox.Show(ex.Message, Title, MessageBoxButton.OK, MessageBoxImage.Error));
                }
            });
        }

        Boolean CanExecuteReloadCommand()
        {
            return true;
        }

        void ExecuteDownloadCommand()
        {
        }

        Boolean CanExecuteDownloadCommand()
        {
            return true;
        }

        #endregion
    }
}
