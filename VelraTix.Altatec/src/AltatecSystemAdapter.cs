/*
 * Adapts an IAltatecService to the IClinicalSystemService contract, so callers get the shared
 * Clinical* models instead of ALTATEC entities. The clinical system watcher tells the adapter
 * which database session is live: activation stores its id and starts an initialisation task, and
 * deactivation clears the id. These two fields are the only shared state. Almost every public call
 * goes through Execute, which checks the stored id, awaits the latest initialisation, and only
 * then runs the service call. Typed results are converted by the static Map* helpers, while
 * raw-string overloads pass the service payload through unchanged.
 */
using VelraTix.Core.Common;
using VelraTix.Core.Enums;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.Clinical;
using ClinicalEvent = VelraTix.Core.Models.Clinical.ClinicalEvent;
using VelraTix.Altatec.Contracts;
using VelraTix.Altatec.Entities;

namespace VelraTix.Altatec;

/// <summary>
/// Subscribes to the watcher in the constructor, so Dispose must be called to detach it from the
/// watcher's events.
/// </summary>
public sealed class AltatecSystemAdapter : IClinicalSystemService, IDisposable
{
    private readonly IAltatecService _altatecService;
    private readonly IClinicalSystemWatcher _watcher;
    /// <summary>
    /// Zero means there is no usable session. It is set on activation and reset to zero when that
    /// same session deactivates or its initialisation fails.
    /// </summary>
    private int _activeDbId;

    public ClinicalSystem System => ClinicalSystem.ALTATEC;

    /// <summary>
    /// Holds the most recently started initialisation, so callers always await the latest one. It
    /// starts as an already-failed task so it is never null before the first activation.
    /// </summary>
    private Task<Result<Unit>> _initTask =
        Task.FromResult(Result<Unit>.Fail("Not initialised"));

    public AltatecSystemAdapter(IAltatecService altatecService, IClinicalSystemWatcher watcher)
    {
        _altatecService = altatecService;
        _watcher = watcher;

        // Handlers are attached before ActiveDbId is read, so an activation raised after this
        // point still reaches OnSessionActivated.
        _watcher.SessionActivated += OnSessionActivated;
        _watcher.SessionDeactivated += OnSessionDeactivated;

        // If the watcher already reports a live session, initialisation starts at once rather than
        // waiting for the next activation event.
        if (_watcher.ActiveDbId is { } id)
        {
            _activeDbId = id;
            _initTask = InitializeWithId(id);
        }
    }

    /// <summary>
    /// Each activation replaces both fields, even while an earlier initialisation is still pending.
    /// Later callers then await only the new task.
    /// </summary>
    private void OnSessionActivated(object? sender, ClinicalSessionEventArgs e)
    {
        _activeDbId = e.DbId;
        _initTask = InitializeWithId(e.DbId);
    }

    private void OnSessionDeactivated(object? sender, ClinicalSessionEventArgs e)
    {
        // The id is cleared only if it matches the current session, so a late deactivation of an
        // older session leaves a newer one intact. _initTask is left as it is, and later calls
        // stop at Execute's zero check.
        if (_activeDbId == e.DbId) _activeDbId = 0;
    }

    /// <summary>
    /// Clears the active id on failure only if it still equals dbId. For example, suppose
    /// initialisation for 5 is running when 7 activates, and then 5 fails. Because _activeDbId is
    /// now 7, it is left unchanged.
    /// </summary>
    private async Task<Result<Unit>> InitializeWithId(int dbId)
    {
        var result = await _altatecService.InitializeWithId(dbId);
        if (result.IsFailure && _activeDbId == dbId) _activeDbId = 0;
        return result;
    }

    // ---- Guard ----

    private async Task<Result<T>> Execute<T>(Func<Task<Result<T>>> operation)
    {
        // Checks run in a fixed order: active session, then initialisation result, then the
        // operation. The operation is passed as a factory so the service is not called until both
        // checks pass.
        if (_activeDbId == 0)
            return Result<T>.Fail("No active ALTATEC session");

        // Reads _initTask at call time, so a call made during initialisation waits for that
        // initialisation to finish before proceeding.
        var init = await _initTask;
        if (init.IsFailure)
            return Result<T>.Fail($"ALTATEC session initialisation failed: {init.Error}");

        // Failures from the operation itself are returned as they are, without the initialisation
        // prefix.
        return await operation();
    }

    // ---- Record ----

    public Task<Result<ClinicalOrganisation>> GetOrganisation(CancellationToken ct = default) =>
        Execute(async () => (await _altatecService.GetOrganisation()).Map(MapOrganisation));

    /// <summary>
    /// Raw overload: the service's string result is returned without mapping, and the raw flag is
    /// passed straight through.
    /// </summary>
    public Task<Result<string>> GetOrganisation(bool raw, CancellationToken ct = default) =>
        Execute(() => _altatecService.GetOrganisation(raw));

    /// <summary>
    /// Repeats Execute's two checks inline because the service's GetCurrentUser returns a Result
    /// directly rather than a Task, so it does not fit Execute's operation signature.
    /// </summary>
    public async Task<Result<ClinicalUser>> GetCurrentUser(CancellationToken ct = default)
    {
        if (_activeDbId == 0)
            return Result<ClinicalUser>.Fail("No active ALTATEC session");

        var init = await _initTask;
        if (init.IsFailure)
            return Result<ClinicalUser>.Fail($"ALTATEC session initialisation failed: {init.Error}");

        return _altatecService.GetCurrentUser().Map(MapUser);
    }

    public Task<Result<ClinicalPatient>> GetCurrentPatient(CancellationToken ct = default) =>
        Execute(async () => (await _altatecService.GetCurrentPatient(ct)).Map(MapPatient));

    public Task<Result<int>> GetCurrentPatientId(CancellationToken ct = default) =>
        Execute(() => _altatecService.GetCurrentPatientId(ct));

    /// <summary>
    /// If the session user's UserInRoleId equals dbId, the staff record is built from the session
    /// user and no lookup is made. If GetCurrentUser fails or the ids differ, the service lookup
    /// runs instead.
    /// </summary>
    public Task<Result<ClinicalStaff>> GetUserById(int dbId, CancellationToken ct = default)
    {
        return Execute(async () =>
        {
            // Called inside the Execute lambda, so this shortcut only runs after the session and
            // initialisation checks have passed.
            var currentUser = _altatecService.GetCurrentUser();
            if (currentUser.IsSuccess && currentUser.Value.UserInRoleId == dbId)
                return Result<ClinicalStaff>.Ok(MapCurrentUserAsStaff(currentUser.Value));

            return (await _altatecService.GetUserById(dbId, ct)).Map(MapStaff);
        });
    }

    /// <summary>
    /// Covers the last 180 days unless the caller gives another value. The days value is passed to
    /// the service unchanged.
    /// </summary>
    public Task<Result<IReadOnlyList<ClinicalEvent>>> GetClinicalEvents(
        int days = 180, CancellationToken ct = default) =>
        Execute(async () => (await _altatecService.GetClinicalEvents(days, ct)).Map(MapEvents));

    /// <summary>
    /// The service wraps the events in a response object, and only its Events list is mapped. The
    /// raw overload below returns the same query as an unmapped string.
    /// </summary>
    public Task<Result<IReadOnlyList<ClinicalEvent>>> GetEvents(
        int patientID, int days = 180, CancellationToken ct = default) =>
        Execute(async () =>
            (await _altatecService.GetEvents(patientID, days, ct)).Map(r => MapEvents(r.Events)));

    public Task<Result<string>> GetEvents(int patientID, bool raw, int days = 180, CancellationToken ct = default) =>
        Execute(() => _altatecService.GetEvents(patientID, raw, days, ct));

    public Task<Result<IReadOnlyList<ClinicalMedication>>> GetMedications(CancellationToken ct = default) =>
        Execute(async () => (await _altatecService.GetMedications(ct: ct)).Map(MapMedications));

    public Task<Result<IReadOnlyList<ClinicalMedication>>> GetMedicationIssues(CancellationToken ct = default) =>
        Execute(async () => (await _altatecService.GetMedicationIssues(ct: ct)).Map(MapMedications));

    /// <summary>
    /// Returns a failed result immediately, without checking the session or contacting the service.
    /// </summary>
    public Task<Result<bool>> FileBack(FilebackRequest request, CancellationToken ct = default) =>
        Task.FromResult(Result<bool>.Fail("FileBack is not yet supported via the ALTATEC adapter"));

    // ---- Patient ----

    public Task<Result<ClinicalPatient>> GetPatientDemographics(
        int patientId, CancellationToken ct = default) =>
        Execute(async () => (await _altatecService.GetPatientDemographics(patientId, ct)).Map(MapPatient));

    public Task<Result<IReadOnlyList<ClinicalPatient>>> GetPatientSequence(
        int fromId, int count, CancellationToken ct = default) =>
        Execute(async () => (await _altatecService.GetPatientSequence(fromId, count, ct)).Map(MapPatients));

    /// <summary>
    /// Each match is reduced to its Patient, keeping the service's order. Any other data carried on
    /// the match is dropped.
    /// </summary>
    public Task<Result<IReadOnlyList<ClinicalPatient>>> GetMatchedPatient(
        string matchTerm, CancellationToken ct = default) =>
        Execute(async () => (await _altatecService.GetMatchedPatient(matchTerm, ct)).Map<IReadOnlyList<ClinicalPatient>>((IReadOnlyList<AltatecPatientMatch> matches) => matches.Select(m => MapPatient(m.Patient)).ToList()));

    public Task<Result<IReadOnlyList<ClinicalPatient>>> GetChangedPatients(
        DateTimeOffset since, CancellationToken ct = default) =>
        Execute(async () =>
            (await _altatecService.GetChangedPatients(since, ct)).Map(MapPatients));

    /// <summary>
    /// Same shape as GetChangedPatients but calls the service's Mr variant, and both results go
    /// through MapPatients.
    /// </summary>
    public Task<Result<IReadOnlyList<ClinicalPatient>>> GetChangedPatientsMr(
        DateTimeOffset since, CancellationToken ct = default) =>
        Execute(async () =>
            (await _altatecService.GetChangedPatientsMr(since, ct)).Map(MapPatients));

    public Task<Result<IReadOnlyList<ClinicalPatient>>> GetPatientSearches(
        Guid searchGuid, string site, string reportType, CancellationToken ct = default) =>
        Execute(async () =>
            (await _altatecService.GetPatientSearches(searchGuid, site, reportType, ct)).Map(MapPatients));

    /// <summary>
    /// From here the methods return the service result unchanged. Execute still applies the session
    /// and initialisation guard before each call.
    /// </summary>
    public Task<Result<Unit>> SwapPatient(int patientId, CancellationToken ct = default) =>
        Execute(() => _altatecService.SwapPatient(patientId, ct));

    public Task<Result<string>> GetMedicalRecord(CancellationToken ct = default) =>
        Execute(() => _altatecService.GetMedicalRecord(ct));

    public Task<Result<string>> GetCodedRecord(CancellationToken ct = default) =>
        Execute(() => _altatecService.GetCodedRecord(ct));

    public Task<Result<string>> GetConsultation(Guid consultationGuid, CancellationToken ct = default) =>
        Execute(() => _altatecService.GetConsultation(consultationGuid, ct));

    public Task<Result<Unit>> FileRecord(int patientId, string xml, string? attachmentPath, CancellationToken ct = default) =>
        Execute(() => _altatecService.FileRecord(patientId, xml, attachmentPath, ct));

    public Task<Result<Unit>> UpdateConsultationVisibility(Guid consultationGuid, bool isVisible, CancellationToken ct = default) =>
        Execute(() => _altatecService.UpdateConsultationVisibility(consultationGuid, isVisible, ct));

    public Task<Result<string>> GetAttachments(CancellationToken ct = default) =>
        Execute(() => _altatecService.GetAttachments(ct));

    public Task<Result<string>> GetAttachmentContent(Guid documentGuid, CancellationToken ct = default) =>
        Execute(() => _altatecService.GetAttachmentContent(documentGuid, ct));

    public Task<Result<Unit>> UpdateAttachment(Guid attachmentGuid, bool? provisional, bool? isVisible, CancellationToken ct = default) =>
        Execute(() => _altatecService.UpdateAttachment(attachmentGuid, provisional, isVisible, ct));

    // ---- Appointment ----

    public Task<Result<string>> GetAppointmentConfiguration(DateTimeOffset startDate, DateTimeOffset endDate,
        CancellationToken ct = default) =>
        Execute(() => _altatecService.GetAppointmentConfiguration(startDate, endDate, ct));

    /// <summary>
    /// Appointment operations are pass-throughs. Strings, ids and minute windows go to the service
    /// exactly as given, and the service's string or Unit result comes back unmapped.
    /// </summary>
    public Task<Result<string>> GetAppointmentSessions(int site, string slotType, DateTimeOffset fromDate,
        DateTimeOffset endDate, CancellationToken ct = default) =>
        Execute(() => _altatecService.GetAppointmentSessions(site, slotType, fromDate, endDate, ct));

    public Task<Result<string>> GetSlotsForSession(int appointmentSessionId, CancellationToken ct = default) =>
        Execute(() => _altatecService.GetSlotsForSession(appointmentSessionId, ct));

    public Task<Result<string>> GetBookedPatients(int withinMinutes, int beforeMinutes, CancellationToken ct = default) =>
        Execute(() => _altatecService.GetBookedPatients(withinMinutes, beforeMinutes, ct));

    public Task<Result<string>> GetArrived(int withinMinutes, int beforeMinutes, int site, CancellationToken ct = default) =>
        Execute(() => _altatecService.GetArrived(withinMinutes, beforeMinutes, site, ct));

    public Task<Result<string>> GetSentIn(int withinMinutes, int beforeMinutes, int site, CancellationToken ct = default) =>
        Execute(() => _altatecService.GetSentIn(withinMinutes, beforeMinutes, site, ct));

    public Task<Result<string>> GetPatientAppointments(int patientId, DateTimeOffset startDate, DateTimeOffset endDate, CancellationToken ct = default) =>
        Execute(() => _altatecService.GetPatientAppointments(patientId, startDate, endDate, ct));

    /// <summary>
    /// Nullable reason, bookedBy and note values are forwarded as null rather than replaced with
    /// defaults.
    /// </summary>
    public Task<Result<string>> BookAppointment(int slotId, int patientId, string? reason, string? bookedBy, string? note, CancellationToken ct = default) =>
        Execute(() => _altatecService.BookAppointment(slotId, patientId, reason, bookedBy, note, ct));

    public Task<Result<Unit>> CancelAppointment(int slotId, int patientId, CancellationToken ct = default) =>
        Execute(() => _altatecService.CancelAppointment(slotId, patientId, ct));

    public Task<Result<Unit>> SetAppointmentStatus(int slotId, int patientId, int status, CancellationToken ct = default) =>
        Execute(() => _altatecService.SetAppointmentStatus(slotId, patientId, status, ct));

    public Task<Result<Unit>> SetSlotType(int slotId, string? newType, string? note, CancellationToken ct = default) =>
        Execute(() => _altatecService.SetSlotType(slotId, newType, note, ct));

    public Task<Result<string>> AddSlotComment(int slotId, string comment, CancellationToken ct = default) =>
        Execute(() => _altatecService.AddSlotComment(slotId, comment, ct));

    public Task<Result<string>> SetSlotNotes(int slotId, string? notes, CancellationToken ct = default) =>
        Execute(() => _altatecService.SetSlotNotes(slotId, notes, ct));

    /// <summary>
    /// Adding and removing a holder are forwarded in one service call. Either argument may be null.
    /// </summary>
    public Task<Result<Unit>> ManageSessionHolders(int appointmentSessionId, string? addHolder, string? removeHolder, CancellationToken ct = default) =>
        Execute(() => _altatecService.ManageSessionHolders(appointmentSessionId, addHolder, removeHolder, ct));

    // ---- Mapping ----

    private static ClinicalOrganisation MapOrganisation(Organisation org) => new()
    {
        Name = org.Name,
        NationalCode = org.NationalCode,
        Telephone = org.Telephone,
        Email = org.Email,
        Address = org.Address is { } a
            ? new ClinicalAddress(a.HouseNameFlat, a.Street, a.Town, a.PostCode)
            : null
    };

    /// <summary>
    /// JobTitle is stored in Category. Every other field is copied under a matching name.
    /// </summary>
    private static ClinicalStaff MapStaff(AltatecStaff s) => new()
    {
        DbId = s.DbId,
        StaffGuid = s.StaffGuid,
        DisplayName = s.DisplayName,
        NationalCode = s.NationalCode,
        Category = s.JobTitle,
        IsActive = s.IsActive,
        IsDoctor = s.IsDoctor
    };

    // UserInRoleId is the session user's staff DbId - same id space as GetUserById.
    private static ClinicalStaff MapCurrentUserAsStaff(AltatecUser u) => new()
    {
        DbId = u.UserInRoleId,
        StaffGuid = u.UserInRoleGuid,
        DisplayName = u.UserDisplayName,
        IsActive = true
    };

    // ---- Helpers ----

    private static ClinicalUser MapUser(AltatecUser user) => new()
    {
        DisplayName = user.UserDisplayName,
        UserGuid = user.UserInRoleGuid
    };

    /// <summary>
    /// Converts each event one to one and preserves order. Any nested author, code, term or problem
    /// that is null in the source stays null. A code's map value is kept only when MapScheme is
    /// exactly "SNOMED" (a case-sensitive string compare); otherwise it becomes null. Episodicity
    /// is cast to int, and the problem enums are cast by their numeric value. ToList builds the
    /// list immediately, so mapping happens when this method runs rather than later.
    /// </summary>
    private static IReadOnlyList<ClinicalEvent> MapEvents(IReadOnlyList<AltatecEvent> src) =>
        src.Select(e => new ClinicalEvent
        {
            DbId = e.DbId,
            EventGuid = e.EventGuid,
            Author = e.Author is { } a
                ? new ClinicalIdentity(a.DbId, a.Guid)
                : null,
            FileStatus = e.FileStatus,
            OriginalAuthor = e.OriginalAuthor is { } oa
                ? new ClinicalOriginalAuthor(
                    new ClinicalIdentity(oa.User.DbId, oa.User.Guid),
                    oa.SystemDate)
                : null,
            Code = e.Code is { } c
                ? new ClinicalCode(c.Value, c.Scheme, c.Term,
                    c.MapScheme == "SNOMED" ? c.MapCode : null)
                : null,
            TermId = e.TermId is { } t
                ? new ClinicalCode(t.Value, t.Scheme, t.Term,
                    t.MapScheme == "SNOMED" ? t.MapCode : null)
                : null,
            Description = e.Description,
            DescriptiveText = e.DescriptiveText,
            Date = e.Date,
            DatePart = e.DatePart,
            PolicyId = e.PolicyId,
            Episodicity = (int)e.Episodicity,
            EventType = e.EventType,
            Abnormal = e.Abnormal,
            Problem = e.Problem is { } p
                ? new ClinicalProblem(
                    (ProblemStatus)p.ProblemStatus,
                    (ProblemSignificance)p.Significance,
                    p.ProblemType,
                    p.ExpectedDuration)
                : null,
            Value = e.Value,
            Units = e.Units
        }).ToList();

    /// <summary>
    /// Keeps only the name, last issue date and duration in days from each medication. Both
    /// medication calls share this mapper.
    /// </summary>
    private static IReadOnlyList<ClinicalMedication> MapMedications(
        IReadOnlyList<AltatecMedication> src) =>
        src.Select(m => new ClinicalMedication
        {
            Name = m.Name,
            DateLastIssued = m.DateLastIssued,
            DurationDays = m.DurationDays
        }).ToList();

    /// <summary>
    /// Maps each patient through MapPatient in source order. An empty input returns an empty list.
    /// </summary>
    private static IReadOnlyList<ClinicalPatient> MapPatients(
        IReadOnlyList<AltatecPatient> src) =>
        src.Select(MapPatient).ToList();

    /// <summary>
    /// The ALTATEC DbId becomes SystemDbId, and a missing address stays null rather than becoming
    /// an empty address.
    /// </summary>
    private static ClinicalPatient MapPatient(AltatecPatient p) => new()
    {
        SystemDbId = p.DbId,
        NhsNumber = p.NhsNumber,
        FirstName = p.FirstName,
        LastName = p.LastName,
        DateOfBirth = p.DateOfBirth,
        Sex = p.Sex,
        Email = p.Email,
        Mobile = p.Mobile,
        HomeTelephone = p.HomeTelephone,
        Address = p.Address is { } a
            ? new ClinicalAddress(a.HouseNameFlat, a.Street, a.Town, a.PostCode)
            : null
    };

    /// <summary>
    /// Removes both handlers so the watcher no longer references this adapter. A pending
    /// initialisation is not cancelled, and _activeDbId keeps its last value.
    /// </summary>
    public void Dispose()
    {
        _watcher.SessionActivated -= OnSessionActivated;
        _watcher.SessionDeactivated -= OnSessionDeactivated;
    }
}
