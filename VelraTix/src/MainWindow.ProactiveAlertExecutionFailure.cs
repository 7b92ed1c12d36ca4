/*
 * When a proactive alert fails, logs a warning with the stage and the exception type name, then
 * tries to record a terminal FLOW_FAILED ledger event for the flow. It then calls
 * ClearCurrentFlowIfOwned and throws a wrapped exception. A failed ledger write, whether it
 * returns false or throws, is only logged. So the method always ends by throwing
 * ProactiveAlertExecutionFailedException, never with a ledger error.
 */
using VelraTix.ClinicalObserver;
using VelraTix.Core.Constants;
using VelraTix.Core.Events;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Providers;
using VelraTix.ProactiveCareAlert;
using VelraTix.Services;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary;
using VelraTix.ViewModels;
using VelraTix.Web.Runtime;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Web.WebView2.Core;
using Rollbar;
using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;


namespace VelraTix;

public partial class MainWindow : Window, IMainWindow
{
    /// <summary>
    /// The returned Task never completes successfully: every path ends in the throw below, carrying
    /// stage and the original exception.
    /// </summary>
    private async Task FailProactiveAlertExecutionAsync(
        string stage,
        Exception exception,
        string flowId,
        ProactiveCareLedgerStage ledgerStage)
    {
        _logger.LogWarning(
            "[AltatecJcwPaCIngress] outcome=execution_failed stage={Stage} exceptionType={ExceptionType}",
            stage,
            exception.GetType().Name);

        // A null, empty or whitespace flowId skips the ledger write, but the flow-clearing call
        // and the throw still run.
        if (!string.IsNullOrWhiteSpace(flowId))
        {
            try
            {
                // CancellationToken.None means no caller token can cancel this terminal write. The
                // outcome code comes from ledgerStage, so the recorded code follows the ledger
                // stage rather than the free-text stage.
                var recorded = await _ledgerService.IngestEventAsync(
                    flowId,
                    "velratix",
                    "FAILED",
                    "FLOW_FAILED",
                    "terminal",
                    ProactiveCareLedgerOutcomeCodes.FailureFor(ledgerStage),
                    1,
                    null,
                    null,
                    null,
                    CancellationToken.None);

                // A false result means the ledger did not record the event. It is logged like an
                // exception, without stopping the failure path.
                if (!recorded)
                {
                    _logger.LogWarning(
                        "[AltatecJcwPaCIngress] outcome=terminal_record_failed stage={Stage}",
                        stage);
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(
                    "[AltatecJcwPaCIngress] outcome=terminal_record_failed stage={Stage} exceptionType={ExceptionType}",
                    stage,
                    ex.GetType().Name);
            }
        }

        ClearCurrentFlowIfOwned(flowId);
        // Placed after the clear so the current flow is released before control leaves through the
        // exception.
        throw new ProactiveAlertExecutionFailedException(stage, exception);
    }

    private enum Widget
    {
        Small,
        Medium,
        Large
    }
}
