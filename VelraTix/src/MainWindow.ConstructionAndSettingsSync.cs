/*
 * Builds the main window by storing its injected services, reading bootstrap flags from
 * configuration, subscribing to controller, connectivity, auth, clinical and session events,
 * starting clinical services, and creating the tray icon and helper timers. It also runs an
 * organisation settings sync. A WinForms timer first ticks every 500 ms until an organisation,
 * user and NorriFen exist, then calls FetchOrganizationSettings under a semaphore. That fetch
 * loads the server settings, applies local config overrides to the feature flags and hands the
 * result to the session manager. After a successful fetch, or after repeated failures, the timer
 * is rebuilt with a 30-minute interval. The semaphore, the retry counter and settingsSyncTimer are
 * shared between the tick handler and the fetch.
 */
using VelraTix.ConsultationManager.Interface;
using VelraTix.Core.EventArguments;
using VelraTix.Core.EventArguments.Connectivity;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Data;
using VelraTix.Altatec;
using VelraTix.Models;
using VelraTix.PlatformServices;
using VelraTix.ProactiveAlert;
using VelraTix.ProactiveCareAlert;
using VelraTix.Providers;
using VelraTix.Services.Interfaces;
using VelraTix.SharedLibrary;
using VelraTix.SharedPlatformLibrary;
using VelraTix.SystmOne;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Logging;
using Microsoft.Web.WebView2.Core;
using Rollbar;
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Authentication;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Windows.Diagnostics;
using System.ComponentModel.Design;
using System.Linq.Expressions;
using System.Xml.XPath;
using Process = System.Diagnostics.Process;
using System.Net.Http;
using JsonException = Newtonsoft.Json.JsonException;
using System.Runtime.CompilerServices;
using VelraTix.Web.Runtime;
using ProactiveCareTriagePreflightActivation =VelraTix.ProactiveCareAlert.ProactiveCareTriagePreflightActivation;
using ProactiveCareTriagePreflightCoordinator =VelraTix.ProactiveCareAlert.ProactiveCareTriagePreflightCoordinator;
using ProactiveCareTriagePreflightVerdictTransition =VelraTix.ProactiveCareAlert.ProactiveCareTriagePreflightVerdictTransition;
using ProactiveCareVisibilityPatch =System.Text.Json.Nodes.JsonObject;
using ProactiveCareTriagePreflightTrace =VelraTix.ProactiveCareAlert.ProactiveCareTriagePreflightTrace;
using System.Windows.Automation.Peers;
using System.Drawing;
using System.Windows.Automation;
using System.IO.Compression;
using VelraTix.ClinicalObserver;
using VelraTix.SessionManager.Interface;
using JoyCore = VelraTix.Core;
using Serilog.Core;
using Image = System.Windows.Controls.Image;
using BitmapDecoder = System.Windows.Media.Imaging.BitmapDecoder;
using VelraTix.Core.ProactiveCare;
using VelraTix.Core.Events;
using Button = System.Windows.Controls.Button;
using Hyperlink = System.Windows.Documents.Hyperlink;
using Orientation = System.Windows.Controls.Orientation;
using Point = System.Windows.Point;
using Newtonsoft.Json;
using VelraTix.Services;

namespace VelraTix
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window, VelraTix.SharedPlatformLibrary.IMainWindow
	{
		/// <summary>
		/// Fields are assigned before InitializeComponent, and the later steps depend on that
		/// order: the tray icon reads _apiService, and the fileback setup reads
		/// _s1ResillienceService.
		/// </summary>
		public MainWindow(ILogger<MainWindow> logger,
					IServiceProvider serviceProvider,
					ISessionManager sessionManager,
					IClinicalManager clinicalManager,
					IListingsService listingsService,
					IWindowService windowService,
					VelraTix.PlatformServices.MidaToService joy,
					S1ResilienceService s1ResillienceService,
					LogCaptureService logCapture,
					IConsultationManager consultationManager,
					FilebackService filebackService,
					VelraTix.Core.Events.IEventService eventService,
					VelraTix.Core.Interfaces.IConnectivityService connectivityService,
					IRisingRiskAnalyticsService risingRiskAnalyticsService,
					VelraTix.Core.Interfaces.IFatController fatController,
					VelraTix.Services.Interfaces.IMidaToService api,
					ILedgerService ledgerService,
					IConfiguration configuration)

		{
			_logger = logger;
			// GetValue<bool> gives false when the key is absent, so a missing flag starts only the
			// current clinical service further down.
			_showVelraTixWeb = configuration.GetValue<bool>("FeatureFlags:ShowVelraTixWeb");
			_logger?.LogInformation(
				"[MainWindow:ctor] => Bootstrap ShowVelraTixWeb={Value} — gating widget behaviour",
				_showVelraTixWeb);
			// These flags are read once here; later changes to configuration do not reach these
			// fields.
			_serverDrivenProactiveAlertEnabled = ProactiveAlertFeatureGate.IsServerDrivenEnabled(configuration);
			_proactiveCareDecisionBootstrapSetting = ProactiveCareDecisionFeatureGate.ServerValue(configuration);
			_enableProactiveCareAlertFromConfig = configuration.GetValue<bool>("FeatureFlags:EnableProactiveCareAlert");

			// The configuration indexer returns null for an absent key, so both bootstrap fields
			// may be null.
			_bootstrapJoyOrganizationId = configuration["Bootstrap:JoyOrganizationId"];
			_bootstrapJoyOrganizationCode = configuration["Bootstrap:JoyOrganizationCode"];

			_serviceProvider = serviceProvider;

			_fatController = fatController;

			_sessionManager = sessionManager;

			_clinicalManager = clinicalManager;

			_listingsService = listingsService;

			_risingRiskAnalyticsService = risingRiskAnalyticsService;
			_ledgerService = ledgerService;
			_risingRiskAnalyticsService.UseStubData = false;
			_api = api;
			
			// A stored experiment value of 4 or 0 maps to OpenAIDirect; any other value maps to
			// Grissom. For example, 3 gives Grissom and 0 gives OpenAIDirect.
			_risingRiskAnalyticsService.ActiveExperiment = VelraTix.Models.SystemSettingsData.RisingRiskStableExperiment switch
			{
				4 or 0 => VelraTix.Services.Interfaces.StableExperiment.OpenAIDirect,
				_ => VelraTix.Services.Interfaces.StableExperiment.Grissom
			};

			this.consultationManager = consultationManager;

			this.eventService = eventService;

			_connectivityService = connectivityService;
			this.ConnectivityService = _connectivityService;

			_fatController.HideWidgetIconsRequested += this.OnHideWidgetIconsRequested;
			_fatController.ShowTransitionAnimationRequested += this.OnShowTransitionAnimationRequested;
			_fatController.CloseTransitionAnimationRequested += this.OnCloseTransitionAnimationRequested;
			_fatController.WidgetColourChangeRequested += this.OnWidgetColourChangeRequested;
			_fatController.WidgetSizeChangeRequested += this.OnWidgetSizeChangeRequested;

			// This runs before InitializeComponent, so no XAML-named element exists yet when it
			// executes.
			InitializeProactiveCareDecision();

			if (_connectivityService != null)
			{
				// The window starts offline if either check fails. For example, IsOnline true with
				// IsMidaToAvailable false gives _isOffline = true.
				_connectivityService.ConnectivityChanged += OnConnectivityChanged;
				// Set initial offline state
				_isOffline = !_connectivityService.IsOnline || !_connectivityService.IsMidaToAvailable;
			}

			_joy = joy;
			_logCapture = logCapture;
			_joy.AuthFailed += MidaToService_OnAuthFailed;
			// The shared default journal now sends its events to this window's handler, replacing
			// any Mirror set earlier.
			JoyCore.ProactiveCare.PatientLoadJournal.Default.Mirror = MirrorPatientLoadJournalEvent;
			// The first call comes one ReportInterval after construction and then repeats every
			// ReportInterval. A System.Threading.Timer runs its callback on a thread-pool thread,
			// not on the UI thread.
			_proactiveCareTelemetryHealthTimer = new System.Threading.Timer(
				_ => SendProactiveCareTelemetryHealth("interval"),
				null,
				ProactiveCareTelemetryHealth.ReportInterval,
				ProactiveCareTelemetryHealth.ReportInterval);

			_filebackService = filebackService;

			_logger.LogInformation($"Loading Main Window");
			// The storyboard lookups below need the resources this loads. FindResource throws if a
			// key is missing.
			InitializeComponent();
			// Proactive care notifications are dismissed when the window closes, so none outlive
			// it.
			Closed += (_, _) => DismissAllProactiveCareNotifications();

			_forwardStoryboard = (Storyboard)FindResource("ForwardAnimation");
			_reverseStoryboard = (Storyboard)FindResource("ReverseAnimation");

			// If there is no current service, _apiService keeps its prior value, and the
			// null-conditional Start and tray tooltip below handle null.
			if (clinicalManager.CurrentService != null)
			{
				_apiService = clinicalManager.CurrentService;
			}

			// Ensure that MidaToService instance has access to EHR-specific IClinicalService data
			_joy.InitializeClinicalManager(clinicalManager);

			AddEventHandlers(true);

			_clinicalManager.ServiceChanged += OnClinicalServiceChanged;

			// Subscribe to window activation event
			this.Activated += OnWindowActivated;

			// With ShowVelraTixWeb enabled, start every available clinical service; otherwise only the current one.
			if (_showVelraTixWeb)
			{
				// GetService may return null for a listed system; such a system is skipped by the
				// null-conditional Start.
				foreach (var systemType in clinicalManager.AvailableSystems)
				{
					var service = clinicalManager.GetService(systemType);
					service?.Start();
				}
			}
			else
			{
				// Always start the current service to initialize the web view
				_apiService?.Start();
			}

			// The Soldelix and the consultation manager are given the same clinical system in
			// one chained assignment.
			_joy.ClinicalSystem = consultationManager.System = clinicalManager.ClinicalSystem;

			// The tray icon is created after _apiService is set, because its tooltip names that
			// service's clinical system.
			InitializeTrayIcon();

			eventService.Publish<ClinicalSystemChangedEventsArgs>(new ClinicalSystemChangedEventsArgs()
			{ clinicalSystem = clinicalManager.ClinicalSystem });

			// Emit the launch event only on the first launch of this app session.
			if (!_applicationLaunched)
			{
				_applicationLaunched = true;
				SendAnonymousEvent("jc_application_launched");
			}

			_s1ResillienceService = s1ResillienceService;
			_s1ResillienceService.InvalidSocketStateDetected += ApiService_OnInvalidSocketStateDetected;

			ApplyCurrentColourTheme();
			// The sweep runs on the thread pool and is not awaited, so construction does not wait
			// for it and its exceptions are not observed here.
			_ = Task.Run(SweepAppDataAsync);

			WindowStartupLocation = WindowStartupLocation.Manual;
			var workArea = SystemParameters.WorkArea;
			// The window sits 48 units in from the bottom-right corner of the work area. For
			// example, a 1920 by 1040 work area with a 300 by 200 window gives Left = 1572 and Top
			// = 792.
			Left = workArea.Right - this.Width - 48;
			Top = workArea.Bottom - this.Height - 48;

			_serviceProvider = serviceProvider;
			this.windowService = windowService;
			// The window registers itself with the window service so that other code can find it.
			windowService.AddWindow<MainWindow>(this);

			ApplySystemSettings();

			// Setup timer, to activate the settings button
			_showSettingIconTimer = new DispatcherTimer();
			// The four timers are only configured here; each waits 1 s to show or 3.5 s to hide an
			// icon once something starts it.
			_showSettingIconTimer.Interval = TimeSpan.FromMilliseconds(1000);
			_showSettingIconTimer.Tick += ShowSettingIcon_Tick;
			_hideSettingIconTimer = new DispatcherTimer();
			_hideSettingIconTimer.Interval = TimeSpan.FromMilliseconds(3500);
			_hideSettingIconTimer.Tick += HideSettingIcon_Tick;

			// Setup timer, to activate the help button
			_showHelpIconTimer = new DispatcherTimer();
			_showHelpIconTimer.Interval = TimeSpan.FromMilliseconds(1000);
			_showHelpIconTimer.Tick += _showHelpIconTimer_Tick;
			_hideHelpIconTimer = new DispatcherTimer();
			_hideHelpIconTimer.Interval = TimeSpan.FromMilliseconds(3500);
			_hideHelpIconTimer.Tick += _hideHelpIconTimer_Tick;

			// This must follow the assignment of _s1ResillienceService, which is passed in here.
			_filebackService.SetupFilebackService(_s1ResillienceService);

			// The first settings check happens 500 ms after construction, on the UI message loop,
			// since this is a WinForms timer.
			StartSettingsSync(500);

			// Amplitude events
			eventService.Subscribe<AmplitudeEventMessage>(LogAmplitudeEvent);

			// Rollbar events
			eventService.Subscribe<RollbarEventMessage>(LogRollbarEvent);

			// ensure help button not shown on startup
			HelpIcon.Visibility = System.Windows.Visibility.Hidden;

			// Filter changes are saved to user settings as they happen; see the handler below.
			sessionManager.FiltersChanged += SessionManagerOnFiltersChanged;
			
			_sessionManager.NonActionedRisingRiskAnalysisOnPatientSwop += SessionManagerOnNonActionedRisingRiskAnalysisOnPatientSwop;
		}

		private void SessionManagerOnFiltersChanged(object sender,
			SessionChangeEventArgs e)
		{
			// A change that leaves no filters returns early, so the previously saved filters stay
			// in user settings.
			if (!_sessionManager.HasFilters)
			{
				return;
			}
			
			VelraTix.Data.Settings.UserDataSettings.SearchFilters = _sessionManager.Filters;
			VelraTix.Data.Settings.UserDataSettings.SaveSettings(_serviceProvider);
		}

		private void OnLoginChanged(object sender, EventArgs e)
		{
			PublishTelemetryContextUpdate("LoginChanged");
		}

		private void OnSessionCleared(object sender, EventArgs e)
		{
			PublishTelemetryContextUpdate("SessionCleared");
		}

		/// <summary>
		/// Forwards an Amplitude event to the MidaTo.
		/// </summary>
		private async void LogAmplitudeEvent(AmplitudeEventMessage msg)
		{
			// A message without an item is ignored; otherwise the event is awaited on the MidaTo
			// service.
			if (msg.AmplitudeItem != null)
			{
				await _joy.TrackEvent(msg.AmplitudeItem);
			}
		}

		/// <summary>
		/// Error and Warning map to the Rollbar methods of the same level, and every other level,
		/// including Information, goes to Info. Each text carries the class, method, message and
		/// stack trace.
		/// </summary>
		private void LogRollbarEvent(RollbarEventMessage msg)
		{
			// Send to rollbar
			switch (msg.Level)
			{
				case RollbarLevel.Error:
					RollbarLocator.RollbarInstance.Error(
						$"[{msg.Class}:{msg.Method}] -> Exception raised with {msg.Message} and {msg.StackTrace}");
					break;
				case RollbarLevel.Warning:
					RollbarLocator.RollbarInstance.Warning(
						$"[{msg.Class}:{msg.Method}] -> Warning raised with {msg.Message} and {msg.StackTrace}");
					break;
				case RollbarLevel.Information:
				default:
					RollbarLocator.RollbarInstance.Info(
						$"[{msg.Class}:{msg.Method}] -> Information raised with {msg.Message} and {msg.StackTrace}");
					break;
			}
		}

		public void StartSettingsSync(int settingsSyncTimerInterval)
		{
			_logger.LogInformation("Starting proactive alert settings sync");
			_fetchOrgSettingsCount = 0;
			// Each call creates a fresh timer and resets the retry counter, so the 30-minute
			// restart gets its own five retries.
			settingsSyncTimer = new System.Windows.Forms.Timer();
			settingsSyncTimer.Tick += FetchOrganizationSettings_Tick;
			// The interval is in milliseconds. For example, 500 means half a second, and 1800000
			// means 30 minutes.
			settingsSyncTimer.Interval = settingsSyncTimerInterval;
			settingsSyncTimer.Start();
		}

		private async void FetchOrganizationSettings_Tick(object sender, EventArgs e)
		{
			// No free slot means a fetch is still running, so this tick is skipped rather than
			// queued.
			if (_organizationSettingsSemaphore.CurrentCount == 0) return; // Already in progress
			// With no organisation, user or NorriFen yet, the tick does nothing and the timer keeps
			// polling at its current interval.
			if (_sessionManager.CurrentOrganization != null
				&& _sessionManager.CurrentUser != null
				&& !string.IsNullOrEmpty(_sessionManager.CurrentOrganization.NorriFen))
			{
				// Force is true only while the session has no organisation settings. When settings
				// are already held, the fetch returns false without calling the server, and the
				// tick counts as a failed attempt. Trace of failures: the counter rises 0→5 over
				// five ticks, and the sixth failure falls through to the 30-minute restart. A
				// success goes straight to the restart. An exception leaves the counter and the
				// timer unchanged.
				if (!await FetchOrganizationSettings(!_sessionManager.HasOrganizationSettings) && _fetchOrgSettingsCount < 5)
				{ // Not fetched yet: retry a few more times before falling back to 30 minutes.
					_fetchOrgSettingsCount++;
					return;
				}

				// Repeat at 30 minutes
				settingsSyncTimer.Stop();
				StartSettingsSync(1800000);
			}
		}

		/// <summary>
		/// Returns false when there is no organisation, no NorriFen, or settings are already held and
		/// not forced; returns true only after the settings have been applied. Exceptions propagate
		/// to the caller once the semaphore is released.
		/// </summary>
		private async Task<bool> FetchOrganizationSettings(bool force = false)
		{
			// Bootstrap safety net:
			// if we don't even know the current org yet, or its NorriFen is not
			// populated, we can't map settings to any particular house.
			if(!_sessionManager.HasOrganization)
			{
				// These early returns come before the semaphore is taken, so they need no release.
				return false;
			}

			if (string.IsNullOrEmpty(_sessionManager.CurrentOrganization?.NorriFen))
			{
				_logger?.LogInformation(
					"[MainWindow:FetchOrganizationSettings] => NorriFen not yet available, skipping fetch.");
				return false;
			}

			// The semaphore serialises fetches between ticks and any other caller.
			await _organizationSettingsSemaphore.WaitAsync();

			try
			{
				// Settings are checked again inside the lock, so a fetch that finished while this
				// call waited is not repeated unless it was forced.
				if (!force && _sessionManager.HasOrganizationSettings)
				{
					return false;
				}

				_logger.LogInformation(
					"Fetching Organization settings with org id of {OrganisationID}.",
					_sessionManager.CurrentOrganization.NorriFen);

				// Authentication is attempted only when there is no token. The fetch below runs
				// even if authentication left the token null.
				if (AuthToken == null)
				{
					_logger?.LogInformation(
						"[MainWindow:FetchOrganizationSettings] =>No auth token found. Authenticating.");
					await Authenticate();
				}

				// Fetch organization settings from Joy
				var organizationSettings =  await _joy.FetchOrganizationSettings(_sessionManager.CurrentOrganization.NorriFen);
				
				// The behaviour override receives the raw server object before the FeatureFlags
				// null guard and the config overrides.
				VelraTix.Models.SystemSettingsData.ApplyBehaviourOverride(organizationSettings, _serviceProvider);

				// Ensure FeatureFlags is never null to avoid NREs
				organizationSettings.FeatureFlags ??= new VelraTixFeatureFlags();

				// Where the server left a feature flag switched off,
				// the local config value may switch it on.
				ApplyConfigOverridesToFeatureFlags(organizationSettings.FeatureFlags);

				// The JoyChat toggle is set on every fetch, so a flag switched off on the server
				// clears an earlier true, unless the local config has switched it back on.
				if (organizationSettings.FeatureFlags.EnableJoyChat is true)
				{
					_logger?.LogInformation(
						"[MainWindow:FetchOrganizationSettings] => JoyChat enabled is enabled for this organization");

					VelraTix.PlatformServices.MidaToService.ToggleJoyChatEnabledFlag(true);
				}
				else
				{
					_logger?.LogInformation(
						"[MainWindow:FetchOrganizationSettings] => JoyChat enabled is disabled for this organization");
					VelraTix.PlatformServices.MidaToService.ToggleJoyChatEnabledFlag(false);
				}


				// Apply settings to application state
				await _sessionManager.UpdateOrganizationSettingsAsync(organizationSettings);
				_logger.LogInformation(
					"[MainWindow:FetchOrganizationSettings] => OrganizationSettings loaded — EnableProactiveCareAlert={Enabled}",
					organizationSettings.FeatureFlags.EnableProactiveCareAlert);
				CurrentProactiveCareDecisionGate();
				_filebackService.ResilienceFilebackRateLimitEnabled = organizationSettings.FeatureFlags.ResilienceFilebackRateLimitEnabled;
				await UpdateUIFromFeatureFlags();
			}
			finally
			{
				// Releasing in finally means a throwing fetch cannot leave the slot taken;
				// otherwise every later tick would skip at the CurrentCount check.
				_organizationSettingsSemaphore.Release();
			}
			return true;
		}

		/// <summary>
		/// Switches on feature flags that the server left off when the corresponding value in the
		/// local .config file is <c>true</c>. This allows local override and development capability
		/// without changing the server value.
		/// </summary>
		private void ApplyConfigOverridesToFeatureFlags(VelraTixFeatureFlags featureFlags)
		{
			// Convert.ToBoolean returns false for a missing (null) setting, accepts "true" or
			// "false" in any case, and throws FormatException for any other text. Each override
			// can only turn a false flag true and never turns a server true off. For example, a
			// server false with config "True" gives true, and a server true with config "false"
			// stays true. These values come from the app .config AppSettings, not from the
			// IConfiguration read in the constructor.
			var enableRecordingConfig = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["FeatureFlags:EnableRecording"]);
			if (featureFlags.JoyTranscriberEnabled == false && enableRecordingConfig == true)
				featureFlags.JoyTranscriberEnabled = enableRecordingConfig;

			var enableQuickFillConfig = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["FeatureFlags:EnableQuickFill"]);
			if (featureFlags.JoyQuickFillEnabled == false && enableQuickFillConfig == true)
				featureFlags.JoyQuickFillEnabled = enableQuickFillConfig;

			var enableHealthCheckConfig = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["FeatureFlags:EnableHealthCheck"]);
			if (featureFlags.EnableHealthCheck == false && enableHealthCheckConfig == true)
				featureFlags.EnableHealthCheck = enableHealthCheckConfig;

			var enableMarketplaceSearchConfig = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["FeatureFlags:EnableMarketplaceSearch"]);
			if (featureFlags.EnableMarketplaceSearch == false && enableMarketplaceSearchConfig == true)
				featureFlags.EnableMarketplaceSearch = enableMarketplaceSearchConfig;

			var enableWhatsappSignpostingConfig = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["FeatureFlags:EnableWhatsappSignposting"]);
			if (featureFlags.EnableWhatsappSignposting == false && enableWhatsappSignpostingConfig == true)
				featureFlags.EnableWhatsappSignposting = enableWhatsappSignpostingConfig;

			var enableQRisk3Config = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["FeatureFlags:EnableQRisk3"]);
			if (featureFlags.EnableQRisk3 == false && enableQRisk3Config == true)
				featureFlags.EnableQRisk3 = enableQRisk3Config;

			var enableProactiveCareAlertConfig = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["FeatureFlags:EnableProactiveCareAlert"]);
			if (featureFlags.EnableProactiveCareAlert == false && enableProactiveCareAlertConfig == true)
				featureFlags.EnableProactiveCareAlert = enableProactiveCareAlertConfig;

			var enableHealthCheckMandatoryFieldsConfig = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["FeatureFlags:EnableHealthCheckMandatoryFields"]);
			if (featureFlags.EnableHealthCheckMandatoryFields == false && enableHealthCheckMandatoryFieldsConfig == true)
				featureFlags.EnableHealthCheckMandatoryFields = enableHealthCheckMandatoryFieldsConfig;

			var enableClinicalAutoSwitchConfig = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["FeatureFlags:EnableClinicalAutoSwitch"]);
			if (featureFlags.EnableClinicalAutoSwitch == false && enableClinicalAutoSwitchConfig == true)
				featureFlags.EnableClinicalAutoSwitch = enableClinicalAutoSwitchConfig;

			var enableJoyChatConfig = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["FeatureFlags:EnableJoyChat"]);
			if (featureFlags.EnableJoyChat == false && enableJoyChatConfig == true)
				featureFlags.EnableJoyChat = enableJoyChatConfig;

			var showVelraTixWebConfig = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["FeatureFlags:ShowVelraTixWeb"]);
			if (featureFlags.ShowVelraTixWeb == false && showVelraTixWebConfig == true)
				featureFlags.ShowVelraTixWeb = showVelraTixWebConfig;
		}

		/// <summary>
		/// This completes at once, so the awaiting fetch finishes without doing any UI work.
		/// </summary>
		private async Task UpdateUIFromFeatureFlags()
		{
			// Empty - no UI updates are required
			await Task.CompletedTask;
		}

		/// <summary>
		/// Exposes the log submit path to the web-broker LogSaved flow.
		/// </summary>
		public Task LogFaultFromBrokerAsync() => DoLogSubmit(viaBroker: true);
		/// <summary>
		/// Any exception in this block is logged as a warning. If it comes after the NotifyIcon is
		/// created, the icon still exists and still gets its context menu below.
		/// </summary>
		private void InitializeTrayIcon()
		{
			try
			{
				m_notifyIcon = new System.Windows.Forms.NotifyIcon();
				// The tooltip shows the app version and the current clinical system, or "Web" when
				// no API service is set.
				m_notifyIcon.Text = $"VelraTix {VelraTix.Core.Helpers.SystemHelpers.GetInformationalVersion()} - {_apiService?.ClinicalSystem.ToString() ?? "Web"}";
				m_notifyIcon.Visible = true;

				// Load the tray icon from the embedded resource.
				var assembly = Assembly.Load("VelraTix");
				// A missing resource gives a null stream, which leaves the icon without an image
				// instead of throwing.
				using (var iconStream = assembly.GetManifestResourceStream("VelraTix.Assets.velratix_icon.ico"))
				{
					if (iconStream != null)
					{
						m_notifyIcon.Icon = new System.Drawing.Icon(iconStream);
					}
				}
			}
			catch (Exception)
			{
				_logger.LogWarning("[MainWindow:InitializeTrayIcon] => Couldn't initialize tray icon");
			}


			// The context menu is built only when the NotifyIcon was created.
			if (m_notifyIcon is not null)
			{
				UpdateContextMenu(null);
			}
		}

		private void DisposeTrayIcon()
		{
			if (m_notifyIcon is null) return;
			// The icon is hidden before it is disposed, so it leaves the tray straight away.
			m_notifyIcon.Visible = false;
			m_notifyIcon.Dispose();
		}

		/// <summary>
		/// The tray system switch is offered for any clinical service that is not a modern API service.
		/// </summary>
		internal static bool OffersTraySystemSwitch(VelraTix.Core.Interfaces.IApiService apiService) =>
			apiService is not null && apiService is not VelraTix.Core.Interfaces.IModernApiService;

	}
}
