/*
 * Part of the WPF App class that restarts the program, deals with other running copies of it, and
 * starts background services at startup, each guarded so that a failure is logged rather than
 * stopping the app. The heartbeat service is picked by two feature flags in the application
 * settings: broker integration must be on, and a second flag chooses the gRPC or the HTTP variant.
 * Both variants share one set of session and clinical-manager event handlers that keep the
 * heartbeat context current. Push messages from either variant are queued onto the UI dispatcher
 * and routed by event type in HandleBrokerEventAsync, which also drives batch EHR retrieval
 * through either the retrieval coordinator or the active clinical service.
 */
using System.Configuration;
using System.Windows;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using VelraTix.Core.Models;
using VelraTix.Core.Enums;
using VelraTix.Core.Constants;
using VelraTix.AIService;
using VelraTix.PlatformServices;
using VelraTix.ConsultationManager;
using VelraTix.ConsultationManager.Interface;
using VelraTix.Core.Interfaces;
using VelraTix.SessionManager.Interface;
using VelraTix.SessionManager.Implementation;
using VelraTix.Data;
using System.Windows.Threading;
using VelraTix.ProactiveCareAlert;
using VelraTix.Providers;
using VelraTix.Core.Providers;
using VelraTix.Altatec;
using VelraTix.SystmOne;
using VelraTix.Services;
using VelraTix.SharedPlatformLibrary.ProactiveCare;
using SessionContractChangeReason = VelraTix.Core.Enums.SessionChangeReason;
using ClinicalSystem = VelraTix.Core.Enums.ClinicalSystem;
using VelraTix.ClinicalObserver;
using Altatec.PatientAPI.Common;
namespace VelraTix
{
    public partial class App : Application
    {
        // Restart the application cleanly
        public void Restart()
        {
            // Release and dispose the mutex
            _applicationMutex?.ReleaseMutex();
            // After disposing, the field is set to null so that any later ?. call on it does
            // nothing instead of touching a disposed mutex.
            _applicationMutex?.Dispose();
            _applicationMutex = null;

            // Start a new instance that waits briefly before launching
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
            {
                FileName = "cmd.exe",
                Arguments = $"/C timeout /t 1 /nobreak > nul && start \"\" \"{System.Windows.Forms.Application.ExecutablePath}\"",
                WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden,
                CreateNoWindow = true
            });
            // Shutdown runs right after the hidden cmd.exe is launched; the one-second timeout in
            // that command gives this process time to exit before the new copy starts.
            Current.Shutdown();
        }

        /// <summary>
        /// Looks for other processes with this process's name and restores and focuses the first
        /// one that has a main window, then stops looking. A process with no main window is
        /// skipped, so if no other copy has a window, nothing is shown.
        /// </summary>
        private void BringExistingInstanceToForeground()
        {
            try
            {
                var currentProcess = System.Diagnostics.Process.GetCurrentProcess();
                // Matching is by process name only, so a copy running under a renamed executable
                // is not found.
                var processes = System.Diagnostics.Process.GetProcessesByName(currentProcess.ProcessName);
                
                foreach (var process in processes)
                {
                    try
                    {
                        // The current process is in the returned list too and must be skipped, or
                        // it would try to focus itself.
                        if (process.Id != currentProcess.Id)
                        {
                            IntPtr handle = process.MainWindowHandle;
                            // A zero handle means the process has no main window, for example
                            // while it is still starting, so there is nothing to restore.
                            if (handle != IntPtr.Zero)
                            {
                                ShowWindow(handle, 9);  // SW_RESTORE
                                SetForegroundWindow(handle);
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An error with one process is logged and the loop goes on to the next.
                        _logger?.LogError(ex, "[App::BringExistingInstanceToForeground] Error bringing existing instance to foreground");
                    }
                    finally
                    {
                        process.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex, "[App::BringExistingInstanceToForeground] Error in BringExistingInstanceToForeground");
            }
        }
        /// <summary>
        /// Ends every process named VelraTix whose executable path contains "Program Files" in any
        /// letter case, and leaves alone copies run from other folders.
        /// </summary>
        internal void KillPreviousProcess()
        {
            try
            {
                System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName("VelraTix");

                // With no matching processes the method returns at once and logs nothing.
                if ((processes == null) || (!processes.Any()))
                {
                    return;
                }

                foreach (System.Diagnostics.Process process in processes)
                {
                    try
                    {
                        // Kill any and all instances running out of Program Files (not development instances)
                        if (process.MainModule.FileName.Contains("Program Files", StringComparison.OrdinalIgnoreCase))
                        {
                            process.Kill();
                        }
                    }
                    catch (System.ComponentModel.Win32Exception ex)
                    {
                        _logger?.LogError(ex, "[{ClassName}::{MethodName}] Win32Exception raised. See stack trace for more detail", nameof(App), nameof(KillPreviousProcess));
                    }
                    finally
                    {
                        process.Dispose();
                    }

                }
            }
            catch (Exception ex)
            {
                // Any other failure ends the whole loop; it is logged and also sent to Rollbar as
                // a warning, tagged with the clinical system name.
                _logger?.LogError(ex, "[{ClassName}::{MethodName}] There was an error killing the previous process. See stack trace for more detail", nameof(App), nameof(KillPreviousProcess));
                RollbarProvider.Instance.UpdateCustomField("ClinicalSystem", GetClinicalSystemName())
                    .Warning($"[App::KillPreviousProcess] There was an error killing the previous process: Message={ex.Message}, InnerException={ex.InnerException?.ToString() ?? "None"}, StackTrace={ex.StackTrace}");
            }
        }

        /// <summary>
        /// Starts the Altatec appointment book service when its feature flag is on and the service
        /// can be resolved from the container; both missing cases return after a log line, and any
        /// exception is logged and not rethrown.
        /// </summary>
        private void StartAltatecAppointmentBookService()
        {
            try
            {
                if (!AltatecAppointmentBookService.IsEnabled())
                {
                    _logger?.LogInformation("[App::StartAltatecAppointmentBookService] Disabled via feature flag");
                    return;
                }

                // If ServiceProvider itself is null the result is null too, and it is reported as
                // not available in the same way.
                var altatecSlotsService = ServiceProvider?.GetService<AltatecAppointmentBookService>();
                if (altatecSlotsService == null)
                {
                    _logger?.LogWarning("[App::StartAltatecAppointmentBookService] AltatecAppointmentBookService not available");
                    return;
                }

                altatecSlotsService.Start();
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex, "[App::StartAltatecAppointmentBookService] Failed to start the appointment book service");
            }
        }

        // Start the broker heartbeat service.
        private void StartHeartbeatService()
        {
            try
            {
                // A missing key counts as "false"; Convert.ToBoolean accepts "true" or "false" in
                // any case, and any other text throws FormatException, which the outer catch logs,
                // so no heartbeat starts.
                bool useBrokerIntegration = Convert.ToBoolean(ConfigurationManager.AppSettings["FeatureFlags:UseBrokerIntegration"] ?? "false");
                if (!useBrokerIntegration)
                {
                    _logger?.LogInformation("[App::StartHeartbeatService] Broker integration is disabled via feature flag");
                    return;
                }

                // Get session and clinical managers
                var sessionManager = ServiceProvider?.GetService<ISessionManager>();
                // A session manager is required; the clinical manager may be null and is passed on
                // as it is, since WireHeartbeatContextEvents checks it before subscribing.
                if (sessionManager == null)
                {
                    _logger?.LogWarning("[App::StartHeartbeatService] SessionManager not available");
                    return;
                }

                var clinicalManager = ServiceProvider?.GetService<IClinicalManager>();

                // Read only when broker integration is on, with the same parsing rule; a missing
                // key selects the HTTP service.
                bool useGrpcHeartbeat = Convert.ToBoolean(ConfigurationManager.AppSettings["FeatureFlags:UseGrpcHeartbeat"] ?? "false");

                if (useGrpcHeartbeat)
                {
                    StartGrpcHeartbeatService(sessionManager, clinicalManager);
                }
                else
                {
                    StartHttpHeartbeatService(sessionManager, clinicalManager);
                }
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex, "[App::StartHeartbeatService] Failed to start heartbeat service");
            }
        }

        /// <summary>
        /// Subscribes the session and clinical-manager events to the given update and clear
        /// delegates, so the HTTP and gRPC services share the same triggers. Each call adds new
        /// handlers that are never removed here, so it is meant to run once per service.
        /// </summary>
        private void WireHeartbeatContextEvents(
            ISessionManager sessionManager,
            IClinicalManager clinicalManager,
            Action<string> updateContext,
            Action clearContext,
            string logScope)
        {
            sessionManager.DeviceIdChanged += (sender, args) =>
            {
                // The event args carry a change reason, and only the matching reason refreshes the
                // context; the same event raised for another reason is ignored.
                if (args.ChangeReason == SessionContractChangeReason.DeviceIdChanged)
                {
                    updateContext("DeviceIdChanged");
                }
            };

            sessionManager.OrganisationChanged += (sender, args) =>
            {
                // This log line is written through Serilog's static logger for every
                // OrganisationChanged event, before the reason is checked.
                Serilog.Log.Information($"[App::{logScope}] OrganisationChanged hit");
                if (args.ChangeReason == SessionContractChangeReason.OrganizationChanged)
                {
                    updateContext("OrganizationChanged");
                }
            };

            sessionManager.SessionCleared += (sender, args) =>
            {
                _logger?.LogInformation("[App::{LogScope}] Session cleared - clearing heartbeat context", logScope);
                clearContext();
            };

            if (clinicalManager != null)
            {
                // The event arguments are ignored: any service change sends the context again.
                clinicalManager.ServiceChanged += (_, _) => updateContext("ServiceChanged");
            }

            // Sends the current context once at once, since changes that happened before these
            // handlers were attached raised no events here.
            updateContext("StartupCatchUp");
        }

        /// <summary>
        /// Resolves the HTTP heartbeat service, attaches the file-back, push-message and context
        /// handlers, and only then calls Start, so that messages from the first heartbeat already
        /// have handlers.
        /// </summary>
        private void StartHttpHeartbeatService(ISessionManager sessionManager, IClinicalManager clinicalManager)
        {
            var httpService = ServiceProvider?.GetService<HeartbeatBackgroundService>();
            if (httpService == null)
            {
                _logger?.LogWarning("[App::StartHttpHeartbeatService] HeartbeatBackgroundService not available");
                return;
            }

            // Wire up file back processor for heartbeat file_back_requests_received events
            var fileBackProcessor = ServiceProvider?.GetService<FileBackProcessorService>();
            if (fileBackProcessor != null)
            {
                // File-back handling is optional; without the processor the heartbeat still starts
                // and file-back requests have no handler.
                httpService.FileBackRequestsReceived += fileBackProcessor.OnFileBackRequestsReceived;
                _logger?.LogInformation("[App::StartHttpHeartbeatService] FileBackProcessorService wired up");
            }
            else
            {
                _logger?.LogWarning("[App::StartHttpHeartbeatService] FileBackProcessorService not available");
            }

            httpService.PushMessagesReceived += OnHttpPushMessagesReceived;

            // The log scope passed is StartHeartbeatService, so log lines from these handlers
            // carry that name rather than StartHttpHeartbeatService.
            WireHeartbeatContextEvents(
                sessionManager,
                clinicalManager,
                TryUpdateHeartbeatContext,
                httpService.ClearContext,
                nameof(StartHeartbeatService));

            // Start the service
            httpService.Start();
            _logger?.LogInformation("[App::StartHttpHeartbeatService] HTTP heartbeat service started");
        }

        /// <summary>
        /// Resolves and starts the patient search service; a missing service or an exception is
        /// logged and startup goes on.
        /// </summary>
        private void StartPatientSearchService()
        {
            try
            {
                var patientSearchService = ServiceProvider?.GetService<PatientSearchService>();
                if (patientSearchService == null)
                {
                    _logger?.LogWarning("[App::StartPatientSearchService] PatientSearchService not available");
                    return;
                }

                patientSearchService.Start();
                _logger?.LogInformation("[App::StartPatientSearchService] Patient search service started");
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex, "[App::StartPatientSearchService] Failed to start patient search service");
            }
        }

        /// <summary>
        /// gRPC counterpart of StartHttpHeartbeatService: the handlers are wired the same way, but
        /// the service is started with an async StartAsync call.
        /// </summary>
        private void StartGrpcHeartbeatService(ISessionManager sessionManager, IClinicalManager clinicalManager)
        {
            var grpcService = ServiceProvider?.GetService<GrpcHeartbeatService>();
            if (grpcService == null)
            {
                _logger?.LogWarning("[App::StartGrpcHeartbeatService] GrpcHeartbeatService not available");
                return;
            }

            // Wire up file back processor for gRPC heartbeat file_back_req events
            grpcService.FileBackRequestReceived += OnGrpcFileBackRequestReceived;
            grpcService.PushMessageReceived += OnGrpcPushMessageReceived;

            WireHeartbeatContextEvents(
                sessionManager,
                clinicalManager,
                TryUpdateGrpcHeartbeatContext,
                grpcService.ClearContext,
                nameof(StartGrpcHeartbeatService));

            // Start the service in background
            Task.Run(async () =>
            {
                // StartAsync runs on a thread-pool task that nobody awaits, so this method returns
                // before the connection is up; success and failure can only be logged inside the
                // task.
                try
                {
                    await grpcService.StartAsync();
                    _logger?.LogInformation("[App::StartGrpcHeartbeatService] gRPC heartbeat service started");
                }
                catch (Exception ex)
                {
                    _logger?.LogError(ex, "[App::StartGrpcHeartbeatService] Failed to start gRPC heartbeat service");
                }
            });
        }

        /// <summary>
        /// Handles a single gRPC push message by logging it and queueing HandleBrokerEventAsync on
        /// the UI dispatcher, where window and dialog work must run. The try covers only the
        /// logging and the queueing; errors thrown later inside the handler are not caught here.
        /// </summary>
        private void OnGrpcPushMessageReceived(object sender, PushMessageReceivedEventArgs e)
        {
            try
            {
                _logger?.LogInformation("[App::OnGrpcPushMessageReceived] Push message received: MessageId={MessageId}, Title={Title}, Severity={Severity}, EventType={EventType}", e.MessageId, e.Title, e.Severity, e.EventType);
                Current.Dispatcher.BeginInvoke(async () =>
                {
                    await HandleBrokerEventAsync(e.EventType, e.MessageId, e.Title, e.Body, e.BatchId, e.Link, e.LinkText);
                });
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex, "[App::OnGrpcPushMessageReceived] Error processing push message");
            }
        }

        /// <summary>
        /// Handles a batch of HTTP push messages, one at a time. An exception anywhere in the loop
        /// stops the rest of the batch, since there is one catch around the whole loop.
        /// </summary>
        private void OnHttpPushMessagesReceived(object sender, PushMessagesReceivedEventArgs e)
        {
            try
            {
                foreach (var message in e.Messages)
                {
                    // A RetrieveLogs message whose body parses as a workstation challenge is taken
                    // out here; a RetrieveLogs body that does not parse goes on to normal log
                    // retrieval below.
                    if (message.EventType == BrokerEventTypes.RetrieveLogs
                        && VelraTix.SharedPlatformLibrary.WorkstationIdentityChallengeRegistry
                            .TryReadBrokerPayload(message.Body, out var challenge))
                    {
                        // Proof-of-possession registration challenge: answered silently, never shown as a notification
                        Current.Dispatcher.BeginInvoke(async () => await HandleWorkstationChallengeAsync(challenge));
                        // Challenge messages skip both the acknowledgement and the routing below.
                        continue;
                    }

                    // Every other message is acknowledged and then routed, in that order, for each
                    // message.
                    _logger?.LogInformation("[App::OnHttpPushMessagesReceived] Push message received: MessageId={MessageId}, Title={Title}, Severity={Severity}", message.MessageId, message.Title, message.Severity);

                    // Acknowledge via broker on a background thread — must not block heartbeat
                    Task.Run(() => AcknowledgePushMessageAsync(message.MessageId));

                    // Acknowledgement is fire-and-forget and does not wait for the outcome of the
                    // handling queued here.
                    Current.Dispatcher.BeginInvoke(async () =>
                    {
                        await HandleBrokerEventAsync(
                            message.EventType,
                            message.MessageId,
                            message.Title,
                            message.Body,
                            message.BatchId,
                            message.Link,
                            message.LinkText);
                    });
                }
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex, "[App::OnHttpPushMessagesReceived] Error processing push messages");
            }
        }

        /// <summary>
        /// Routes a broker event by type: logs, EHR, rich EHR, appointment slots, SystmOne diary
        /// and deep link each have a handler, and any other type, including an unknown one, is
        /// shown to the user as a message dialog. batchId is used only by the EHR cases, and link
        /// and linkText only by the dialog.
        /// </summary>
        private async Task HandleBrokerEventAsync(
            string eventType,
            string messageId,
            string title,
            string body,
            string batchId = null,
            string link = null,
            string linkText = null)
        {
            switch (eventType)
            {
                case BrokerEventTypes.RetrieveLogs:
                {
                    // If MainWindow is not a MainWindow, for example before it is created, the
                    // cast gives null and the log request is dropped without a log line.
                    var mainWindow = MainWindow as MainWindow;
                    if (mainWindow != null)
                    {
                        await mainWindow.LogFaultFromBrokerAsync();
                    }
                    break;
                }

                case BrokerEventTypes.RetrieveEhr:
                    await HandleRetrieveEhrAsync(body, batchId);
                    break;

                case BrokerEventTypes.RetrieveEhrRich:
                    await HandleRetrieveEhrRichAsync(body, batchId);
                    break;

                case BrokerEventTypes.RetrieveAppointmentSlots:
                {
                    // The relay services are resolved again for each event; a missing registration
                    // only logs a warning and the event is dropped.
                    var appointmentSlotsRelayService = ServiceProvider?.GetService<AppointmentSlotsRelayService>();
                    if (appointmentSlotsRelayService == null)
                    {
                        _logger?.LogWarning("[App::HandleBrokerEventAsync] AppointmentSlotsRelayService not available");
                    }
                    else
                    {
                        await appointmentSlotsRelayService.ProcessAsync(body);
                    }
                    break;
                }

                case BrokerEventTypes.RetrieveSystmOneDiary:
                {
                    var diaryRelay = ServiceProvider?.GetService<VelraTix.PlatformServices.SystmOneDiaryRelayService>();
                    if (diaryRelay == null)
                    {
                        _logger?.LogWarning("[App::HandleBrokerEventAsync] SystmOneDiaryRelayService not available");
                    }
                    else
                    {
                        await diaryRelay.ProcessAsync(body);
                    }
                    break;
                }

                case BrokerEventTypes.DeepLink:
                    HandleDeepLink(body);
                    break;

                default:
                    ShowPushMessageDialog(title, body, link, linkText);
                    break;
            }
        }

        /// <summary>
        /// Retrieves EHR records from the connected clinical system in batch.
        /// </summary>
        private async Task HandleRetrieveEhrAsync(string body, string batchId)
        {
            // When the parse result says not to continue, the method returns without resolving any
            // service or reporting to the broker.
            var (requests, batchIdFinal, shouldContinue) = await ParseEhrBatchAsync(body, batchId);
            if (!shouldContinue) return;

            var brokerApiClient = ServiceProvider?.GetService<IBrokerApiClient>();

            ClinicalSystem clinicalSystem;
            Func<string, Task<Patient>> retrievePatientAsync;

            // _showVelraTixWeb picks the source of patient records: the coordinator's bound
            // system, or else the clinical manager's current service.
            if (_showVelraTixWeb)
            {
                // New flow: use the system bound to the retrieval coordinator
                var coordinator = ServiceProvider?.GetService<VelraTix.PlatformServices.IEhrRetrievalCoordinator>();
                // A missing coordinator also gives ClinicalSystem.None, so both cases reach the
                // same failure report for the whole batch, passing the request count.
                clinicalSystem = coordinator?.BoundSystem ?? ClinicalSystem.None;
                if (coordinator == null || clinicalSystem == ClinicalSystem.None)
                {
                    _logger?.LogWarning($"[{nameof(App)}::{nameof(HandleRetrieveEhrAsync)}] New flow: no bound clinical system — cannot retrieve EHR");
                    await ReportEhrBatchFailureAsync(brokerApiClient, batchIdFinal, "No active clinical service available", requests.Count);
                    return;
                }
                // The lambda calls the coordinator anew for each NHS number in the batch.
                retrievePatientAsync = nhs => coordinator.RetrieveEhrByNhsNumberAsync(nhs);
            }
            else
            {
                // Legacy flow: use the currently active clinical service
                var clinicalManager = ServiceProvider?.GetService<IClinicalManager>();
                // The clinical system is read before CurrentService is checked, so it is
                // ClinicalSystem.None only when the manager itself cannot be resolved.
                clinicalSystem = clinicalManager?.ClinicalSystem ?? ClinicalSystem.None;
                if (clinicalManager?.CurrentService == null)
                {
                    _logger?.LogWarning($"[{nameof(App)}::{nameof(HandleRetrieveEhrAsync)}] No active clinical service — cannot retrieve EHR");
                    await ReportEhrBatchFailureAsync(brokerApiClient, batchIdFinal, "No active clinical service available", requests.Count);
                    return;
                }
                // CurrentService is read at each call, not captured now, so if the active service
                // changes partway through a batch, later patients come from the new one.
                retrievePatientAsync = nhs => clinicalManager.CurrentService.RetrieveEhrByNhsNumberAsync(nhs);
            }

            // The batch runner gets both the retrieval function and the payload builder, so this
            // standard path and the rich path differ only in those two arguments.
            await RunEhrBatchAsync(
                requests,
                clinicalSystem,
                retrievePatientAsync,
                (api, p) => api.BuildInsightsPayload(p, true),
                batchIdFinal);
        }

        /// <summary>
        /// Retrieves rich EHR records from the bound clinical system in batch,
        /// building each result with BuildRichInsightsPayload.
        /// </summary>
        private async Task HandleRetrieveEhrRichAsync(string body, string batchId)
        {
            var (requests, batchIdFinal, shouldContinue) = await ParseEhrBatchAsync(body, batchId);
            if (!shouldContinue) return;

            var brokerApiClient = ServiceProvider?.GetService<IBrokerApiClient>();

            // The rich path has no legacy branch: it always needs a bound coordinator, whatever
            // _showVelraTixWeb is set to.
            var coordinator = ServiceProvider?.GetService<VelraTix.PlatformServices.IEhrRetrievalCoordinator>();
            // As in the new flow above, a missing coordinator gives ClinicalSystem.None and the
            // whole batch is reported as failed with the same message and request count.
            var clinicalSystem = coordinator?.BoundSystem ?? ClinicalSystem.None;
            if (coordinator == null || clinicalSystem == ClinicalSystem.None)
            {
                _logger?.LogWarning($"[{nameof(App)}::{nameof(HandleRetrieveEhrRichAsync)}] No bound clinical system — cannot retrieve rich EHR");
                await ReportEhrBatchFailureAsync(brokerApiClient, batchIdFinal, "No active clinical service available", requests.Count);
                return;
            }

            // Same call as the new flow in HandleRetrieveEhrAsync except that each patient is
            // built with BuildRichInsightsPayload.
            await RunEhrBatchAsync(
                requests,
                clinicalSystem,
                nhs => coordinator.RetrieveEhrByNhsNumberAsync(nhs),
                (api, p) => api.BuildRichInsightsPayload(p, true),
                batchIdFinal);
        }
    }
}
