/*
 * Handles the main window's help-menu actions: logging a fault, resetting the Joy key, clearing
 * the in-app browser cache and resetting clinical-system authentication. It also forwards a
 * telemetry timer tick and a dismiss-all event to shared helpers. The three reset or clear actions
 * each ask for Yes/No confirmation, do their clearing work, wait 300 ms and then call Restart with
 * the handler's own sender and args. It also declares small records that pair a patient load trace
 * with a snapshot and decision or nudge details.
 */
using System;
using System.Configuration;
using System.Runtime.CompilerServices;
using System.IO;
using System.Text.Json;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Collection = System.Collections;
using System.Net.Http;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Interop;
using Microsoft.Extensions.Logging;
using VelraTix.Core.Providers;
using Text = System.Text;
using Threading = System.Threading;
using Microsoft.Extensions.Configuration;
using System.Linq;
using System.Windows.Media.Effects;
using System.Windows.Media.TextFormatting;
using VelraTix.Core.Constants;
using VelraTix.Core.Enums;
using VelraTix.Core.Extensions;
using VelraTix.Core.Helpers;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.Core.Models.SystmOne;
using VelraTix.Core.Services;
using VelraTix.Core.ProactiveCare;
using VelraTix.ProactiveCareAlert;
using VelraTix.SharedLibrary;
using VelraTix.SharedPlatformLibrary;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.SessionManager.Interface;
using VelraTix.ClinicalObserver;
using Path = System.IO.Path;

namespace VelraTix
{
    public partial class MainWindow : Window, IMainWindow
    {
        /// <summary>
        /// A null input becomes empty, so it returns an empty string. Only characters passing
        /// char.IsDigit are kept, in order, so "01-234 5" gives "012345"; digits from other Unicode
        /// scripts also pass.
        /// </summary>
        internal static string ExtractDigits(string value)
        {
            return new string((value ?? string.Empty).Where(char.IsDigit).ToArray());
        }

        /// <summary>
        /// The single object parameter fits a timer callback. Every tick is reported with the
        /// reason "interval".
        /// </summary>
        private void OnProactiveCareTelemetryHealthTimerElapsed(object state)
        {
            SendProactiveCareTelemetryHealth("interval");
        }

        private void OnDismissAllProactiveCareNotifications(object sender, EventArgs args)
        {
            DismissAllProactiveCareNotifications();
        }

        private void LogFault_Click(object sender, EventArgs args)
        {
            // The submit runs on a thread-pool task that this handler does not await, so the
            // thank-you box appears at once, before the submit finishes and whatever its outcome.
            Task.Run(async () =>
            {
                await DoLogSubmit(false);
            });
            MessageBox.Show("A fault has been logged with Joy, thank you!", "Log a fault", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// This is the same submit as LogFault_Click, but the user sees no confirmation message.
        /// </summary>
        private void SubmitLog_Click(object sender, EventArgs args)
        {
            Task.Run(async () =>
            {
                await DoLogSubmit(false);
            });
        }

        /// <summary>
        /// The handler is async void because it is an event handler; the awaits let the UI stay
        /// responsive while the token loads.
        /// </summary>
        private async void ResetJoyKey_Click(object sender, EventArgs args)
        {
            var messageBoxYesNoDialog = new MessageBoxYesNoDialog(this,
                WindowOpenPosition.Centre, -50, -200)
            {
                MessageTitle = "Reset Joy Key",
                Message =
                    "You are about to reset your key with the MidaTo, this will cause VelraTix to restart. Are you sure you want to continue?",
                YesText = "Yes",
                NoText = "No"
            };
            messageBoxYesNoDialog.ShowDialog();

            // Any answer other than Yes returns without changing anything.
            if (messageBoxYesNoDialog.YesPressed)
            {
                // The token load must complete before the short pause and restart.
                await LoadAuthToken(true);
                await Task.Delay(300);
                Restart(sender, args);
            }
            
        }

        private async void ClearVelraTixWebCache_Click(object sender, EventArgs args)
        {
            var messageBoxYesNoDialog = new MessageBoxYesNoDialog(this,
                WindowOpenPosition.Centre, -50, -200)
            {
                MessageTitle = "Clear VelraTix Web cache",
                Message = "Clearing the VelraTix Web cache will sign you out of the in-app browser and restart VelraTix. Continue?",
                YesText = "Yes",
                NoText = "No"
            };
            messageBoxYesNoDialog.ShowDialog();

            if (messageBoxYesNoDialog.YesPressed)
            {
                // Both web views are closed and given 300 ms first, because files still held by a
                // running browser can make the folder delete fail.
                _fatController.DestroyVelraTixWebView();
                _fatController.CloseExternalReferralWebView();

                await Task.Delay(300);

                // This resolves to LocalApplicationData\VelraTix\WebView2, which is removed
                // recursively below.
                var webView2Folder = System.IO.Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "VelraTix",
                    "WebView2");

                // A failed delete is only logged, so the restart still happens and the old cache
                // may remain.
                try
                {
                    if (Directory.Exists(webView2Folder))
                    {
                        Directory.Delete(webView2Folder, true);
                        _logger?.LogInformation("[MainWindow:ClearVelraTixWebCache] => Deleted WebView2 user data folder at {Path}", webView2Folder);
                    }
                }
                catch (Exception ex)
                {
                    _logger?.LogWarning(ex, "[MainWindow:ClearVelraTixWebCache] => Could not delete WebView2 user data folder at {Path}", webView2Folder);
                }

                Restart(sender, args);
            }
        }

        private async void ResetAltatecAuthentication_Click(object sender, EventArgs args)
        {
            var messageBoxYesNoDialog = new MessageBoxYesNoDialog(this,
                WindowOpenPosition.Centre, -50, -200)
            {
                MessageTitle = "Clinical System Re-authentication",
                Message =
                    "You are about to reset your authentication with ALTATEC, this will cause VelraTix to restart. Are you sure you want to continue?",
                YesText = "Yes",
                NoText = "No"
            };
            messageBoxYesNoDialog.ShowDialog();

            if (messageBoxYesNoDialog.YesPressed)
            {
                // The file name joins hashes of the configured supplier id, the current
                // organisation id and the machine name, then adds ".dat". It therefore differs per
                // machine and organisation.
                var supplierId = System.Configuration.ConfigurationManager.AppSettings["Altatec.SupplierId"];
                var organisationId = _clinicalManager.CurrentService.OrganisationId;
                var localHash = VelraTix.Altatec.Utils.Utilities.InsecureHash(supplierId) + VelraTix.Altatec.Utils.Utilities.InsecureHash(organisationId) +
                                VelraTix.Altatec.Utils.Utilities.InsecureHash(Environment.MachineName) + ".dat";
                
                VelraTix.Core.Helpers.Helpers.DeleteAltatecAuthenticationHash(localHash, false);

                // The analytics event is awaited so it is sent before the process restarts.
                await _joy.TrackEvent(new AmplitudeItem("jc_altatec_authentication_reset", _apiService.ClinicalSystem.ToString(), _clinicalManager.CurrentService.OrganisationId));

                await Task.Delay(300);
                Restart(sender, args);
            }
        }

        /// <summary>
        /// This groups a patient load trace with the snapshot and the decision made for it, so the
        /// three travel together.
        /// </summary>
        private sealed record ProactiveCareDecisionContext(
            PatientLoadTrace Load,
            ProactiveAlertPatientSnapshot Snapshot,
            ProactiveCareDecision Decision);

        /// <summary>
        /// IsFallback and NoPageJournaled default to false, so callers set them only in the unusual
        /// cases.
        /// </summary>
        private sealed record ProactiveCareNudgeContext(
            PatientLoadTrace Load,
            ProactiveAlertPatientSnapshot Snapshot,
            bool IsFallback = false,
            bool NoPageJournaled = false);

        /// <summary>
        /// This records which kind of nudge was emitted, for which organisation and clinician, on
        /// which load.
        /// </summary>
        private sealed record ProactiveCareEmittedNudge(
            PatientLoadTrace Load,
            string OrganizationId,
            string ClinicianId,
            string Kind);

        /// <summary>
        /// As a readonly record struct, the lookup is a value type and carries the record with its
        /// suppress flag without a heap allocation.
        /// </summary>
        private readonly record struct ProactiveCarePreflightLookup(
            VelraTixPatientRecord Record,
            bool SuppressLaterPac);

        private sealed partial class ModernAltatecForegroundPresentation : IDisposable
        {
            private readonly ProactiveAlertPresentationLease _lease;
            private int _disposed;
        }
    }
}
