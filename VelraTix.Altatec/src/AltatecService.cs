/*
 * Exposes the ALTATEC integration by forwarding each operation to IAltatecRepository, handing the
 * one AltatecSettings instance to every repository call so all of them see the same user, patient
 * and database state. A little state lives here as well: InitializeWithId and Logon store a
 * session id, and Logout clears the user-related settings, drops that id and raises TransportLost.
 * Fetching events for an explicit patient also publishes them through the notifier. InvokeAsync
 * reaches any IAltatecService method by name with a dictionary of arguments. It picks an overload,
 * converts the values and flattens the returned Result into Result<object>.
 */
using VelraTix.Core.Common;
using VelraTix.Altatec.Contracts;
using VelraTix.Altatec.Entities;

namespace VelraTix.Altatec;

internal class AltatecService : IAltatecService
{
    private readonly IAltatecRepository _repository;
    /// <summary>
    /// Shared with the repository on every call; Logout mutates it in place, so later calls on this
    /// instance see the cleared user and patient.
    /// </summary>
    private readonly AltatecSettings _settings;
    private readonly IAltatecEventsNotifier _notifier;
    /// <summary>
    /// Written by InitializeWithId and Logon and nulled by Logout.
    /// </summary>
    private string _sessionId;

    public AltatecService(IAltatecRepository repository, AltatecSettings settings, IAltatecEventsNotifier notifier)
    {
        this._repository = repository;
        this._settings = settings;
        this._notifier = notifier;
    }

    public AltatecSettings Settings => _settings;

    /// <summary>
    /// Yields a number only when activation is on and DatabaseCode parses as an int: an activated
    /// code of "42" gives 42, while "abc", or any code while not activated, gives null.
    /// </summary>
    public int? BoundCdbNumber => (this._settings.IsActivated && int.TryParse(this._settings.DatabaseCode, out int cdb)) ? cdb : null;

    /// <summary>
    /// Raised by Logout with an InvalidOperationException, so subscribers hear about a deliberate
    /// logout through the same event as a lost connection.
    /// </summary>
    public event EventHandler<Exception> TransportLost;

    /// <summary>
    /// The Bind continuation keeps only SessionId from the initialisation payload and replaces it
    /// with Unit, so callers never see the payload itself.
    /// </summary>
    public Task<Result<Unit>> InitializeWithId(int databaseName)
        => this._repository.InitializeWithId(this._settings, databaseName)
            .Bind(init => { this._sessionId = init.SessionId; return Result<Unit>.Ok(); });

    public Task<Result<Unit>> Bind(string instanceKey, CancellationToken ct = default)
    {
        // A key such as "1234" continues to InitializeWithId(1234); "12a" fails here without any
        // repository call.
        if (!int.TryParse(instanceKey, out int cdb))
            return Task.FromResult(Result<Unit>.Fail(
                $"Bind failed: instanceKey '{instanceKey}' is not a valid integer CDB code."));
        return this.InitializeWithId(cdb);
    }

    public Task<Result<Unit>> Activate(ActivationCredentials credentials)
        => this._repository.Activate(this._settings, credentials);

    /// <summary>
    /// Unlike InitializeWithId, the session id after a logon is a freshly generated GUID string,
    /// not a value taken from the repository's reply.
    /// </summary>
    public Task<Result<Unit>> Logon(string username, string password)
        => this._repository.Logon(this._settings, username, password)
            .Bind(_ => { this._sessionId = Guid.NewGuid().ToString(); return Result<Unit>.Ok(); });

    /// <summary>
    /// Works purely on local state with no repository call, and always reports success.
    /// </summary>
    public Task<Result<Unit>> Logout()
    {
        _settings.UserInRoleGuid = Guid.Empty;
        _settings.CurrentUser = null;
        _settings.SecurityKeys = [];
        // Clearing the patient id makes GetClinicalEvents fail until a patient id is set again.
        _settings.CurrentPatientDbId = null;
        this._sessionId = null;
        this.TransportLost?.Invoke(this, new InvalidOperationException("ALTATEC session logged out by caller"));
        return Task.FromResult(Result<Unit>.Ok());
    }

    /// <summary>
    /// A null CurrentUser, or one of another type, fails the type pattern and yields the failure
    /// message.
    /// </summary>
    public Result<AltatecUser> GetCurrentUser()
        => this._settings.CurrentUser is AltatecUser user
            ? Result<AltatecUser>.Ok(user)
            : Result<AltatecUser>.Fail("ALTATEC user is not available; call Initialise first.");

    public Task<Result<Organisation>> GetOrganisation()
        => this._repository.GetOrganisation(this._settings);

    public Task<Result<string>> GetOrganisation(bool raw)
        => this._repository.GetOrganisation(this._settings, raw);

    public Task<Result<AltatecPatient>> GetCurrentPatient(CancellationToken ct = default)
        => this._repository.GetCurrentPatient(this._settings, ct);

    public Task<Result<int>> GetCurrentPatientId(CancellationToken ct = default)
        => this._repository.GetCurrentPatientId(this._settings, ct);

    public Task<Result<AltatecStaff>> GetUserById(int userInRoleId, CancellationToken ct = default)
        => this._repository.GetUserById(this._settings, userInRoleId, ct);

    public Task<Result<IReadOnlyList<AltatecEvent>>> GetClinicalEvents(int days = 180, CancellationToken ct = default)
    {
        // Depends on CurrentPatientDbId having been filled before this call; after Logout it is
        // null and the call fails at once.
        var patientId = this._settings.CurrentPatientDbId;
        if (patientId == null)
            return Task.FromResult(Result<IReadOnlyList<AltatecEvent>>.Fail("No patient loaded; call GetCurrentPatient first"));
        // Map keeps only the Events list from the repository's events result. This overload
        // publishes nothing to the notifier.
        return this._repository.GetEvents(this._settings, patientId.Value, days, ct).Map(r => r.Events);
    }

    public async Task<Result<AltatecEventsResult>> GetEvents(int patientID, int days = 180, CancellationToken ct = default)
    {
        var result = await this._repository.GetEvents(this._settings, patientID, days, ct);
        // Publishes only when the call succeeded and the value is a non-null AltatecEventsResult;
        // the repository result is returned unchanged either way.
        if (result.IsSuccess && result.Value is AltatecEventsResult payload)
            this._notifier.Publish(new AltatecEventsRetrievedEventArgs(patientID, payload.Events, payload.ConsultationsObserved));
        return result;
    }

    public Task<Result<string>> GetEvents(int patientID, bool raw, int days = 180, CancellationToken ct = default)
        => this._repository.GetEvents(this._settings, patientID, raw, days, ct);

    public Task<Result<IReadOnlyList<AltatecMedication>>> GetMedications(int days = 180, CancellationToken ct = default)
        => this._repository.GetMedications(this._settings, days, ct);

    /// <summary>
    /// Makes the same repository call as GetMedications with the same arguments, so both names
    /// return the same data.
    /// </summary>
    public Task<Result<IReadOnlyList<AltatecMedication>>> GetMedicationIssues(int days = 180, CancellationToken ct = default)
        => this._repository.GetMedications(this._settings, days, ct);

    public Task<Result<IReadOnlyList<AltatecMedication>>> GetMedications(int patientID, int days = 180, CancellationToken ct = default)
        => this._repository.GetMedications(this._settings, patientID, days, ct);

    /// <summary>
    /// Same repository call as the patient-specific GetMedications overload.
    /// </summary>
    public Task<Result<IReadOnlyList<AltatecMedication>>> GetMedicationIssues(int patientID, int days = 180, CancellationToken ct = default)
        => this._repository.GetMedications(this._settings, patientID, days, ct);

    public Task<Result<AltatecPatient>> GetPatientDemographics(int patientId, CancellationToken ct = default)
        => this._repository.GetPatientDemographics(this._settings, patientId, ct);

    public Task<Result<IReadOnlyList<AltatecPatient>>> GetPatientSequence(int fromId, int count, CancellationToken ct = default)
        => this._repository.GetPatientSequence(this._settings, fromId, count, ct);

    public Task<Result<IReadOnlyList<AltatecPatientMatch>>> GetMatchedPatient(string matchTerm, CancellationToken ct = default)
        => this._repository.GetMatchedPatient(this._settings, matchTerm, ct);

    public Task<Result<IReadOnlyList<AltatecPatient>>> GetChangedPatients(DateTimeOffset since, CancellationToken ct = default)
        => this._repository.GetChangedPatients(this._settings, since, ct);

    public Task<Result<IReadOnlyList<AltatecPatient>>> GetChangedPatientsMr(DateTimeOffset since, CancellationToken ct = default)
        => this._repository.GetChangedPatientsMr(this._settings, since, ct);

    public Task<Result<IReadOnlyList<AltatecPatient>>> GetPatientSearches(Guid searchGuid, string site, string reportType, CancellationToken ct = default)
        => this._repository.GetPatientSearches(this._settings, searchGuid, site, reportType, ct);

    public Task<Result<Unit>> SwapPatient(int patientId, CancellationToken ct = default)
        => this._repository.SwapPatient(this._settings, patientId, ct);

    public Task<Result<string>> GetMedicalRecord(CancellationToken ct = default)
        => this._repository.GetMedicalRecord(this._settings, ct);

    public Task<Result<string>> GetMedicalRecord(int patientID, CancellationToken ct = default)
        => this._repository.GetMedicalRecord(this._settings, patientID, ct);

    public Task<Result<string>> GetCodedRecord(CancellationToken ct = default)
        => this._repository.GetCodedRecord(this._settings, ct);

    public Task<Result<string>> GetCodedRecord(int patientID, CancellationToken ct = default)
        => this._repository.GetCodedRecord(this._settings, patientID, ct);

    public Task<Result<string>> GetConsultation(Guid consultationGuid, CancellationToken ct = default)
        => this._repository.GetConsultation(this._settings, consultationGuid, ct);

    public Task<Result<Unit>> FileRecord(int patientId, string xml, string attachmentPath, CancellationToken ct = default)
        => this._repository.FileRecord(this._settings, patientId, xml, attachmentPath, ct);

    public Task<Result<Unit>> UpdateConsultationVisibility(Guid consultationGuid, bool isVisible, CancellationToken ct = default)
        => this._repository.UpdateConsultationVisibility(this._settings, consultationGuid, isVisible, ct);

    public Task<Result<string>> GetAttachments(CancellationToken ct = default)
        => this._repository.GetAttachments(this._settings, ct);

    public Task<Result<string>> GetAttachmentContent(Guid documentGuid, CancellationToken ct = default)
        => this._repository.GetAttachmentContent(this._settings, documentGuid, ct);

    public Task<Result<Unit>> UpdateAttachment(Guid attachmentGuid, bool? provisional, bool? isVisible, CancellationToken ct = default)
        => this._repository.UpdateAttachment(this._settings, attachmentGuid, provisional, isVisible, ct);

    public Task<Result<string>> GetAppointmentConfiguration(DateTimeOffset startDate, DateTimeOffset endDate, CancellationToken ct = default)
        => this._repository.GetAppointmentConfiguration(this._settings, startDate, endDate, ct);

    public Task<Result<string>> GetAppointmentSessions(int site, string slotType, DateTimeOffset fromDate, DateTimeOffset endDate, CancellationToken ct = default)
        => this._repository.GetAppointmentSessions(this._settings, site, slotType, fromDate, endDate, ct);

    public Task<Result<string>> GetSlotsForSession(int appointmentSessionId, CancellationToken ct = default)
        => this._repository.GetSlotsForSession(this._settings, appointmentSessionId, ct);

    public Task<Result<string>> GetBookedPatients(int withinMinutes, int beforeMinutes, CancellationToken ct = default)
        => this._repository.GetBookedPatients(this._settings, withinMinutes, beforeMinutes, ct);

    public Task<Result<string>> GetArrived(int withinMinutes, int beforeMinutes, int site, CancellationToken ct = default)
        => this._repository.GetArrived(this._settings, withinMinutes, beforeMinutes, site, ct);

    public Task<Result<string>> GetSentIn(int withinMinutes, int beforeMinutes, int site, CancellationToken ct = default)
        => this._repository.GetSentIn(this._settings, withinMinutes, beforeMinutes, site, ct);

    public Task<Result<string>> GetPatientAppointments(int patientId, DateTimeOffset startDate, DateTimeOffset endDate, CancellationToken ct = default)
        => this._repository.GetPatientAppointments(this._settings, patientId, startDate, endDate, ct);

    public Task<Result<string>> BookAppointment(int slotId, int patientId, string reason, string bookedBy, string note, CancellationToken ct = default)
        => this._repository.BookAppointment(this._settings, slotId, patientId, reason, bookedBy, note, ct);

    public Task<Result<Unit>> CancelAppointment(int slotId, int patientId, CancellationToken ct = default)
        => this._repository.CancelAppointment(this._settings, slotId, patientId, ct);

    public Task<Result<Unit>> SetAppointmentStatus(int slotId, int patientId, int status, CancellationToken ct = default)
        => this._repository.SetAppointmentStatus(this._settings, slotId, patientId, status, ct);

    public Task<Result<Unit>> SetSlotType(int slotId, string newType, string note, CancellationToken ct = default)
        => this._repository.SetSlotType(this._settings, slotId, newType, note, ct);

    public Task<Result<string>> AddSlotComment(int slotId, string comment, CancellationToken ct = default)
        => this._repository.AddSlotComment(this._settings, slotId, comment, ct);

    public Task<Result<string>> SetSlotNotes(int slotId, string notes, CancellationToken ct = default)
        => this._repository.SetSlotNotes(this._settings, slotId, notes, ct);

    public Task<Result<Unit>> ManageSessionHolders(int appointmentSessionId, string addHolder, string removeHolder, CancellationToken ct = default)
        => this._repository.ManageSessionHolders(this._settings, appointmentSessionId, addHolder, removeHolder, ct);

    public Task<Result<string>> Execute(string messageName, string content, bool fileRecord = false,
        string attachments = null, string requiredSecurityKey = null, CancellationToken ct = default)
        => this._repository.Execute(this._settings, messageName, content, fileRecord, attachments, requiredSecurityKey, ct);

    /// <summary>
    /// Calls a public IAltatecService method by name with loosely typed arguments. Any Result-shaped
    /// return value, or Task of one, is flattened to Result&lt;object&gt;. Every exception,
    /// including ones thrown inside the invoked method or raised while converting arguments,
    /// becomes a failed result instead of propagating.
    /// </summary>
    public async Task<Result<object>> InvokeAsync(string methodName, Dictionary<string, object> parameters = null, CancellationToken ct = default)
    {
        try
        {
            // Copying into a case-insensitive dictionary lets a key such as "PatientId" match the
            // parameter patientID and leaves the caller's dictionary untouched. If the caller's
            // keys differ only by case, the copy throws, and the catch below turns that into a
            // failure.
            if (parameters is not null)
                parameters = new Dictionary<string, object>(parameters, StringComparer.OrdinalIgnoreCase);

            // Receives the case-insensitive copy, so overload scoring and argument lookup below
            // match names the same way.
            var method = ResolveMethod(methodName, parameters);
            if (method == null)
                return Result<object>.Fail($"Method '{methodName}' not found or no overload matches the supplied parameters");

            var paramInfos = method.GetParameters();
            var invokeArgs = new object[paramInfos.Length];

            for (int i = 0; i < paramInfos.Length; i++)
            {
                var p = paramInfos[i];
                // The token always comes from the ct argument; a dictionary entry with the token's
                // parameter name is never used.
                if (p.ParameterType == typeof(CancellationToken))
                {
                    invokeArgs[i] = ct;
                    continue;
                }

                // Dictionary keys that name no parameter of the chosen method are ignored.
                if (parameters != null && parameters.TryGetValue(p.Name ?? "", out var val))
                {
                    invokeArgs[i] = ConvertArgument(val, p.ParameterType);
                    continue;
                }

                // For an optional parameter that was not supplied, its declared default is passed,
                // e.g. days = 180.
                if (p.HasDefaultValue)
                {
                    invokeArgs[i] = p.DefaultValue;
                    continue;
                }

                // Reached when a required parameter has no entry. This mainly happens when only
                // one method carries the name, since ResolveMethod returns a lone candidate
                // without checking its parameters.
                return Result<object>.Fail($"Required parameter '{p.Name}' not provided for method '{methodName}'");
            }

            // The MethodInfo comes from the interface, and this class implements that interface,
            // so invoking it on this instance dispatches to the methods above. An exception thrown
            // synchronously inside the call arrives wrapped in TargetInvocationException.
            var raw = method.Invoke(this, invokeArgs);

            if (raw is Task taskResult)
            {
                // A faulted or cancelled task rethrows here, and the general catch turns it into a
                // failed result, so cancellation is reported rather than propagated.
                await taskResult.ConfigureAwait(false);
                // The awaited value is read through the task's Result property by reflection,
                // because the task's generic type is known only at run time.
                var resultProp = taskResult.GetType().GetProperty("Result");
                if (resultProp != null)
                {
                    var taskValue = resultProp.GetValue(taskResult);
                    if (taskValue is not null)
                    {
                        var vtype = taskValue.GetType();
                        var isSuccess = vtype.GetProperty("IsSuccess");
                        var valueProp = vtype.GetProperty("Value");
                        var errorProp = vtype.GetProperty("Error");
                        // Duck typing: any object exposing IsSuccess, Value and Error is treated
                        // as a Result, whatever its generic argument.
                        if (isSuccess != null && valueProp != null && errorProp != null)
                        {
                            // A successful result with a null value is turned into a plain new
                            // object(), so the flattened success never carries null.
                            if ((bool)(isSuccess.GetValue(taskValue) ?? false))
                                return Result<object>.Ok(valueProp.GetValue(taskValue) ?? new object());
                            return Result<object>.Fail(errorProp.GetValue(taskValue)?.ToString() ?? "Unknown error");
                        }
                    }
                }
            }
            else if (raw is not null)
            {
                var rtype = raw.GetType();
                var isSuccess = rtype.GetProperty("IsSuccess");
                var valueProp = rtype.GetProperty("Value");
                var errorProp = rtype.GetProperty("Error");
                if (isSuccess != null && valueProp != null && errorProp != null)
                {
                    // The same flattening for methods that return a Result directly instead of a
                    // Task.
                    if ((bool)(isSuccess.GetValue(raw) ?? false))
                        return Result<object>.Ok(valueProp.GetValue(raw) ?? new object());
                    return Result<object>.Fail(errorProp.GetValue(raw)?.ToString() ?? "Unknown error");
                }
            }

            // Reached for a return value with no Result shape, for a null return, or for a task
            // whose awaited value lacks those properties.
            return Result<object>.Fail($"Unable to extract result from method '{methodName}'");
        }
        catch (System.Reflection.TargetInvocationException ex) when (ex.InnerException != null)
        {
            // Reports the inner exception's message rather than the reflection wrapper's generic
            // one.
            return Result<object>.Fail($"Error invoking method '{methodName}': {ex.InnerException.Message}");
        }
        catch (Exception ex)
        {
            // Covers argument conversion errors, faulted or cancelled tasks and the duplicate-key
            // copy failure.
            return Result<object>.Fail($"Error invoking method '{methodName}': {ex.Message}");
        }
    }

    /// <summary>
    /// Turns a loosely typed dictionary value into the parameter's type. Anything
    /// Convert.ChangeType cannot handle throws, and InvokeAsync reports that as a failure.
    /// </summary>
    private static object ConvertArgument(object value, Type targetType)
    {
        // For a Nullable<T> target, null passes straight through; otherwise conversion continues
        // against T, so int? accepts the string "7" as 7.
        var underlyingType = Nullable.GetUnderlyingType(targetType);
        if (underlyingType != null)
        {
            if (value == null) return null;
            targetType = underlyingType;
        }
        // Date strings are parsed with the invariant culture, and a string without an offset is
        // taken as local time.
        if (targetType == typeof(DateTimeOffset) && value is string s)
            return DateTimeOffset.Parse(s, System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.AssumeLocal);
        if (targetType == typeof(DateTime) && value is string s2)
            return DateTime.Parse(s2, System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.AssumeLocal);
        // Covers the numeric and string cases, e.g. a long 5 or the string "5" into int. A null
        // aimed at a non-nullable value type throws here.
        return Convert.ChangeType(value, targetType);
    }

    /// <summary>
    /// Picks which interface method a name and an argument set refer to. It returns null when
    /// nothing fits.
    /// </summary>
    private static System.Reflection.MethodInfo ResolveMethod(string methodName, Dictionary<string, object> parameters)
    {
        // Only methods declared on IAltatecService are considered, and the name comparison is
        // case-sensitive, unlike the parameter-name lookup.
        var candidates = typeof(IAltatecService).GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
            .Where(m => m.Name == methodName).ToArray();

        if (candidates.Length == 0) return null;
        // A single candidate is returned without checking its parameters; InvokeAsync reports any
        // missing required argument later.
        if (candidates.Length == 1) return candidates[0];

        System.Reflection.MethodInfo best = null;
        // Starting at -1 lets an invocable overload that matches zero supplied names still be
        // chosen.
        int bestMatch = -1;

        foreach (var method in candidates)
        {
            bool canInvoke = true;
            int match = 0;
            foreach (var p in method.GetParameters())
            {
                // The token is supplied by InvokeAsync itself, so it neither counts as a match nor
                // disqualifies an overload.
                if (p.ParameterType == typeof(CancellationToken)) continue;
                if (parameters != null && parameters.ContainsKey(p.Name ?? "")) { match++; continue; }
                // One required parameter without a supplied value rules the whole overload out.
                if (!p.HasDefaultValue) { canInvoke = false; break; }
            }
            // The invocable overload matching the most supplied names wins. Example: for GetEvents
            // with {patientID, raw}, the (patientID, days) overload scores 1 and the (patientID,
            // raw, days) overload scores 2, so the raw overload is chosen. With only {patientID},
            // raw is required and missing, so the first overload wins. On a tie the earlier
            // candidate stays, because the comparison is strict.
            if (canInvoke && match > bestMatch)
            {
                bestMatch = match;
                best = method;
            }
        }

        // Null here means every overload needed an argument that was not supplied.
        return best;
    }
}
