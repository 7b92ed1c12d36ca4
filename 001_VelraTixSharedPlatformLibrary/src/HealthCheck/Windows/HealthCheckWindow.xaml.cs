using System.Windows;
using Microsoft.Extensions.Logging;
using VelraTix.Core.Events;
using VelraTix.Core.Models;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.SharedPlatformLibrary.HealthCheck.ViewModels;

namespace VelraTix.SharedPlatformLibrary.HealthCheck.Windows;

/// <summary>
/// The NHS Health Check for the patient open in the session: one tab per page (invitation,
/// patient information, examination, management). Finish validates every page and closes the
/// window only when all pass.
/// </summary>
public partial class HealthCheckWindow : BaseWindow
{
    public HealthCheckWindow(ISessionManager sessionManager, IOccupationService occupationService,
        IEventService eventService, IWindowService windowService, ILogger<HealthCheckWindow> logger)
    {
        var patient = sessionManager.CurrentPatient ?? new Patient();
        Item = new HealthCheckItem(patient.NHSNumber ?? string.Empty, patient, sessionManager.CurrentUser);
        Invites = new HealthCheckInvitesViewModel(Item.Invites, patient);
        Information = new HealthCheckInformationViewModel(Item.Information, occupationService, patient, eventService, windowService);
        Examination = new HealthCheckExaminationViewModel(Item.Examination, Item.Information, patient, logger, sessionManager);
        Management = new HealthCheckManagementViewModel(Item.Management, patient);
        DataContext = this;
        InitializeComponent();
    }

    public HealthCheckItem Item { get; }
    public HealthCheckInvitesViewModel Invites { get; }
    public HealthCheckInformationViewModel Information { get; }
    public HealthCheckExaminationViewModel Examination { get; }
    public HealthCheckManagementViewModel Management { get; }

    private void Finish_Click(object sender, RoutedEventArgs e)
    {
        // Every page is validated, so each shows its own errors, then the first failing page is shown.
        var results = new[] { Invites.ValidatePage(), Information.ValidatePage(), Examination.ValidatePage(), Management.ValidatePage() };
        var firstInvalid = Array.IndexOf(results, false);
        if (firstInvalid >= 0)
        {
            Pages.SelectedIndex = firstInvalid;
            ValidationMessage.Text = "Complete the highlighted fields.";
            return;
        }
        Close();
    }

    private void Close_Click(object sender, RoutedEventArgs e) => Close();
}
