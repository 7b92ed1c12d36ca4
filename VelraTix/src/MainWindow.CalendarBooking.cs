/*
 * Refreshes the current patient's next clinician appointment after the session manager reports
 * that a calendar booking is finished. The session event handler dispatches on the change type to
 * a start handler and a completion handler, and it does not await either one. Once a current
 * patient exists, the completion handler awaits GetUpcomingAppointments. That method asks the
 * Altatec provider singleton for the next appointment and writes the result back into the session
 * manager.
 */
using CommunityToolkit.Mvvm.Messaging;
using VelraTix.Core.Enums;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Models;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.SharedPlatformLibrary;
using VelraTix.ProactiveCareAlert;
using VelraTix.SharedPlatformLibrary.RisingRisk;
using VelraTix.ClinicalObserver;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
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

public partial class MainWindow
{
    /// <summary>
    /// The refresh goes ahead only when the API service reports itself available and a user is
    /// signed in. Otherwise it logs at debug level and leaves the session's appointment data
    /// unchanged.
    /// </summary>
    private async Task GetUpcomingAppointments()
    {
        // Appointment refresh is only wired for Altatec, so every other clinical system returns here
        // without touching the session.
        if (_clinicalManager.CurrentService.ClinicalSystem != ClinicalSystems.Altatec) return;
        if (_apiService.ServiceAvailable && _sessionManager.CurrentUser is not null)
        {
            var altatec = VelraTix.Providers.Services.Altatec.AltatecProvider.Instance;
            _logger.LogDebug("{MethodName} Getting upcoming appointments.", nameof(GetUpcomingAppointments));
            // This step reads CurrentPatient without checking it for null. The completion handler
            // checks it before calling.
            var appointments = await altatec.GetNextClinicianAppointment(_sessionManager.CurrentPatient.LocalPatientId);
            // Whatever the provider returns is passed straight into the session manager. An empty
            // or missing appointment result replaces the previous value.
            _sessionManager.UpdatePatientAppointment(appointments);
        }
        else
        {
            _logger.LogDebug("{MethodName} No clinician service available, exiting out of the method.", nameof(GetUpcomingAppointments));
        }
    }

    /// <summary>
    /// Other change types are ignored by the switch.
    /// </summary>
    private void _sessionManager_AppointmentBookingRequested(object? sender, SessionChangeEventArgs e)
    {
        _logger.LogInformation("{MethodName}", nameof(_sessionManager_AppointmentBookingRequested));

        try
        {
            switch (e.ChangeType)
            {
                case SessionChangeType.AppointmentBookingStarted:
                    // The returned tasks are discarded, so this catch sees only exceptions thrown
                    // before a handler's first await. Each handler therefore wraps its own body in
                    // try/catch and logs there.
                    _ = HandleCalendarBookingStarted();
                    break;
                case SessionChangeType.AppointmentBookingComplete:
                    _ = HandleCalendarBookingCompleted();
                    break;
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "{MethodName} - Error handling calendar booking event", nameof(_sessionManager_AppointmentBookingRequested));
        }
    }

    //September 2025 decision is to not mute the general AI service for calendar bookings.
    //But there is setup here to self mute for calendar booking when requried.
    private async Task HandleCalendarBookingStarted()
    {
        try
        {
            _logger.LogInformation("Calendar booking started - selfmute will be enabled when implemented");

        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error handling calendar booking start");
        }
    }

    /// <summary>
    /// Runs after the session manager signals AppointmentBookingComplete and refreshes appointments
    /// for the patient still in session.
    /// </summary>
    private async Task HandleCalendarBookingCompleted()
    {
        try
        {

            _logger.LogInformation("Calendar booking Completed - selfmute will be disabled when implemented");

            // With no current patient there is nothing to look up, so the refresh is skipped.
            if (_sessionManager.CurrentPatient == null) return;

            // Awaited, so a fault inside the refresh is caught and logged here before the
            // handler returns.
            await GetUpcomingAppointments();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error handling calendar booking completion");
        }
    }
}
