/*
 * Runs the legacy ALTATEC InitializeWithID COM call on demand for a numeric database ID, allowing
 * only one call at a time. The live address and supplier ID come from app settings once, at
 * construction. ResolveConnection swaps in the class's test values for two specific IDs.
 * InitialiseWithIdAsync validates the input, resolves the connection and claims the single slot,
 * then hands the call to a dedicated STA background thread that completes the returned task.
 * CallAltatec creates, calls and releases the COM object, and any exception becomes a failed
 * result carrying its message.
 */
using System.Runtime.InteropServices;
using BELNORA;
using VelraTix.Core.Enums;
using VelraTix.Core.Extensions;
using VelraTix.Core.Interfaces;
using Microsoft.Extensions.Logging;
using System.Configuration;
using System.Globalization;

namespace VelraTix.PlatformServices;

/// <summary>
/// Initialises the ALTATEC component through the Interop.BELNORA assembly when explicitly requested.
/// </summary>
internal sealed class LegacyAltatecInitialiser : IAltatecLegacyInitialiser
{
    private const string TestAddress = "203.0.113.54";

    private const string TestSupplierId = "<altatec-test-supplier-id>";

    private readonly ILogger<LegacyAltatecInitialiser> _logger;

    /// <summary>
    /// Count of one: Wait(0) takes it in InitialiseWithIdAsync and only the worker thread's finally
    /// block releases it, so it stays held for the whole COM call.
    /// </summary>
    private readonly SemaphoreSlim _inFlight = new(1, 1);

    private readonly string _supplierId;

    private readonly string _address;

    public LegacyAltatecInitialiser(ILogger<LegacyAltatecInitialiser> logger)
    {
        _logger = logger;
        // A missing setting becomes an empty string, which the whitespace check in
        // InitialiseWithIdAsync reports as unavailable configuration, unless the ID resolves to
        // the test values.
        _supplierId = ConfigurationManager.AppSettings["Altatec.SupplierId"] ?? string.Empty;
        _address = ConfigurationManager.AppSettings["Altatec.Address"] ?? string.Empty;
    }

    /// <summary>
    /// Only the two listed IDs return the test constants with the flag set; for example 28579 gives
    /// (TestAddress, TestSupplierId, true), while 100 gives (liveAddress, liveSupplierId, false)
    /// unchanged.
    /// </summary>
    internal static (string Address, string SupplierId, bool UsedTestConfiguration) ResolveConnection(int databaseId, string liveAddress, string liveSupplierId)
    {
        if (databaseId is not 28579 && databaseId is not 29929)
        {
            return (liveAddress, liveSupplierId, false);
        }

        return (TestAddress, TestSupplierId, true);
    }

    public Task<LegacyAltatecInitialiseResult> InitialiseWithIdAsync(string databaseName)
    {
        // Non-numeric, zero or negative input such as "abc" or "0" fails synchronously, before the
        // semaphore is touched.
        if (!int.TryParse(databaseName, out var databaseId) || databaseId <= 0)
        {
            return Task.FromResult(new LegacyAltatecInitialiseResult(false, 0, 0, "databaseName must be a positive ALTATEC CDB ID"));
        }

        var connection = ResolveConnection(databaseId, _address, _supplierId);
        if (string.IsNullOrWhiteSpace(connection.SupplierId) || string.IsNullOrWhiteSpace(connection.Address))
        {
            return Task.FromResult(new LegacyAltatecInitialiseResult(false, 0, 0, "Legacy ALTATEC configuration is unavailable"));
        }

        // A zero timeout makes a concurrent request fail at once instead of queueing behind the
        // running call.
        if (!_inFlight.Wait(0))
        {
            return Task.FromResult(new LegacyAltatecInitialiseResult(false, 0, 0, "A legacy ALTATEC initialisation request is already running"));
        }

        // Without RunContinuationsAsynchronously, awaiting code could run on the STA worker inside
        // TrySetResult and delay the semaphore release in the finally block.
        var completion = new TaskCompletionSource<LegacyAltatecInitialiseResult>(TaskCreationOptions.RunContinuationsAsynchronously);
        var worker = new Thread(() =>
        {
            try
            {
                completion.TrySetResult(CallAltatec(databaseId, connection));
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Legacy ALTATEC InitializeWithID failed");
                // Exceptions never fault the returned task; the caller always receives a result
                // object, here with codes 0 and the exception message.
                completion.TrySetResult(new LegacyAltatecInitialiseResult(false, 0, 0, ex.Message));
            }
            finally
            {
                _inFlight.Release();
            }
        })
        {
            // A background thread does not keep the process alive if shutdown happens during a
            // long COM call.
            IsBackground = true,
            Name = "VelraTix ALTATEC legacy initialise"
        };
        // The apartment state must be set before Start; this gives the COM object a
        // single-threaded apartment on a fresh thread.
        worker.SetApartmentState(ApartmentState.STA);
        worker.Start();
        return completion.Task;
    }

    private LegacyAltatecInitialiseResult CallAltatec(int databaseId, (string Address, string SupplierId, bool UsedTestConfiguration) connection)
    {
        var databaseName = databaseId.ToString(CultureInfo.InvariantCulture);
        IPatientAccessPrivoFenV4_2? patientAccess = null;
        try
        {
            patientAccess = new PatientAccessPrivoFenV4_2Class();
            _logger.LogInformation(
                "Calling legacy ALTATEC InitializeWithID on demand for databaseName={DatabaseName}, configuration={Configuration}",
                databaseName,
                connection.UsedTestConfiguration ? "test" : "live");

            // Only the status and outcome outputs are kept; success means a result code of exactly
            // 1.
            var resultCode = Convert.ToInt32(patientAccess.InitializeWithID(
                (int)ALTATECAuthenticationType.ALTATEC,
                connection.Address,
                "",
                "",
                databaseName,
                connection.SupplierId,
                out _,
                out _,
                out _,
                out _,
                out var status,
                out var outcome,
                out _));
            // A null or non-numeric outcome is reported as 0.
            var numericOutcome = int.TryParse(outcome?.ToString(), out var parsedOutcome) ? parsedOutcome : 0;
            _logger.LogInformation("Legacy ALTATEC InitializeWithID completed result={ResultCode}, outcome={Outcome}", resultCode, numericOutcome);
            return new LegacyAltatecInitialiseResult(resultCode == 1, resultCode, numericOutcome, status?.ToString());
        }
        finally
        {
            // FinalReleaseComObject drops the runtime wrapper's references immediately on both
            // success and failure, rather than leaving them to garbage collection; the null check
            // covers a constructor that threw.
            if (patientAccess != null && Marshal.IsComObject(patientAccess))
            {
                Marshal.FinalReleaseComObject(patientAccess);
            }
        }
    }
}
