/*
 * Parses and runs batches of EHR retrieval requests, and reports failures against the batch id
 * through the broker client. Deep links either start the auto-updater or go to the shell's
 * registered protocol handler. The updater executable is looked up beside the running process
 * first, then under the common application data folder. Push messages are shown as modal dialogs
 * owned by the active window. Heartbeat context for the background and gRPC heartbeat services and
 * the host event reporter is rebuilt from the session's current organization and device id.
 * StartHostEventReporting replays host events buffered before the reporter started, and the
 * host-event helpers swallow their exceptions.
 */
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Windows;
using VelraTix.Core.Enums;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.Broker;
using VelraTix.Core.Providers;
using VelraTix.Core.Telemetry;
using VelraTix.PlatformServices;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary;
using VelraTix.SharedPlatformLibrary.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace VelraTix
{
	public partial class App : System.Windows.Application
	{
		/// <summary>
		/// Deserialises the JSON body into requests and fills a missing batchId from the first
		/// request. The tuple's ok flag is false, with an empty list, when the JSON is malformed or
		/// holds no requests, and the failure has already been reported. Example: body "[]" gives
		/// Count 0, so the empty-payload failure is reported with the caller's batchId; if that is
		/// null, the report only logs a warning.
		/// </summary>
		private async Task<(List<EhrRetrievalRequest> requests, string? batchId, bool ok)> ParseEhrBatchAsync(string body, string? batchId)
		{
			List<EhrRetrievalRequest> requests;
			try
			{
				// A JSON null body deserialises to null, so ?? [] turns it into an empty list that
				// the Count check below treats as empty.
				requests = System.Text.Json.JsonSerializer.Deserialize<List<EhrRetrievalRequest>>(body) ?? [];
				// The caller's batchId wins; the first request's BatchId is only a fallback, and
				// it stays null for an empty list.
				batchId ??= requests.FirstOrDefault()?.BatchId;
			}
			catch (System.Text.Json.JsonException ex)
			{
				_logger?.LogError(ex, "[App::ParseEhrBatchAsync] Failed to deserialise EHR retrieval payload");
				// Only the caller's batchId is available here, since deserialisation failed before
				// any request could supply one; failedCount 0 is sent as null.
				await ReportEhrBatchFailureAsync(ServiceProvider?.GetService<IBrokerApiClient>(), batchId, $"Failed to deserialise EHR retrieval payload: {ex.Message}", 0);
				return ([], batchId, false);
			}

			if (requests.Count == 0)
			{
				_logger?.LogWarning("[App::ParseEhrBatchAsync] Received empty EHR retrieval payload");
				await ReportEhrBatchFailureAsync(ServiceProvider?.GetService<IBrokerApiClient>(), batchId, "Empty EHR retrieval payload", 0);
				return ([], batchId, false);
			}

			return (requests, batchId, true);
		}

		/// <summary>
		/// Retrieves the patient for every request whose <c>sender_system</c> matches the clinical
		/// system the host is connected to, and uploads all retrieved patients to the broker in one
		/// batch. Requests from other systems are skipped. Failures are reported against the batch id.
		/// </summary>
		private async Task RunEhrBatchAsync(List<EhrRetrievalRequest> requests, ClinicalSystem connectedSystem, Func<string, Task<Patient?>> retrieveEhr, Func<MidaToService, Patient, InsightsPayload> buildPayload, string? batchId)
		{
			_logger?.LogInformation("[App::RunEhrBatchAsync] Processing {Count} EHR request(s) — connected system: {System}", requests.Count, connectedSystem);

			List<Patient> patients = [];
			foreach (var request in requests)
			{
				// Each request has its own try block, so a failed retrieval is logged and the loop
				// moves on to the next request.
				try
				{
					if (request.SenderSystem != connectedSystem)
					{
						_logger?.LogWarning("[App::RunEhrBatchAsync] Skipping NHS={NhsNumber} — sender_system '{SenderSystem}' does not match connected system '{ConnectedSystem}'", request.NhsNumber, request.SenderSystemRaw, connectedSystem);
						continue;
					}

					_logger?.LogInformation("[App::RunEhrBatchAsync] NHS={NhsNumber} — starting EHR retrieval via {System}", request.NhsNumber, connectedSystem);

					var patient = await retrieveEhr(request.NhsNumber);
					// A null patient is dropped without logging; only non-null results are
					// uploaded.
					if (patient is not null) patients.Add(patient);
				}
				catch (Exception ex)
				{
					_logger?.LogError(ex, "[App::RunEhrBatchAsync] Error raised for patient during for...each loop with stack trace: {StackTrace}", ex.StackTrace);
				}
			}

			if (patients.Count == 0)
			{
				_logger?.LogWarning("[App::RunEhrBatchAsync] No patients retrieved — skipping batch upload");
				// failedCount is the full request count, including skipped requests, because
				// nothing was uploaded.
				await ReportEhrBatchFailureAsync(ServiceProvider?.GetService<IBrokerApiClient>(), batchId, "No patients retrieved from clinical system", failedCount: requests.Count);
				return;
			}

			var midaTo = ServiceProvider?.GetService<MidaToService>();
			var brokerClient = ServiceProvider?.GetService<IBrokerApiClient>();
			// If either service is missing, the failure is reported through brokerClient. When the
			// broker client is the missing one it is null, so ReportEhrBatchFailureAsync only logs
			// a warning.
			if (midaTo is null || brokerClient is null)
			{
				_logger?.LogError("[App::RunEhrBatchAsync] ServiceProvider not initialised — cannot upload batch");
				await ReportEhrBatchFailureAsync(brokerClient, batchId, "ServiceProvider not initialised", failedCount: requests.Count);
				return;
			}

			// Payloads are built in the order patients were retrieved, and each call receives the
			// resolved MidaToService with its patient.
			var payloads = patients.Select(p => buildPayload(midaTo, p)).ToList();

			_logger?.LogInformation("[App::RunEhrBatchAsync] Uploading batch of {Count} insight record(s)", payloads.Count);
			// An exception thrown by the upload is not caught in this method and passes to the
			// caller.
			var response = await brokerClient.PostBatchInsightsAsync(payloads);

			if (response is null || !response.Success)
			{
				var reason = response?.Message ?? "null response";
				_logger?.LogError("[App::RunEhrBatchAsync] Batch insights upload failed — {Message}", reason);
				// The batch id from the broker response takes precedence over the caller's.
				// failedCount counts payloads, not requests: 5 requests with 3 patients retrieved
				// reports 3.
				await ReportEhrBatchFailureAsync(brokerClient, response?.BatchId ?? batchId, $"Batch insights upload failed — {reason}", failedCount: payloads.Count);
				await midaTo.TrackEvent(new AmplitudeItem("jc_ehr_batch_upload_failed", "", ""));
			}
			else
			{
				_logger?.LogInformation("[App::RunEhrBatchAsync] Batch insights upload succeeded — stored {Stored} record(s)", response.Stored);
			}
		}

		/// <summary>
		/// Sends an error report only when both a broker client and a non-empty batch id exist.
		/// Otherwise it logs a warning naming the missing piece, checking the client first.
		/// </summary>
		private async Task ReportEhrBatchFailureAsync(IBrokerApiClient? brokerClient, string? batchId, string errorMessage, int failedCount)
		{
			if (brokerClient is null || string.IsNullOrEmpty(batchId))
			{
				_logger?.LogWarning("[App::ReportEhrBatchFailureAsync] Cannot report batch failure — {Reason}", brokerClient is null ? "broker client unavailable" : "batch_id not present");
				return;
			}

			// A failedCount of zero or less is sent as null, so parse-stage failures carry no
			// count.
			await brokerClient.ReportBatchErrorAsync(batchId, new()
			{
				ErrorMessage = errorMessage,
				FailedCount = failedCount > 0 ? failedCount : null,
			});
		}

		/// <summary>
		/// Handles a deep link received at cold start. Blank input returns without logging, an
		/// unparseable link is logged and ignored, and only the update action acts.
		/// </summary>
		private void DispatchColdStartDeepLink(string deepLinkUri)
		{
			if (string.IsNullOrWhiteSpace(deepLinkUri)) return;

			if (!DeepLink.TryParse(deepLinkUri, out var deepLink) || deepLink is null)
			{
				_logger?.LogWarning("[App::DispatchColdStartDeepLink] Ignoring invalid deep link: {Uri}", deepLinkUri);
				return;
			}

			// 'update' is the one action the host owns end-to-end — it launches the AutoUpdater.
			if (deepLink.Action == "update")
			{
				// No resolve check happens here, unlike HandleDeepLink; if the file is absent,
				// LaunchUpdater logs and reports the not-found case itself.
				LaunchUpdater();
				return;
			}

			// No handler registered for this action in v1.
			_logger?.LogInformation("[App::DispatchColdStartDeepLink] No handler for deep-link action '{Action}' (v1 supports 'update').", deepLink.Action);
		}

		/// <summary>
		/// Resolves AutoUpdater.exe next to the running binary, falling back to %PROGRAMDATA%\VelraTix.
		/// </summary>
		private static string? ResolveAutoUpdaterPath()
		{
			// Environment.ProcessPath is asserted non-null with the null-forgiving operator.
			var processFolderPath = Path.Combine(Path.GetDirectoryName(Environment.ProcessPath)!, "AutoUpdater.exe");
			var programDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "VelraTix", "AutoUpdater.exe");

			// The process folder takes precedence; null means neither location has the file.
			if (File.Exists(processFolderPath)) return processFolderPath;
			return File.Exists(programDataPath) ? programDataPath : null;
		}

		/// <summary>
		/// Looks up the updater in the same two places and order as ResolveAutoUpdaterPath. A
		/// missing file is reported to the logger, the error tracker and telemetry. Otherwise the
		/// process is started on a thread-pool task, so the caller returns before the launch
		/// completes.
		/// </summary>
		internal void LaunchUpdater()
		{
			var processPath = Environment.ProcessPath!;
			var processFolderPath = Path.Combine(Path.GetDirectoryName(processPath)!, "AutoUpdater.exe");
			var programDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "VelraTix", "AutoUpdater.exe");
			var resolvedPath = File.Exists(processFolderPath) ? processFolderPath : File.Exists(programDataPath) ? programDataPath : null;

			if (resolvedPath is null)
			{
				_logger?.LogError("[App::LaunchUpdater] AutoUpdater.exe not found at '{ProcessPath}' or '{ProgramDataPath}'", processFolderPath, programDataPath);
				RollbarProvider.Instance.UpdateCustomField("ClinicalSystem", GetClinicalSystemName()).Warning($"[App::LaunchUpdater] AutoUpdater.exe not found — checked '{processFolderPath}' and '{programDataPath}'");
				_applicationInsightsProvider?.TrackEvent("Updater.AutoUpdaterNotFound", new Dictionary<string, string> { ["ProcessPath"] = processFolderPath, ["ProgramDataPath"] = programDataPath });
				return;
			}

			// Fire-and-forget: the updater is started on a background thread and any
			// failure to start it is caught and reported inside the task.
			_ = Task.Run(
				() =>
				{
					try
					{
						// Arguments are resolved inside the task, so an exception from
						// ResolveUpdaterArguments is caught and reported by the handler below.
						var arguments = ResolveUpdaterArguments();

						// Disposing the Process object releases only this process's handle to it;
						// the started updater keeps running.
						using var proc = new Process();
						proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
						proc.StartInfo.FileName = resolvedPath;
						proc.StartInfo.Arguments = arguments;
						proc.StartInfo.UseShellExecute = true;
						// Relative paths the updater uses resolve against its own folder, not this
						// process's working directory.
						proc.StartInfo.WorkingDirectory = Path.GetDirectoryName(resolvedPath)!;
						proc.Start();

						_logger?.LogInformation("[App::LaunchUpdater] Launched AutoUpdater from {Path} with arguments '{Arguments}'", resolvedPath, arguments);
					}
					catch (Exception ex)
					{
						_logger?.LogError(ex, "[App::LaunchUpdater] Failed to launch AutoUpdater from {Path}", resolvedPath);
						RollbarProvider.Instance.UpdateCustomField("ClinicalSystem", GetClinicalSystemName()).Warning($"[App::LaunchUpdater] Failed to launch AutoUpdater — Path={resolvedPath}, {ex.GetType().FullName}: {ex.Message}");
						_applicationInsightsProvider?.TrackEvent("Updater.AutoUpdaterLaunchFailed", new Dictionary<string, string> { ["ResolvedPath"] = resolvedPath, ["ExceptionType"] = ex.GetType().FullName ?? "", ["Message"] = ex.Message });
					}
				});
		}

		/// <summary>
		/// Handles a velratix:// deep link. Bodies without a valid deep link are ignored.
		/// An 'update' action is serviced by launching the AutoUpdater directly when it resolves;
		/// otherwise the URI is handed to the registered protocol handler.
		/// </summary>
		private void HandleDeepLink(string body)
		{
			if (!DeepLink.TryParse(body, out var deepLink) || deepLink is null)
			{
				_logger?.LogWarning("[App::HandleDeepLink] Ignoring deep link with missing/invalid velratix scheme: {Body}", body);
				return;
			}

			// The resolve check means that, when no updater file exists, an update link falls
			// through to the protocol handler instead of LaunchUpdater's not-found reporting.
			if (deepLink.Action == "update" && ResolveAutoUpdaterPath() is not null)
			{
				_logger?.LogInformation("[App::HandleDeepLink] Update deep link {Uri}: launching the AutoUpdater directly", deepLink.Uri);
				LaunchUpdater();
				return;
			}

			try
			{
				// UseShellExecute is required so Windows resolves the velratix scheme through its
				// registered handler instead of treating the URI as a file.
				Process.Start(new ProcessStartInfo { FileName = deepLink.Uri.ToString(), UseShellExecute = true });
				_logger?.LogInformation("[App::HandleDeepLink] Launched deep link {Uri}", deepLink.Uri);
			}
			catch (Exception ex)
			{
				_logger?.LogError(ex, "[App::HandleDeepLink] Failed to launch deep link {Uri} — the velratix protocol may not be registered", deepLink.Uri);
			}
		}

		/// <summary>
		/// Shows a push message as a modal dialog. An optional http(s) link is rendered as a
		/// clickable link; links with any other scheme are ignored.
		/// </summary>
		private void ShowPushMessageDialog(string title, string body, string? link = null, string? linkText = null)
		{
			// The owner is the active window from IWindowService; if the provider, the service or
			// that window is null, the application's main window is used.
			var ownerWindow = ServiceProvider?.GetService<IWindowService>()?.GetActiveWindow()
				?? base.MainWindow;

			var dialog = new MessageBoxDialog(ownerWindow, WindowOpenPosition.Bottom, 0d, -100d)
			{
				Title = title,
				Message = body,
			};

			if (!string.IsNullOrWhiteSpace(link) && Uri.TryCreate(link, UriKind.Absolute, out var linkUri)
				&& (linkUri.Scheme == Uri.UriSchemeHttp || linkUri.Scheme == Uri.UriSchemeHttps))
			{
				if (!string.IsNullOrWhiteSpace(linkText))
				{
					dialog.LinkText = linkText;
				}
				dialog.HelpLink = linkUri.ToString();
			}
			else if (!string.IsNullOrWhiteSpace(link))
			{
				_logger?.LogWarning("[App::ShowPushMessageDialog] Ignoring non-http(s) push-message link scheme: {Link}", link);
			}

			// ShowDialog blocks the calling thread until the dialog is closed.
			dialog.ShowDialog();
		}

		/// <summary>
		/// gRPC variant of TryUpdateHeartbeatContext. Reads the current org + device id and hands
		/// them, with the selected clinical system, to GrpcHeartbeatService.
		/// </summary>
		private void TryUpdateGrpcHeartbeatContext(string trigger)
		{
			// Returns without logging when the service, session manager, organization or device id
			// is missing.
			var grpcHeartbeatService = ServiceProvider?.GetService<GrpcHeartbeatService>();
			if (grpcHeartbeatService == null)
			{
				return;
			}

			var sessionManager = ServiceProvider?.GetService<ISessionManager>();
			if (sessionManager == null)
			{
				return;
			}

			// The clinical manager is optional; without it the context carries
			// ClinicalSystem.None.
			var clinicalManager = ServiceProvider?.GetService<IClinicalManager>();

			var selectedOrganization = sessionManager.CurrentOrganization;
			var deviceId = sessionManager.DeviceId;
			if (selectedOrganization == null || string.IsNullOrEmpty(deviceId))
			{
				return;
			}

			grpcHeartbeatService.UpdateContext(
				deviceId: deviceId,
				odsCode: selectedOrganization.Code ?? string.Empty,
				organizationId: selectedOrganization.NorriFen ?? string.Empty,
				// The selected clinical system (Altatec / SystmOne), not the session's.
				clinicalSystem: clinicalManager?.ClinicalSystem ?? ClinicalSystem.None);

			_logger?.LogInformation("[App::TryUpdateGrpcHeartbeatContext] gRPC heartbeat context updated via {Trigger}. DeviceId: {DeviceId}, OdsCode: {OdsCode}", trigger, deviceId, selectedOrganization.Code);
		}

		/// <summary>
		/// Computes the heartbeat context (DeviceId, OdsCode, NorriFen, ClinicalSystem) from the current
		/// org + device id and feeds it to the background heartbeat service and the host event reporter.
		/// </summary>
		public void TryUpdateHeartbeatContext(string trigger)
		{
			// Missing services are logged as warnings here, while a missing organization or device
			// id still returns without logging.
			var heartbeatBackgroundService = ServiceProvider?.GetService<HeartbeatBackgroundService>();
			if (heartbeatBackgroundService == null)
			{
				_logger?.LogWarning("[App::StartHeartbeatService] HeartbeatBackgroundService not available");
				return;
			}

			var sessionManager = ServiceProvider?.GetService<ISessionManager>();
			if (sessionManager == null)
			{
				_logger?.LogWarning("[App::StartHeartbeatService] SessionManager not available");
				return;
			}

			var clinicalManager = ServiceProvider?.GetService<IClinicalManager>();

			var selectedOrganization = sessionManager.CurrentOrganization;
			var deviceId = sessionManager.DeviceId;

			if (selectedOrganization == null || string.IsNullOrEmpty(deviceId)) return;

			heartbeatBackgroundService?.UpdateContext(
				deviceId: deviceId,
				odsCode: selectedOrganization.Code ?? string.Empty,
				organizationId: selectedOrganization.NorriFen ?? string.Empty,
				// The selected clinical system (Altatec / SystmOne), not the session's.
				clinicalSystem: clinicalManager?.ClinicalSystem ?? ClinicalSystem.None);

			// Host-side event stream, kept independent of heartbeat success/failure.
			try
			{
				// Resolved through the interface here, whereas StartHostEventReporting and
				// FlushHostEventsBestEffort resolve the concrete HostEventReporter type.
				var hostEventReporter = ServiceProvider?.GetService<IHostEventReporter>();
				// NorriFen and Code are passed as they are and may be null, unlike the heartbeat
				// services, which receive empty strings in place of null.
				hostEventReporter?.UpdateContext(selectedOrganization.NorriFen, selectedOrganization.Code, clinicalManager?.ClinicalSystem ?? ClinicalSystem.None);
			}
			catch (Exception ex)
			{
				_logger?.LogDebug(ex, "[App::TryUpdateHeartbeatContext] Could not update host event context");
			}

			_logger?.LogInformation("[App::StartHeartbeatService] Heartbeat context updated via {Trigger}. DeviceId: {DeviceId}, OdsCode: {OdsCode}", trigger, deviceId, selectedOrganization.Code);
		}

		// --- Host-side event stream ----------------

		private static HostEventReporterOptions ReadHostEventOptions()
		{
			// Starts from the options' defaults and overrides a setting only when its app setting
			// parses. Non-positive numbers are ignored: MaxBatchSize "0" or "abc" keeps the
			// default, while FlushIntervalSeconds "30" gives a 30-second interval.
			var options = new HostEventReporterOptions();
			try
			{
				if (bool.TryParse(ConfigurationManager.AppSettings["Broker.HostEvents.Enabled"], out var enabled))
					options.Enabled = enabled;
				if (int.TryParse(ConfigurationManager.AppSettings["Broker.HostEvents.MaxQueueSize"], out var queue) && queue > 0)
					options.MaxQueueSize = queue;
				if (int.TryParse(ConfigurationManager.AppSettings["Broker.HostEvents.MaxBatchSize"], out var batch) && batch > 0)
					options.MaxBatchSize = batch;
				if (int.TryParse(ConfigurationManager.AppSettings["Broker.HostEvents.FlushIntervalSeconds"], out var seconds) && seconds > 0)
					options.FlushInterval = TimeSpan.FromSeconds(seconds);
			}
			catch { }
			// If reading configuration throws, the overrides applied before the failure are kept
			// and returned.
			return options;
		}

		/// <summary>Starts host event reporting and emits host.startup STARTUP_BEGIN (best-effort, never throws).</summary>
		private void StartHostEventReporting()
		{
			try
			{
				var reporter = ServiceProvider?.GetService<HostEventReporter>();
				if (reporter is null) return;
				// Start runs before the replay, so buffered events go to a running reporter, and
				// STARTUP_BEGIN is reported after them.
				reporter.Start();
				// Flush events buffered before the reporter existed, in order.
				foreach (var (eventType, outcome, reasonCode) in _pendingHostEvents)
					reporter.Report(eventType, outcome, reasonCode);
				// The buffer is cleared only after a full replay. An exception partway leaves it
				// intact and is logged at debug level only.
				_pendingHostEvents.Clear();
				reporter.Report("host.startup", "ok", "STARTUP_BEGIN");
			}
			catch (Exception ex)
			{
				_logger?.LogDebug(ex, "[App::StartHostEventReporting] Host event reporting unavailable");
			}
		}

		/// <summary>Emits a host event (best-effort, never throws).</summary>
		private void ReportHostEvent(string eventType, string outcome, string reasonCode, long? durationMs = null, int? count = null)
		{
			try
			{
				// When the provider or reporter is absent, the event is dropped; this method does
				// not add it to _pendingHostEvents.
				ServiceProvider?.GetService<IHostEventReporter>()?.Report(eventType, outcome, reasonCode, durationMs, count);
			}
			catch { }
		}

		/// <summary>Flushes queued host events on a handled exit (best-effort, never throws).</summary>
		private void FlushHostEventsBestEffort(TimeSpan timeout)
		{
			try
			{
				var reporter = ServiceProvider?.GetService<HostEventReporter>();
				// StopAsync gets the timeout, and the wait is capped by the same timeout. Wait
				// returns false rather than throwing if stopping has not finished in that time.
				reporter?.StopAsync(timeout).Wait(timeout);
			}
			catch { }
		}
	}
}
