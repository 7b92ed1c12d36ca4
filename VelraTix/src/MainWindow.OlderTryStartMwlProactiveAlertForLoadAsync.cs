// MainWindow.ModernAltatecForegroundPresentation.cs's TryStartMwlProactiveAlertForLoadAsync, MWL main-menu code of another version that nothing
// calls; it needs BuildProactiveAlertPatientSnapshot, GetProactiveAlertOrganizationId and GetPatchErrorBarService,
// which exist nowhere. Moved here unchanged from MainWindow.ModernAltatecForegroundPresentation.cs; left out of the build.
using CommunityToolkit.Mvvm.Messaging;
using VelraTix.Core.Enums;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Models;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.Core.ProactiveCare;
using VelraTix.SharedPlatformLibrary;
using VelraTix.ProactiveCareAlert;
using VelraTix.SharedPlatformLibrary.RisingRisk;
using VelraTix.ClinicalObserver;
using System.Configuration;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using BELNORA;
using VelraTix.AIService;
using VelraTix.SessionManager;
using VelraTix.SystmOne.Models;
using Microsoft.ApplicationInsights;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using MessageBox = System.Windows.MessageBox;
using MessageBoxImage = System.Windows.MessageBoxImage;
using MessageBoxButton = System.Windows.MessageBoxButton;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Point = System.Windows.Point;
using Process = System.Diagnostics.Process;
using Rectangle = System.Windows.Shapes.Rectangle;

namespace VelraTix;

public partial class MainWindow : Window, IMainWindow
{

    internal async Task<bool> TryStartMwlProactiveAlertForLoadAsync(
        Patient patient,
        PatientLoadTrace load,
        bool force,
        string caller,
        ProactiveAlertAttemptGate.Reservation? reservedAttempt = null,
        ProactiveAlertPatientSnapshot? resultSnapshot = null)
    {
        ArgumentNullException.ThrowIfNull(patient);
        ArgumentNullException.ThrowIfNull(load);

        // Clinician and organisation are captured before building the snapshot so a sign-in or
        // practice change while it is built can be detected below.
        var expectedClinicianId = _sessionManager.CurrentUser?.Identifier;
        var expectedOrganizationId = _sessionManager.CurrentOrganization?.NorriFen;
        var snapshot = resultSnapshot ?? BuildProactiveAlertPatientSnapshot(
            patient, "mwl_main_menu", GetProactiveAlertOrganizationId(), load, GetPatchErrorBarService());

        // A reserved attempt that was cancelled stops here with OperationCanceledException rather
        // than a false result.
        reservedAttempt?.Token.ThrowIfCancellationRequested();

        if (!string.Equals(expectedOrganizationId, _sessionManager.CurrentOrganization?.NorriFen, StringComparison.Ordinal) ||
            !string.Equals(expectedClinicianId, _sessionManager.CurrentUser?.Identifier, StringComparison.Ordinal))
        {
            load.Complete("cancelled", "context_changed");
            return false;
        }

        // Without a reservation, this load must still be the current patient's load; a newer load
        // supersedes it and is named by its id.
        if (reservedAttempt is null &&
            !ReferenceEquals(_sessionManager.CurrentPatient?.ProactiveCareLoad, load))
        {
            load.Supersede(_sessionManager.CurrentPatient?.ProactiveCareLoad?.LoadId, "superseded_load");
            return false;
        }

        // The alert needs the full clinical record; the load is marked as waiting and false is
        // returned so a later call can retry.
        if (!patient.IsClinicalRecordLoadComplete)
        {
            load.Progress("awaiting_clinical_record");
            return false;
        }

        load.Progress("ingress_requested");
        return await ShowProactiveAlertForLoadAsync(
            force,
            caller,
            load,
            snapshot,
            reservedAttempt);
    }
}
