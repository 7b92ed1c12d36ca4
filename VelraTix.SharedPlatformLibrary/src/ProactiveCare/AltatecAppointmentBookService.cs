using VelraTix.Core.Common;
using VelraTix.Core.ProactiveCare;
using VelraTix.Altatec.Contracts;
using VelraTix.Altatec.Entities;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager.Interface;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace VelraTix.SharedPlatformLibrary.ProactiveCare
{
    /// <summary>
    /// Reads the practice's ALTATEC appointment book on this machine and uploads it to the API, on a
    /// <see cref="System.Threading.Timer"/>.
    /// </summary>
    /// <remarks>
    /// <para>
    /// One run is: claim → read appointment sessions (one ALTATEC call) → for each session read its slots
    /// (one call each) → upload.
    /// </para>
    /// <para>
    /// Slots are walked with a pause between calls so the walk is not a burst against ALTATEC.
    /// </para>
    /// <para>
    /// <see cref="IDisposable"/> — disposing stops the timer and cancels a running pass.
    /// </para>
    /// </remarks>
    public sealed class AltatecAppointmentBookService : IDisposable
    {
        #region Constants

        internal static readonly TimeSpan DefaultFirstDelay = TimeSpan.FromMinutes(3);
        internal static readonly TimeSpan DefaultInterval = TimeSpan.FromHours(2);

        /// <summary>Never retries sooner than this, whatever the API asks for.</summary>
        internal static readonly TimeSpan MinimumRetry = TimeSpan.FromMinutes(5);

        /// <summary>The longest a single run, read and upload together, may take before it is cancelled.</summary>
        internal static readonly TimeSpan RunBudget = TimeSpan.FromMinutes(15);

        /// <summary>A pause between the slot calls of one run, so the walk is not a burst against ALTATEC.</summary>
        internal static readonly TimeSpan PauseBetweenSessions = TimeSpan.FromMilliseconds(150);

        private const string LogPrefix = "[AltatecAppointmentBookService]";

        #endregion

        private readonly IAltatecService _altatec;
        private readonly ISessionManager _sessionManager;
        private readonly Func<IMidaToService> _apiFactory;
        private readonly ILogger<AltatecAppointmentBookService> _logger;
        private readonly string _machineId;
        private readonly SemaphoreSlim _gate = new(1, 1);
        private CancellationTokenSource _stopping = new();
        private Timer? _timer;
        private bool _disposed;

        #region Public constants

        /// <summary>App.config key gating the whole path; absent or anything but "true" = completely inert.</summary>
        public const string FeatureFlagKey = "FeatureFlags:UseAltatecAppointmentBook";

        public const string IntervalMinutesKey = "ProactiveCare.AltatecAppointmentBookIntervalMinutes";
        public const string SiteIdKey = "ProactiveCare.AltatecAppointmentBookSiteId";

        /// <summary>The ALTATEC security key the user needs for the appointment book to be read.</summary>
        internal const string ViewAppointmentBookKey = "VIEW_APPOINTMENT_BOOK";

        #endregion

        #region Tunables (internal so a test can make a run finish in milliseconds)

        internal TimeSpan FirstDelay { get; set; } = DefaultFirstDelay;

        internal TimeSpan Interval { get; set; } = DefaultInterval;

        /// <summary>The pause taken between slot calls; replaceable in tests.</summary>
        internal Func<TimeSpan, CancellationToken, Task> Delay { get; set; } = Task.Delay;

        /// <summary>The ALTATEC site the book is read against, from config; 0 when unset.</summary>
        internal int SiteId { get; set; }

        internal AltatecAppointmentBookService(IAltatecService altatec, ISessionManager sessionManager, Func<IMidaToService> apiFactory, ILogger<AltatecAppointmentBookService> logger)
        {
            _altatec = altatec ?? throw new ArgumentNullException(nameof(altatec));
            _sessionManager = sessionManager ?? throw new ArgumentNullException(nameof(sessionManager));
            _apiFactory = apiFactory ?? throw new ArgumentNullException(nameof(apiFactory));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _machineId = Core.Helpers.Helpers.GetMachineId();
        }

        #endregion

        public AltatecAppointmentBookService(IAltatecService altatec, ISessionManager sessionManager, IServiceScopeFactory scopeFactory, ILogger<AltatecAppointmentBookService> logger)
            : this(altatec, sessionManager, ScopedApiFactory(scopeFactory), logger)
        {
            // Only this constructor reads app.config. The internal one keeps the defaults, which
            // lets a test build the service without config.
            Interval = ReadInterval() ?? DefaultInterval;
            SiteId = ReadSiteId();
        }

        private static Func<IMidaToService> ScopedApiFactory(IServiceScopeFactory scopeFactory)
        {
            IServiceScope? scope = null;
            return () =>
            {
                // Each call creates a new scope, so each run resolves its own
                // IMidaToService. The scope of the previous run is disposed here.
                IServiceScope next = scopeFactory.CreateScope();
                Interlocked.Exchange(ref scope, next)?.Dispose();

                return next.ServiceProvider.GetRequiredService<IMidaToService>();
            };
        }

        /// <summary>
        /// Off unless the app.config flag is set to true.
        /// </summary>
        public static bool IsEnabled()
        {
            return bool.TryParse(ConfigurationManager.AppSettings[FeatureFlagKey], out bool set) && set;
        }

        public void Start()
        {
            // Calling Start a second time, or after Dispose, does nothing, so only one timer ever
            // exists.
            if (_disposed || _timer is not null)
            {
                return;
            }

            if (_stopping.IsCancellationRequested)
            {
                _stopping = new CancellationTokenSource();
            }

            _timer = new Timer(_ =>
            {
                // The task is discarded on purpose. TickAsync catches every exception itself, so
                // nothing is lost by not observing it.
                _ = TickAsync();
            }, null, FirstDelay, Interval);
            _logger.LogInformation(
                       "[AltatecAppointmentBookService] started firstDelayMinutes={First} intervalMinutes={Interval} siteId={SiteId}",
                       FirstDelay.TotalMinutes, Interval.TotalMinutes, SiteId);
        }

        public void Stop()
        {
            // Change is called before Dispose so no further callback is scheduled while the timer
            // shuts down.
            _timer?.Change(Timeout.Infinite, Timeout.Infinite);
            _timer?.Dispose();
            _timer = null;

            if (!_stopping.IsCancellationRequested)
            {
                _stopping.Cancel();
            }
        }

        /// <summary>The timer callback entry point; a tick is skipped while another run is in progress.</summary>
        internal async Task TickAsync()
        {
            // A zero timeout makes WaitAsync return false at once when a run holds the gate. An
            // overlapping tick is dropped, not queued behind the running one.
            if (_disposed || !await _gate.WaitAsync(0).ConfigureAwait(false))
            {
                return;
            }

            try
            {
                // The token is linked to _stopping, so either Stop or the run budget cancels the
                // run. If only the budget expires, _stopping is not cancelled, so the cancellation
                // lands in the general catch and is logged as a failed run.
                using var budget = CancellationTokenSource.CreateLinkedTokenSource(_stopping.Token);
                budget.CancelAfter(RunBudget);

                TimeSpan next = await RunOnceAsync(budget.Token).ConfigureAwait(false);
                // Only the next due time changes here. The period passed to Change stays Interval.
                Reschedule(next);
            }
            catch (OperationCanceledException) when (_stopping.IsCancellationRequested)
            {
                // shutting down
            }
            catch (Exception exception)
            {
                // Nothing escapes the unobserved timer task.
                _logger.LogWarning(
                    "[AltatecAppointmentBookService] run failed exceptionType={ExceptionType}",
                    exception.GetType().Name);
            }
            finally
            {
                // The gate must be released on every path. Otherwise every later tick would fail
                // WaitAsync(0) and the book would never be read again.
                try
                {
                    _gate.Release();
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }

        /// <summary>
        /// One pass: claim → read the book → upload → return how long until the next one should run.
        /// Every branch logs a fixed reason string; nothing names a patient or a session.
        /// </summary>
        public async Task<TimeSpan> RunOnceAsync(CancellationToken cancellationToken)
        {
            // These values are read once, so every check and call below in this run sees the same
            // binding.
            int? cdb = _altatec.BoundCdbNumber;
            AltatecSettings? settings = _altatec.Settings;
            string? odsCode = _sessionManager.CurrentOrganization?.Code;

            // Not bound to ALTATEC on this machine: nothing to read the book with.
            if (cdb is null || settings is null)
            {
                _logger.LogDebug("[AltatecAppointmentBookService] skipped reason=altatec_not_bound");
                return Interval;
            }

            if (settings.UserInRoleGuid == Guid.Empty)
            {
                // No ALTATEC user in role to read with.
                _logger.LogDebug("[AltatecAppointmentBookService] skipped reason=no_altatec_user");
                return Interval;
            }

            // The key match ignores case, so a key in any casing grants the right.
            if (!settings.SecurityKeys.Contains(ViewAppointmentBookKey, StringComparer.OrdinalIgnoreCase))
            {
                // Logs only the missing right, nothing about who, so a support log explains itself.
                _logger.LogInformation(
                    "[AltatecAppointmentBookService] skipped reason=no_appointment_book_right cdb={Cdb}", cdb);
                return Interval;
            }

            if (string.IsNullOrWhiteSpace(odsCode))
            {
                _logger.LogDebug("[AltatecAppointmentBookService] skipped reason=no_organisation");
                return Interval;
            }

            IMidaToService api = _apiFactory();
            // Invariant culture keeps the CDB as plain ASCII digits whatever the workstation
            // locale.
            string cdbText = cdb.Value.ToString(CultureInfo.InvariantCulture);

            AltatecAppointmentBookClaim? claim = await api.ClaimAltatecAppointmentBookAsync(
                new AltatecAppointmentBookClaimRequest(odsCode, cdbText, _machineId), cancellationToken).ConfigureAwait(false);
            if (claim is null)
            {
                return Interval; // no claim came back; stay quiet
            }

            if (!claim.Claim)
            {
                // A refused claim means another machine holds it or the API wants a pause. Its
                // advice is clamped by RetryAfter.
                return RetryAfter(claim.RetryAfterMinutes);
            }

            (DateOnly From, DateOnly To)? window = claim.Window();
            if (claim.ClaimId is null || window is null)
            {
                _logger.LogWarning(
                    "[AltatecAppointmentBookService] claim unusable reason=missing_window cdb={Cdb}", cdb);
                return Interval;
            }

            (DateOnly from, DateOnly to) = window.Value;
            (IReadOnlyList<AltatecAppointmentBookSession> sessions, int sessionsRead, int sessionsFailed)? book =
                await ReadBookAsync(from, to, cancellationToken).ConfigureAwait(false);
            // Null comes back only when the sessions call itself failed. An empty session list is
            // not null, so it is still uploaded as a book with zero sessions.
            if (book is null)
            {
                // Nothing known about the practice: upload nothing, do not clobber the previous snapshot
                // with an empty one.
                return Interval;
            }

            AltatecAppointmentBookUpload upload = new(
                                                            odsCode,
                                                            cdbText,
                                                            claim.ClaimId,
                                                            from.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                                                            to.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                                                            book.Value.sessionsRead,
                                                            book.Value.sessionsFailed,
                                                            book.Value.sessions);

            ProactiveCareOutcomeResult? result =
                await api.UploadAltatecAppointmentBookAsync(upload, cancellationToken).ConfigureAwait(false);

            _logger.LogInformation(
                       "[AltatecAppointmentBookService] run finished result={Result} cdb={Cdb} sessions={Sessions} failedSessions={Failed} booked={Booked}",
                       result, cdb, upload.Sessions.Count, upload.SessionsFailed, upload.BookedSlots);

            return Interval;
        }

        #region Read (ALTATEC side)

        /// <summary>
        /// The two-level read, honouring <see cref="PauseBetweenSessions"/>. Null only when the sessions call
        /// failed; individual session failures are counted, not fatal.
        /// </summary>
        private async Task<(IReadOnlyList<AltatecAppointmentBookSession> sessions, int read, int failed)?> ReadBookAsync(
            DateOnly from, DateOnly to, CancellationToken cancellationToken)
        {
            DateTimeOffset fromUtc = new(from.ToDateTime(TimeOnly.MinValue));
            DateTimeOffset toUtc = new(to.ToDateTime(TimeOnly.MinValue));

            Result<string> sessions = await _altatec.GetAppointmentSessions(
                SiteId, null, fromUtc, toUtc, cancellationToken)
                .ConfigureAwait(false);
            if (sessions.IsFailure)
            {
                _logger.LogWarning("[AltatecAppointmentBookService] sessions read failed reason=altatec_refused");
                return null;
            }

            // An empty list does not end the run. The size is logged below and the empty book
            // carries on to upload.
            IReadOnlyList<AltatecAppointmentBookSession> list = AltatecAppointmentBookParser.ParseSessions(sessions.Value);
            if (list.Count == 0)
            {
                // Says how big the response was, so a support log shows whether anything came back at all.
                int bytes = sessions.Value?.Length ?? 0;
                _logger.LogInformation("[AltatecAppointmentBookService] sessions read gave none bytes={Bytes}", bytes);
            }

            List<AltatecAppointmentBookSession> filled = new(list.Count);
            int read = 0;
            int failed = 0;

            foreach (AltatecAppointmentBookSession session in list)
            {
                cancellationToken.ThrowIfCancellationRequested();

                // The slots call takes an int, so the cast on the call below is only reached for
                // ids that fit. This branch skips the pause, because no ALTATEC call was made.
                if (session.Id > int.MaxValue)
                {
                    // An id beyond the int the slots call takes leaves the session's slots unknown.
                    // Counted as failed, not read.
                    failed++;
                    // The session is kept, so the upload still lists it even though its slots are
                    // unknown.
                    filled.Add(session);
                    continue;
                }

                Result<string> slots = await _altatec.GetSlotsForSession((int)session.Id, cancellationToken).ConfigureAwait(false);
                if (slots.IsFailure)
                {
                    failed++;
                    filled.Add(session); // no slots known: the session itself is still kept
                }
                else
                {
                    read++;
                    filled.Add(session.WithSlots(AltatecAppointmentBookParser.ParseSlots(slots.Value)));
                }

                // The pause follows every slots call, failed ones and the last one included. For
                // example, 100 sessions add 100 × 150 ms = 15 s, all counted against RunBudget.
                if (PauseBetweenSessions > TimeSpan.Zero)
                {
                    // Delay observes the token, so Stop or the budget cuts a pause short with
                    // OperationCanceledException.
                    await Delay(PauseBetweenSessions, cancellationToken).ConfigureAwait(false);
                }
            }

            // Every session lands in filled exactly once, so read + failed always equals
            // filled.Count.
            return (filled, read, failed);
        }

        #endregion

        /// <summary>How long to wait when the claim was not granted: the API's advice, kept between <see cref="MinimumRetry"/> and <see cref="Interval"/>.</summary>
        private TimeSpan RetryAfter(int? minutes)
        {
            // No advice, or zero or negative advice, falls back to the normal interval.
            if (minutes is null or <= 0)
            {
                return Interval;
            }

            TimeSpan asked = TimeSpan.FromMinutes(minutes.Value);

            // For example, with Interval at 2 h, 2 minutes becomes 5, 500 minutes becomes 120, and
            // 30 stays 30.
            return asked < MinimumRetry ? MinimumRetry :
                        asked > Interval ? Interval :
                        asked;
        }

        private void Reschedule(TimeSpan next)
        {
            if (_disposed || _timer is null)
            {
                return;
            }

            try
            {
                // Dispose can run on another thread between the check above and this call. The
                // disposed timer is then ignored, because the service is stopping anyway.
                _timer.Change(next, Interval);
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// Minutes, within sane bounds. Invalid, out-of-range or unset → null, so the default applies.
        /// </summary>
        private static TimeSpan? ReadInterval()
        {
            // Only whole minutes from 15 to 1440 inclusive are taken. For example, "10" or "1.5"
            // gives null, and the 2 h default applies.
            return int.TryParse(
                       ConfigurationManager.AppSettings[IntervalMinutesKey],
                       NumberStyles.Integer,
                       CultureInfo.InvariantCulture,
                       out int minutes) &&
                        minutes is >= 15 and <= 1440 ?
                        TimeSpan.FromMinutes(minutes) :
                        null;
        }

        /// <summary>Unset, invalid or negative → 0.</summary>
        private static int ReadSiteId()
        {
            // A value that is unset, unparsable or negative becomes 0, and that site id is still
            // passed to the sessions call.
            return !int.TryParse(ConfigurationManager.AppSettings[SiteIdKey], NumberStyles.Integer, CultureInfo.InvariantCulture, out int siteId) || 
                        siteId < 0 ? 0 : 
                        siteId;
        }

        #region IDisposable

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            // The flag is set before Stop, so a tick or Reschedule racing with Dispose returns
            // early.
            _disposed = true;
            Stop();
            // The token source is disposed only after Stop has cancelled it, so a running pass
            // sees cancellation first.
            _stopping.Dispose();
            _gate.Dispose();
        }

        #endregion
    }
}
