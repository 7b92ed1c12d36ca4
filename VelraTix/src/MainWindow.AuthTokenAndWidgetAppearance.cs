/*
 * Gets, stores and clears the per-user access token, sets up the organisation and person records
 * it depends on, and controls how the floating widget looks and reacts to the mouse. Tokens are
 * kept in EnvironmentTokenStore at a location built by TokenStoreCoordinates. LoadAuthToken and
 * SaveAuthToken both hold _dbOperationSemaphore, so a load and a save never overlap. The sign-in,
 * person and token calls all pass the organisation's NorriFen, which CreateOrganisation writes
 * into the session. The settings window raises colour, size and appearance events that re-run the
 * matching ManageWidget methods, hover timers show and hide the settings and help icons, and two
 * static helpers write and read a length-prefixed, DPAPI-protected byte stream.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reactive.Subjects;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using VelraTix.Configuration;
using VelraTix.Core.Enums;
using VelraTix.Core.Events;
using VelraTix.Core.Helpers;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Providers;
using VelraTix.Models;
using VelraTix.Models.MidaTo;
using VelraTix.PlatformServices;
using VelraTix.ProactiveCareAlert;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedLibrary;
using VelraTix.SharedPlatformLibrary;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.SharedPlatformLibrary.Views;
using VelraTix.ViewModels;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Rollbar;

namespace VelraTix
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, IMainWindow
    {
        /// <summary>
        /// Returns true when a token is available after the call. A stored, unexpired token is used
        /// unless force is set. Otherwise a new token is requested from the server.
        /// </summary>
        private async Task<bool> LoadAuthToken(bool force = false)
        {
            // Held for the whole method so a load never runs while SaveAuthToken is writing the
            // same store entry.
            await _dbOperationSemaphore.WaitAsync();
            try
            {
                // TokenStoreCoordinates reads the user identifier and organisation code, so both
                // must be present before it is called.
                if (_sessionManager?.CurrentUser?.Identifier == null || _sessionManager?.CurrentOrganization?.Code == null)
                {
                    _logger.LogWarning("[MainWindow:LoadAuthToken] Cannot load auth token - missing user or organization data");
                    return false;
                }

                var (basePath, environment, accountKey) = TokenStoreCoordinates();

                // An expired stored token is treated like a missing one and falls through to the
                // server call. force=true skips the store entirely.
                if (!force
                    && EnvironmentTokenStore.TryLoad(basePath, environment, accountKey, out var stored)
                    && !Security.IsTokenExpired(stored))
                {
                    _logger.LogInformation("[MainWindow:LoadAuthToken] Loaded env-scoped token for {Username} in org {OrgId} (env={Env})",
                        _sessionManager.CurrentUser.Identifier, _sessionManager.CurrentOrganization.Code, environment);
                    AuthToken = stored;
                    // The result is read from _authToken after assigning through AuthToken, so it
                    // reports whatever the property left in the field.
                    return _authToken != null;
                }

                // Mint a fresh token from the server.
                var token = await _joy.SignInWithToken(
                    _apiService.ClinicalSystem,
                    _sessionManager.CurrentOrganization.NorriFen,
                    _sessionManager.CurrentUser.Identifier);

                // A null reply leaves the previous token in place. The method can therefore still
                // return true on a failed server call if an older token was already held.
                if (token != null)
                {
                    AuthToken = token;
                }

                return _authToken != null;
            }
            catch (Exception e)
            {
                _logger?.LogError(e, "Error retrieving access token");
                return false;
            }
            finally
            {
                _dbOperationSemaphore.Release();
            }
        }

        /// <summary>
        /// Removes only the store entry for the current user, organisation, clinical system and
        /// environment. Entries saved for other combinations are left alone.
        /// </summary>
        public void DeleteAuthToken()
        {
            _logger.LogError("DELETING TOKEN");
            _logger.LogError(_sessionManager.CurrentUser?.Identifier);
            // Without both identifiers there is no key to build, so the method does nothing
            // instead of letting TokenStoreCoordinates dereference missing data.
            if (string.IsNullOrEmpty(_sessionManager.CurrentUser?.Identifier)
                || string.IsNullOrEmpty(_sessionManager.CurrentOrganization?.Code))
            {
                return;
            }
            var (basePath, environment, accountKey) = TokenStoreCoordinates();
            EnvironmentTokenStore.Delete(basePath, environment, accountKey);
        }

        public void ShowSessionExpiredDialog()
        {
            // Only records an analytics event. No dialog is opened here.
            this.SendAnonymousEvent("jc_session_expired_dialog_shown");
        }

        /// <summary>
        /// Writes the token under the current user, organisation, system and environment. Empty
        /// tokens and missing identifiers are ignored without error.
        /// </summary>
        private async Task SaveAuthToken(string token)
        {
            // These checks run before the semaphore is taken, so an ignored call never waits on a
            // running load.
            if (string.IsNullOrEmpty(token)
                || string.IsNullOrEmpty(_sessionManager.CurrentUser?.Identifier)
                || string.IsNullOrEmpty(_sessionManager.CurrentOrganization?.Code))
            {
                return;
            }

            await _dbOperationSemaphore.WaitAsync();
            try
            {
                var (basePath, environment, accountKey) = TokenStoreCoordinates();
                // Saving to the same coordinates replaces the earlier entry for that combination.
                EnvironmentTokenStore.Save(basePath, environment, accountKey, token);

                _logger.LogInformation(
                    "[MainWindow:SaveAuthToken] => Stored env-scoped token (user={User}, org={Org}, system={System}, env={Env})",
                    _sessionManager.CurrentUser.Identifier,
                    _sessionManager.CurrentOrganization.Code,
                    _apiService?.ClinicalSystem.ToString() ?? string.Empty,
                    environment);
            }
            catch (Exception e)
            {
                RollbarProvider.Instance
                    .UpdateCustomField("ClinicalSystem", _apiService.ClinicalSystem.ToString())
                    .Error($"[MainWindow::SaveAuthToken] An error occured saving the auth token {e.Message} {e.StackTrace}");
            }
            finally
            {
                _dbOperationSemaphore.Release();
            }
        }
        /// <summary>
        /// The entry is scoped by the VelraTix.Environment app setting and by a key built from
        /// user, organisation and clinical system. A token saved in one environment or system is
        /// therefore never read in another. If the setting is missing, the environment is the empty
        /// string.
        /// </summary>
        private (string basePath, string environment, string accountKey) TokenStoreCoordinates()
        {
            // Callers must already have confirmed that CurrentUser and CurrentOrganization exist,
            // because this method reads them without null checks.
            var basePath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VelraTix");
            // The environment value is read on every call, so a changed app setting takes effect
            // the next time a token is loaded, saved or deleted.
            var environment = System.Configuration.ConfigurationManager.AppSettings["VelraTix.Environment"] ?? string.Empty;
            var accountKey = EnvironmentTokenStore.BuildKey(
                _sessionManager.CurrentUser.Identifier,
                _sessionManager.CurrentOrganization.Code,
                _apiService.ClinicalSystem.ToString());
            return (basePath, environment, accountKey);
        }
        /// <summary>
        /// Returns true once the current organisation has a NorriFen, either found by lookup or newly
        /// registered. Returns false when there is no organisation, registration yields null, or
        /// registration throws.
        /// </summary>
        private async Task<bool> CreateOrganisation()
        {
            // 1) Guard null
            if (_sessionManager.CurrentOrganization == null)
            {
                _logger.LogWarning("CurrentOrganization was null during CreateOrganisation.");
                return false;
            }

            // A missing code is logged but does not stop the method. The lookup and registration
            // below still run with that empty or null code.
            if (string.IsNullOrEmpty(_sessionManager.CurrentOrganization?.Code))
            {
                _logger.LogError("No code for organization when registering. Organisation data: {org}, User data: {user}",
                              JsonConvert.SerializeObject(_sessionManager.CurrentOrganization), _sessionManager.CurrentUser?.Identifier);
            }

            // 2) Try to look up existing NorriFen
            var joyOrgCode = _sessionManager.CurrentOrganization?.Code;
            // The lookup runs first so an organisation already known to the server is not
            // registered a second time. It goes through a cached call, so repeated calls may not
            // reach the server.
            var existingNorriFen = await _joy.GetNorriFenWithCache(_apiService.ClinicalSystem, joyOrgCode);
            if (!string.IsNullOrEmpty(existingNorriFen))
            {
                // Already exists on the server, so we are done.
                _sessionManager.UpdateOrganizationNorriFen(existingNorriFen);
                _logger.LogInformation("[MainWindow:CreateOrganisation] => Resolved existing NorriFen={NorriFen} for org={Code} via lookup (skipped register)", existingNorriFen, joyOrgCode);
                return true;
            }

            // 3) If we reach here, we need to register the organisation.
            try
            {
                // Registration is only reached when the lookup returned null or an empty string.
                var norriFen = await _joy.RegisterOrganization(_sessionManager.CurrentOrganization?.Name, joyOrgCode);
                if (norriFen != null)
                {
                    _sessionManager.UpdateOrganizationNorriFen(norriFen);
                }

                _logger.LogInformation("[MainWindow:CreateOrganisation] => RegisterOrganization(Code={Code}) => NorriFen={NorriFen}", _sessionManager.CurrentOrganization?.Code, norriFen ?? "<null>");

                // A null NorriFen means registration failed, and the session's NorriFen is left
                // unchanged.
                return norriFen != null;
            }
            catch (Exception e)
            {
                _logger.LogError(
                    "Error registering organisation after initial lookup failed {Message} {StackTrace} -> Organisation Data: {Org}, User Data: {user}",
                    e.Message,
                    e.StackTrace,
                    JsonConvert.SerializeObject(_sessionManager.CurrentOrganization),
                    _sessionManager.CurrentUser?.Identifier
                );
                RollbarLocator.RollbarInstance.Error(
                 $"Error registering organisation after initial lookup failed {e.Message} {e.StackTrace} -> Organisation Data: {JsonConvert.SerializeObject(_sessionManager.CurrentOrganization)}, User Data: {_sessionManager.CurrentUser?.Identifier}");
                return false;
            }

        }
        /// <summary>
        /// Returns true when the server finds a person for this user in the organisation. As a side
        /// effect it sets IsJcUserLoggedId to the same value.
        /// </summary>
        private async Task<bool> CheckPersonExists()
        {
            var personId = await _joy.FindPerson(
                _apiService.ClinicalSystem,
                _sessionManager.CurrentOrganization.NorriFen,
                _sessionManager.CurrentUser.Identifier);

            _sessionManager.IsJcUserLoggedId = personId != null;
            return personId != null;
        }

        /// <summary>
        /// Registers the current user as a person with the given email and the first and last names
        /// from the session. The server reply becomes the access token.
        /// </summary>
        private async Task<bool> CreatePersonWithToken(string email)
        {
            var person = new PersonDetails
            {
                email = email,
                given_name = _sessionManager.CurrentUser.FirstName,
                family_name = _sessionManager.CurrentUser.LastName
            };

            // Unlike LoadAuthToken, the result is assigned even when null, so a failed
            // registration clears any earlier token.
            AuthToken =
                await _joy.RegisterPersonWithToken(person,
                    _apiService.ClinicalSystem,
                    _sessionManager.CurrentOrganization.NorriFen,
                    _sessionManager.CurrentUser.Identifier);
            
            // The logged-in flag mirrors whether a token came back, so a failed registration also
            // marks the user as not logged in.
            _sessionManager.IsJcUserLoggedId = AuthToken != null;
            return AuthToken != null;
        }
        /// Mints the per-user access token via /signin_with_token.
        private async Task<bool> SignInWithToken()
        {
            _logger.LogInformation(
                "[MainWindow:SignInWithToken] => Calling /signin_with_token (system={System}, norriFen={NorriFen}, user={User})",
                _apiService.ClinicalSystem,
                _sessionManager.CurrentOrganization.NorriFen,
                _sessionManager.CurrentUser.Identifier);

            // A null reply is assigned as well, replacing any token held before. The returned bool
            // and the log line both reflect that.
            AuthToken =
                await _joy.SignInWithToken(
                    _apiService.ClinicalSystem,
                    _sessionManager.CurrentOrganization.NorriFen,
                    _sessionManager.CurrentUser.Identifier);

            _logger.LogInformation("[MainWindow:SignInWithToken] => {Result}",
                AuthToken != null ? "access token minted" : "FAILED (null token)");
            return AuthToken != null;
        }
        /// <summary>
        /// Each icon timer stops itself after one tick, so it works as a one-shot delay started
        /// again on each hover.
        /// </summary>
        private void ShowSettingIcon_Tick(object sender, EventArgs e)
        {
            // The icon stays hidden if the details window opened or web mode started during the
            // delay.
            if (!_fatController.IsDetailsWindowOpen && !_showVelraTixWeb)
            {
                SettingsIcon.Visibility = Visibility.Visible;
            }
            _showSettingIconTimer.Stop();
        }

        private void HideSettingIcon_Tick(object sender, EventArgs e)
        {
            SettingsIcon.Visibility = Visibility.Collapsed;
            _hideSettingIconTimer.Stop();
        }

        /// <summary>
        /// Shows a modal message box over the active window, falling back to this window. Only one
        /// such dialog exists at a time.
        /// </summary>
        private void ShowMessageDialogue(string title, string message, string help_page = "")
        {
            // Any earlier dialog is closed first so dialogs do not stack.
            errorDialog?.Close();

            var parentWindow = windowService.GetActiveWindow() ?? this;

            errorDialog = new MessageBoxDialog(parentWindow, WindowOpenPosition.Centre, 0, -100)
            {
                Title = title,
                Message = message,
                HelpLink = help_page,
                OwnerWindow = this
            };
            
            // Detaches itself and clears the field when the dialog closes, so the next call does
            // not try to close a dialog that is already gone.
            void onErrorDialogClosed(object s, EventArgs e)
            {
                errorDialog.Closed -= onErrorDialogClosed;
                errorDialog = null;
            }
            errorDialog.Closed += onErrorDialogClosed;
            // ShowDialog blocks until the user closes the box, so the analytics event below is
            // sent after the dialog is dismissed.
            errorDialog.ShowDialog();


            this.SendAnonymousEvent("jc_error_message_shown");
        }

        /// <summary>
        /// Protects data with Windows DPAPI for the given scope and writes a 4-byte length prefix
        /// followed by the ciphertext. For example, a ciphertext of 200 bytes writes 204 bytes to
        /// the stream and returns 200.
        /// </summary>
        public static int EncryptDataToStream(byte[] data, DataProtectionScope scope, Stream s)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            if (data.Length == 0)
            {
                // Empty input is rejected, so a 0 return always means the stream could not be
                // written to.
                throw new ArgumentException("The data length was 0.", "data");
            }

            if (s == null)
            {
                throw new ArgumentNullException("s");
            }

            var ret = 0;
            var encdata = ProtectedData.Protect(data, null, scope);
            if (s.CanWrite && encdata != null)
            {
                // The length is written in the machine's byte order by BitConverter, which
                // DecryptDataFromStream reads back the same way.
                s.Write(BitConverter.GetBytes(encdata.Length), 0, 4);
                s.Write(encdata, 0, encdata.Length);
                ret = encdata.Length;
            }

            return ret;
        }

        /// <summary>
        /// Reads the format written by EncryptDataToStream: a 4-byte length, then that many bytes
        /// of ciphertext, which are unprotected with the given scope.
        /// </summary>
        public static byte[] DecryptDataFromStream(DataProtectionScope Scope, Stream s)
        {
            try
            {
                Serilog.Log.Information("[MainWindow::DecryptDataFromStream] Decrypting data from stream");
                if (s == null)
                {
                    throw new ArgumentNullException("s");
                }

                var len = 0;
                var lenb = new byte[4];
                if (s.CanRead)
                {
                    s.Read(lenb, 0, 4);
                    len = BitConverter.ToInt32(lenb, 0);
                }
                else
                {
                    throw new IOException("Could not read the stream.");
                }

                // The buffer size comes straight from the prefix, so the stream must be positioned
                // at the start of a record written by EncryptDataToStream.
                var inBuf = new byte[len];
                byte[] rawData;
                if (s.CanRead)
                {
                    s.Read(inBuf, 0, len);
                     rawData = ProtectedData.Unprotect(inBuf, null, Scope);
                    Serilog.Log.Information("[MainWindow::DecryptDataFromStream] Decrypted data from stream");
                }
                else
                {
                    throw new IOException("Could not read the stream.");
                }

                return rawData;
            }
            catch (Exception e)
            {
                Serilog.Log.Error("[MainWindow::DecryptDataFromStream]->error message: {Message} | {StackTrace}", e.Message, e.StackTrace);
                return new byte[0];
            }
          
        }

        /// <summary>
        /// Opens the settings window, or brings the existing one to the front, so at most one
        /// window is tracked through _systemSettings.
        /// </summary>
        private void ButtonSetting_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var flags = "Unknown";
                
                // When the organisation settings or their feature flags are missing, the log shows
                // "Unknown".
                if (_sessionManager.OrganizationSettings?.FeatureFlags != null)
                {
                    flags = JsonConvert.SerializeObject(_sessionManager.OrganizationSettings.FeatureFlags);
                }
                _logger?.LogInformation("[MainWindow:ButtonSetting_OnClick] => Settings window opened with feature flags: {Flags}", flags);
                if (!_showVelraTixWeb)
                {
                    SettingsIcon.Visibility = Visibility.Collapsed;
                }

                // An open settings window is only activated. The handlers were already attached
                // when it was created.
                if (_systemSettings != null)
                {
                    _systemSettings.Activate();
                    return;
                }

                _systemSettings = new SystemSettings(_serviceProvider, eventService, windowService);
                var vm = _systemSettings.DataContext as SystemSettingsVM;
                // These handlers re-apply the widget appearance, size and colour whenever the user
                // changes them in the settings window.
                vm!.SystemSettingsAppearanceChanged += ManageWidgetAppearance;
                vm!.SystemSettingsSizeChanged += ManageWidgetSize;
                vm!.SystemSettingsColourChanged += ManageWidgetColour;
                windowService.AddWindow<SystemSettings>(_systemSettings, false);
                _systemSettings.Show();
                // Clearing the field lets the next click create a new window. Removing the
                // handlers stops the closed window's view model from driving this window.
                _systemSettings.Closed += (o, args) =>
                {
                    _systemSettings = null;
                    if (vm != null)
                    {
                        vm.SystemSettingsAppearanceChanged -= this.ManageWidgetAppearance;
                        vm.SystemSettingsSizeChanged -= this.ManageWidgetSize;
                        vm.SystemSettingsColourChanged -= this.ManageWidgetColour;
                    }
                    _joy?.TrackEvent(new AmplitudeItem("jc_system_settings_closed", this._apiService.ClinicalSystem.ToString()));
                };

                _joy?.TrackEvent(new AmplitudeItem("jc_system_settings_opened", this._apiService.ClinicalSystem.ToString()));
            }
            catch (Exception exception)
            {
                _logger?.LogError("[MainWindow::ButtonSetting_OnClick]->error message: {Message} | {StackTrace}", exception.Message, exception.StackTrace);
            }
            
        }

        /// <summary>
        /// Only BackToMainWindow is handled. It opens a new settings window that is not stored in
        /// _systemSettings, then asks the window service to close a window.
        /// </summary>
        private void HandleSettingsCommand(object sender, SystemSettingsType e)
        {
          if (e == SystemSettingsType.BackToMainWindow)
            {
                SystemSettings settings = new SystemSettings(_serviceProvider, eventService, windowService);
                var vm = settings.DataContext as SystemSettingsVM;
                vm.SystemSettingsAppearanceChanged += new Action(ManageWidgetAppearance);
                vm.SystemSettingsSizeChanged += new Action(this.ManageWidgetSize);
                vm.SystemSettingsColourChanged += new Action(this.ManageWidgetColour);
                settings.Show();
                settings.Closed += (_, _) =>
                {
                    if (vm != null)
                    {
                        // Removal works with new Action instances because delegates built from the
                        // same target and method compare equal.
                        vm.SystemSettingsAppearanceChanged -= new Action(this.ManageWidgetAppearance);
                        vm.SystemSettingsSizeChanged -= new Action(this.ManageWidgetSize);
                        vm.SystemSettingsColourChanged -= new Action(this.ManageWidgetColour);
                    }
                };
                windowService.CloseWindow();
            }
        }

        private void _hideHelpIconTimer_Tick(object sender, EventArgs e)
        {
            HelpIcon.Visibility = Visibility.Collapsed;
            _hideHelpIconTimer.Stop();
        }

        private void _showHelpIconTimer_Tick(object sender, EventArgs e)
        { 
            if (!_fatController.IsDetailsWindowOpen&& !_showVelraTixWeb)
            {
                HelpIcon.Visibility = Visibility.Visible;
            }
            _showHelpIconTimer.Stop();
        } 
        /// <summary>
        /// Hovering cancels any pending hide and starts the show timers, so icons appear only after
        /// the show delay and only while loading has finished.
        /// </summary>
        private void On_MouseEnter(object sender, MouseEventArgs e)
        {
            _hideSettingIconTimer.Stop();
            _hideHelpIconTimer.Stop();
            var detailsWindow = _fatController.GetDetailsWindow() as Window;
            if (_isLoading == false)
            {
                // Icons may appear when the details window is closed, or when it is open but
                // minimised.
                if ((_fatController.IsDetailsWindowOpen == false) || (detailsWindow != null && detailsWindow.WindowState == WindowState.Minimized))
                {
                    if (!_showVelraTixWeb)
                    {
                        _showSettingIconTimer.Start();
                        _showHelpIconTimer.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Leaving cancels pending shows and starts hide timers only for icons already visible, so
        /// an icon that never appeared is not scheduled to hide.
        /// </summary>
        private void On_MouseLeave(object sender, MouseEventArgs e)
        {
            _showSettingIconTimer.Stop();
            _showHelpIconTimer.Stop();

            if (SettingsIcon.Visibility == Visibility.Visible)
            {
                _hideSettingIconTimer.Start();
            }
            if (HelpIcon.Visibility == Visibility.Visible)
            {
                _hideHelpIconTimer.Start();
            }
        }

        #region Widget
        /// <summary>
        /// Applies the saved settings in a fixed order: colour first, then size, then appearance,
        /// which re-shows the window.
        /// </summary>
        private void ApplySystemSettings()
        {
            ManageWidgetColour();
            ManageWidgetSize();
            ManageWidgetAppearance();
        }

        /// <summary>
        /// Sets the four dots to the same square size in device-independent units.
        /// </summary>
        private void SetDotSize(double size)
        {
            Dot1.Height = size;
            Dot2.Height = size;
            Dot3.Height = size;
            Dot4.Height = size;

            Dot1.Width = size;
            Dot2.Width = size;
            Dot3.Width = size;
            Dot4.Width = size;
        }

        /// <summary>
        /// Picks the sizes for the current WidgetSize, applies them to the controls, then resizes
        /// the window around the new grid width. Any value not listed falls back to Small.
        /// </summary>
        private void ManageWidgetSize()
        {
            int buttonSize = 24;
            int gridSize = 32;
            int GridWidth = 32;
            int triangleSize = 15;
            int triangleIconSize = 16;
            switch (VelraTix.Models.SystemSettingsData.WidgetSize)
            {
                case SystemSettingsSize.Small:
                default:
                    buttonSize = 24;
                    gridSize = GridWidth = 32;
                    triangleSize = 15;
                    TriangleGrid.Visibility = Visibility.Visible;
                    triangleIconSize = 16;
                    ButtonPlus.Margin = new Thickness(0);
                    this.SetDotSize(1.5);
                    DotsGrid.Height = 7;
                    DotsGrid.Width = 7;
                    OuterBorder.CornerRadius =
                        new CornerRadius(20, 20, 20, 20);
                    txtBody.Visibility = Visibility.Collapsed;
                    ButtonPlus.HorizontalAlignment = HorizontalAlignment.Right;
                    break;
                case SystemSettingsSize.Large:
                    triangleIconSize = 16;
                    buttonSize = 30;
                    gridSize = GridWidth = 40;
                    triangleSize = 19;
                    TriangleGrid.Visibility = Visibility.Visible;
                    ButtonPlus.Margin = new Thickness(0);
                    this.SetDotSize(1.875);
                    DotsGrid.Height = 8;
                    DotsGrid.Width = 8;
                    OuterBorder.CornerRadius = new CornerRadius(20, 20, 20, 20);
                    txtBody.Visibility = Visibility.Collapsed;
                    ButtonPlus.HorizontalAlignment = HorizontalAlignment.Right;
                    break;
                // Expanded is the only size that shows the body text, hides the triangle, places
                // the button on the left and flattens one corner of the border.
                case SystemSettingsSize.Expanded:
                    triangleIconSize = 18;
                    buttonSize = 32;
                    GridWidth = 81;
                    gridSize = 40;
                    triangleSize = 19;
                    TriangleGrid.Visibility = Visibility.Collapsed;
                    this.SetDotSize(1.875);
                    DotsGrid.Height = 8;
                    DotsGrid.Width = 8;
                    txtBody.Visibility = Visibility.Visible;
                    ButtonPlus.HorizontalAlignment = HorizontalAlignment.Left;
                    ButtonPlus.Margin = new Thickness(4, 4, 4, 4);
                    OuterBorder.CornerRadius = new CornerRadius(20, 20, 0, 20);
                    break;
            }
            TriangleGrid.Height = triangleSize;
            TriangleGrid.Width = triangleSize;
            ButtonImage.Height = triangleIconSize;
            ButtonImage.Width = triangleIconSize;
            ButtonPlus.Height = buttonSize;
            ButtonPlus.Width = buttonSize;
            WidgetGrid.Height = gridSize;
            WidgetGrid.Width = GridWidth;

            // The change in width is added to Left so the right edge stays put. For example, a
            // window 120 wide shrinking to 100 moves Left right by 20.
            if (this.IsWidgetPanelOpen)
            {
                this.Left += this.Width - (GridWidth + 30 + EXCEPTION_RESET_INTERVAL_MINUTES);
                this.Width = GridWidth + 30 + EXCEPTION_RESET_INTERVAL_MINUTES;
                // With the panel open, the transition is shown again and moved to its end, so the
                // panel looks open at the new size without playing the animation.
                this.ShowTransitionAnimation();
                this.SeekOpenTransitionAnimationEnd();
            }
            else
            {
                this.Left += this.Width - (GridWidth + 30 + EXCEPTION_RESET_INTERVAL_MINUTES);
                this.Width = GridWidth + 30 + EXCEPTION_RESET_INTERVAL_MINUTES;
            }
        }

        /// <summary>
        /// The appearance setting is only logged here. The method itself restores the window to
        /// Normal and shows it again.
        /// </summary>
        private void ManageWidgetAppearance()
        {
            _logger?.LogInformation(
                "[MainWindow::ManageWidgetAppearance] => Managing widget appearance with current settings: {Settings}, readiness: {Readiness}, and activity: {Activity}",
                Enum.GetName(VelraTix.Models.SystemSettingsData.WidgetAppearance), this.IsReady, this.IsActive);

            try
            {
                this.WindowState = WindowState.Normal;
                this.ShowMainWindow();
            }
            catch (Exception e)
            {
                _logger?.LogError(e, "[MainWindow::ManageWidgetAppearance] => Error managing window appearance. {StackTrace} {InnerException}", e.StackTrace, e.InnerException);
            }
        }

        /// <summary>
        /// Loads the colour dictionary, picks the entry named after the current WidgetColour, and
        /// swaps it into this window's merged resources.
        /// </summary>
        private void ApplyCurrentColourTheme()
        {
            var themeResourceDictionary = (ResourceDictionary)Application.LoadComponent(
                new Uri("/Resources/SystemSettingsColour.xaml", UriKind.Relative));

            var themeDictionary = themeResourceDictionary[VelraTix.Models.SystemSettingsData.WidgetColour.ToString()] as ResourceDictionary;
            // The new theme is added before the old one is removed, so the brush keys still
            // resolve from one theme or the other at every step.
            this.Resources.MergedDictionaries.Add(themeDictionary);

            if (_currentColourTheme != null)
            {
                this.Resources.MergedDictionaries.Remove(_currentColourTheme);
            }

            _currentColourTheme = themeDictionary;
        }

        /// <summary>
        /// Marshals the change onto the UI thread. Repeated requests for the colour already set are
        /// ignored, so they neither redraw nor save again.
        /// </summary>
        private void OnWidgetColourChangeRequested(object sender, SystemSettingsColour colour)
        {
            this.Dispatcher.BeginInvoke((Action)(() =>
            {
                if (VelraTix.Models.SystemSettingsData.WidgetColour == colour)
                    return;

                VelraTix.Models.SystemSettingsData.WidgetColour = colour;
                ManageWidgetColour();
                // Settings are saved only after the new colour has been applied.
                VelraTix.Models.SystemSettingsData.SaveSettings(_serviceProvider);
            }));
        }

        /// <summary>
        /// Runs on the UI thread like the colour handler. When the panel is open, it records that
        /// the size changed while open before resizing.
        /// </summary>
        private void OnWidgetSizeChangeRequested(object sender, SystemSettingsSize size)
        {
            this.Dispatcher.BeginInvoke((Action)(() =>
            {
                if (VelraTix.Models.SystemSettingsData.WidgetSize == size)
                    return;

                VelraTix.Models.SystemSettingsData.WidgetSize = size;
                if (this.IsWidgetPanelOpen)
                {
                    _sizeChangedWhilePanelOpen = true;
                }
                ManageWidgetSize();
                VelraTix.Models.SystemSettingsData.SaveSettings(_serviceProvider);
            }));
        }
        /// <summary>
        /// Re-applies the colour theme. When the panel is closed, the storyboards are removed first
        /// so no animation keeps holding the old values.
        /// </summary>
        private void ManageWidgetColour()
        {
            try
            {
                if (!IsWidgetPanelOpen)
                {
                    _forwardStoryboard.Remove(this);
                    _reverseStoryboard.Remove(this);
                }

                ApplyCurrentColourTheme();
                // FindResource is called after the theme swap so it returns the brushes of the new
                // theme.
                TriangleGrid.Background = (Brush)this.FindResource("TriangleGridBrush");
                OuterBorder.Background = (Brush)this.FindResource("OuterBorderBrush");

                // With the panel open, the forward storyboard is restarted and moved to its end so
                // the open state shows the new colours straight away.
                if (this.IsWidgetPanelOpen)
                {
                    _forwardStoryboard.Begin(this, true);
                    SeekOpenTransitionAnimationEnd();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion Widget

        #region IMainWindow
        /// <summary>
        /// Waits synchronously for the server's codes for the listing and copies each one into a
        /// SnomedCode with the same five fields.
        /// </summary>
        public List<SnomedCode> GetSnomedCodes(string listingId = "")
        {
            return _joy.GetSnomedCodes(listingId).Result.Select(c => new SnomedCode
            {
                Code = c.Code,
                Title = c.Title,
                Term = c.Term,
                Units = c.Units,
                Value = c.Value
            }).ToList();
        }
        /// <summary>
        /// Passes the request straight to _fatController, which also decides whether the details
        /// window opens.
        /// </summary>
        public void OpenReferral(object listing, string type, bool open_details_window = true)
        {
            _fatController.OpenReferral(listing, type, open_details_window);
        }

        public VelraTix.Core.Enums.ClinicalSystem ClinicalSystem => _apiService.ClinicalSystem;

        #endregion IMainWindow

        /// <summary>
        /// Records the analytics event, then asks the window service to show the chat window.
        /// </summary>
        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            _joy?.TrackEvent(new AmplitudeItem("jc_intercom_opened", this._apiService.ClinicalSystem.ToString()));
            windowService.ShowWindow<SharedPlatformLibrary.Chat.Windows.ChatWindow>();
        }
    }
}
