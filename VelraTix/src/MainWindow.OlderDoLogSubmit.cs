// MainWindow.ConstructionAndSettingsSync.cs's DoLogSubmit, the log-and-diagnostics upload of another version (SaveLogs, SubmitLog,
// FileSessionCounter, BuildDiagnosticLogContent and the identity helpers it calls exist nowhere in this tree); it repeats
// MainWindow.LogSubmitAndBackgroundTriageSave.cs's DoLogSubmit, which is built. Moved here unchanged from MainWindow.ConstructionAndSettingsSync.cs; left out of the build.
namespace VelraTix
{
	public partial class MainWindow : Window, VelraTix.SharedPlatformLibrary.IMainWindow
	{
		/// <summary>
		/// Shared log/diagnostics submit body. Captures desktop logs + optional diagnostics, builds the
		/// auto log name, submits with identity headers, resets counters/path, shows the toast.
		/// <paramref name="viaBroker"/> is true when invoked from the web-broker LogSaved flow and false
		/// for RIGHT CTRL + L.
		/// </summary>
		private async Task DoLogSubmit(bool viaBroker = false)
	{
		try
		{
				// Capture logs.
			string path = await _logCapture.SaveLogs();

			// When no log path comes back, nothing is uploaded and the session counter is not
			// reset.
			if (string.IsNullOrWhiteSpace(path))
				return;

			// Append diagnostic info when the flag is enabled
			bool diagnosticsAppended = false;
			try
			{
				// Diagnostics are appended only when the organisation flag is true; a null
				// organisation or flag counts as off.
				var diagnosticsEnabled = (bool?)_sessionManager.CurrentOrganization?.FeatureFlags?.ProactiveAlertDiagnostics ?? false;
				if (diagnosticsEnabled)
				{
					var diagContent = BuildDiagnosticLogContent();
					await LogCaptureService.AppendDiagnosticEntryToLog(diagContent, path);
					diagnosticsAppended = true;
					_logger.LogInformation("[ProactiveAlert] Diagnostic content appended to log queue");
				}
			}
			catch (Exception diagEx)
			{
				// A diagnostics failure only logs a warning; the log is still submitted, with
				// isDiagnostic false.
				_logger.LogWarning($"[ProactiveAlert] Failed to append diagnostics to log: {diagEx.Message}");
			}

			// Resolve identity/session/org for the log headers.
			string userName = GetCurrentUserName(viaBroker);
			string clinicalSystem = ResolveClinicalSystemForLogs(viaBroker);
			string organisationId = GetCurrentOrganisationNorriFen(viaBroker);
			string organisationName = GetCurrentOrganisationName(viaBroker);
			string userId = GetCurrentUserNorriFen(viaBroker);
			string userToken = GetCurrentUserJoyToken(viaBroker);
			string ehrSystemId = GetCurrentEhrSystemId(viaBroker);

			// The occurrence number is one more than the current count; for example, a count of 2
			// gives session log #3.
			int occurance = 1 + FileSessionCounter.GetCount();
			var logName = BuildAutoLogName(userName, occurance);

			// Derive parent folder and warn if missing
			string parentFolder = VelraTix.PlatformServices.LogHandlerService.ResolveRelativeFolder(path);
			// The upload still goes ahead when the parent folder is empty.
			if (string.IsNullOrWhiteSpace(parentFolder))
			{
				_logger.LogWarning("[MainWindow:LogFault] => ParentFolder is missing — log file may be orphaned");
			}

			var apiResult = await _joy.SubmitLog(
				path,
				logName,
				clinicalSystem,
				organisationId,
				userId,
				jcAgentId: FileSessionCounter.SessionId,
				secureToken: userToken,
				organisationName: organisationName,
				ehrSystemId: ehrSystemId,
				isDiagnostic: diagnosticsAppended,
				parentFolder: parentFolder);

			// The counter is reset and the log path cleared after every submission, whether or not
			// the upload succeeded.
			FileSessionCounter.Reset();
			_logCapture.SetLogPath(null);

			// Do not claim "uploaded" when the API submission failed.
			if (apiResult.Success)
			{
				// The toast is shown only for the keyboard shortcut; the broker flow only logs.
				if (!viaBroker)
				{
					toastMessageQueue.Enqueue($"A new log has been captured and uploaded (session log # {occurance})", "View log", () => Process.Start("explorer.exe", path));
				}
				else
				{
					_logger.LogInformation($"Log request has been updated and uploaded (session log # {occurance})");
				}
			}
			else
			{
				_logger.LogWarning("[MainWindow:LogFault] => Log capture saved but API submission failed — queued for retry");
				// A toast is shown on failure in both flows, so a broker-triggered failure is
				// still visible to the user.
				toastMessageQueue.Enqueue($"Log saved; upload will retry (session log # {occurance})", "View log", () => Process.Start("explorer.exe", path));
			}
		}
		catch (Exception ex)
		{
			// Every failure in capture or upload ends here and is logged, not rethrown.
			_logger.LogError("[MainWindow:LogFault] => Unable to create log: {Exception}", ex);
		}
}
	}
}
