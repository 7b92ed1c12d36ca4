using System.Windows;
using Microsoft.Extensions.Logging;
using VelraTix.Core.Events;
using VelraTix.Core.Models;
using VelraTix.Providers.Interfaces;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary.Controls;
using VelraTix.SharedPlatformLibrary.HealthCheck.ViewModels;

namespace VelraTix.SharedPlatformLibrary.HealthCheck.Windows;

/// <summary>
/// The NHS Health Check for the patient open in the session: one tab per page (invitation,
/// patient information, examination, management). Finish validates every page and, when all pass,
/// saves the health check to the backend; the window closes only once the save succeeds.
/// </summary>
public partial class HealthCheckWindow : BaseWindow
{
    private readonly IHealthCheckProvider _healthCheckProvider;

    public HealthCheckWindow(ISessionManager sessionManager, IOccupationService occupationService,
        IEventService eventService, IWindowService windowService, ILogger<HealthCheckWindow> logger,
        IHealthCheckProvider healthCheckProvider)
    {
        _healthCheckProvider = healthCheckProvider;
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

    private async void Finish_Click(object sender, RoutedEventArgs e)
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
        // The backend answers a saved health check with its id; no id means it was not saved.
        ValidationMessage.Text = string.Empty;
        if (string.IsNullOrEmpty(await _healthCheckProvider.SaveHealthCheck(Item)))
        {
            ValidationMessage.Text = "The health check could not be saved. Try again.";
            return;
        }
        Close();
    }

    private void Close_Click(object sender, RoutedEventArgs e) => Close();
}
