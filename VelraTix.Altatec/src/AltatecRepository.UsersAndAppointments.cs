using System.Globalization;
using VelraTix.Core.Common;
using VelraTix.Altatec.Entities;
using VelraTix.Altatec.Messaging;
using VelraTix.Altatec.Messaging.Appointments;
using VelraTix.Altatec.Messaging.AutoLogon;
using VelraTix.Altatec.Messaging.Interop;
using VelraTix.Altatec.Messaging.Patient;
using VelraTix.Altatec.Messaging.Staff;

namespace VelraTix.Altatec
{
    /// <summary>
    /// The repository's remaining interop calls: current user, patient searches and swap, attachment
    /// update, and the appointment-book writes. Each gates on the security key the dispatch API
    /// uses for the same message and sends the request classes it sends.
    /// </summary>
    internal partial class AltatecRepository
    {
        /// <summary>
        /// Interop: PatientAPI.GetCurrentUser; the reply carries the same user block as AutoLogon.
        /// </summary>
        public async Task<Result<AltatecUser>> GetCurrentUser(AltatecSettings settings, CancellationToken ct = default)
        {
            var raw = await SendForContentAsync(settings, new GetCurrentUserRequest
            {
                UserGuid = settings.UserInRoleGuid.ToString(),
                ExternalPartyKey = settings.SecureKey,
            }, null, "retrieve current user", "GetCurrentUser", ct);
            try
            {
                return raw.Bind(content => AltatecMessage<AutoLogonResponse>.FromXml(content).User is { } user
                    ? Result<AltatecUser>.Ok(new AltatecUser
                    {
                        UserLoginName = user.UserLoginName ?? string.Empty,
                        UserInRoleId = user.UserInRoleId,
                        UserInRoleRoleProfileId = user.UserInRoleRoleProfileId,
                        UserInRoleGuid = Guid.TryParse(user.UserInRoleGuid, out var guid) ? guid : Guid.Empty,
                        UserDisplayName = user.UserDisplayName ?? string.Empty,
                    })
                    : Result<AltatecUser>.Fail("No user data returned"));
            }
            catch (Exception ex)
            {
                return Result<AltatecUser>.Fail(ex.Message);
            }
        }

        /// <summary>Interop: PatientAPI.GetPatientSearches — the patients of a saved search.</summary>
        public async Task<Result<IReadOnlyList<AltatecPatient>>> GetPatientSearches(AltatecSettings settings, Guid searchGuid, string site, string reportType, CancellationToken ct = default)
        {
            var raw = await SendForContentAsync(settings, new GetPatientSearchesRequest
            {
                SearchGuid = searchGuid.ToString(),
                Site = site ?? string.Empty,
                ReportType = reportType ?? string.Empty,
                UserGuid = settings.UserInRoleGuid.ToString(),
                ExternalPartyKey = settings.SecureKey,
            }, "VIEW_APPOINTMENT_BOOK", "retrieve patient search results", "GetPatientSearches", ct);
            try
            {
                return raw.Map(PatientListResponse.Parse);
            }
            catch (Exception ex)
            {
                return Result<IReadOnlyList<AltatecPatient>>.Fail(ex.Message);
            }
        }

        /// <summary>Interop: PatientAPI.SwapPatient — opens the patient in the ALTATEC client.</summary>
        public async Task<Result<Unit>> SwapPatient(AltatecSettings settings, int patientId, CancellationToken ct = default)
            => (await SendForContentAsync(settings, new SwapPatientRequest
            {
                PatientNumber = patientId,
                UserGuid = settings.UserInRoleGuid.ToString(),
                ExternalPartyKey = settings.SecureKey,
            }, "VIEW_APPOINTMENT_BOOK", "swap patient", "SwapPatient", ct)).Map(_ => Unit.Value);

        /// <summary>
        /// Interop: PatientAPI.UpdateAttachment on the current patient. A null flag is sent as -1
        /// (left as it is); when both are null there is nothing to change and nothing is sent.
        /// </summary>
        public async Task<Result<Unit>> UpdateAttachment(AltatecSettings settings, Guid attachmentGuid, bool? provisional, bool? isVisible, CancellationToken ct = default)
        {
            if (settings.CurrentPatientDbId is not { } patientId)
            {
                return Result<Unit>.Fail("No patient loaded; call GetCurrentPatient first");
            }
            if (provisional is null && isVisible is null)
            {
                return Result<Unit>.Ok();
            }
            return (await SendForContentAsync(settings, new UpdateAttachmentRequest
            {
                PatientNumber = patientId,
                AttachmentGuid = attachmentGuid.ToString(),
                Provisional = provisional is null ? -1 : provisional.Value ? 1 : 0,
                PfsVisibility = isVisible is null ? -1 : isVisible.Value ? 1 : 0,
                UserGuid = settings.UserInRoleGuid.ToString(),
                ExternalPartyKey = settings.SecureKey,
            }, "MANAGE_CARERECORD_DATA", "update attachment", "UpdateAttachment", ct)).Map(_ => Unit.Value);
        }

        /// <summary>Interop: PatientAPI.GetAppointmentConfiguration over the inclusive date window.</summary>
        public Task<Result<string>> GetAppointmentConfiguration(AltatecSettings settings, DateTimeOffset startDate, DateTimeOffset endDate, CancellationToken ct = default)
            => SendForContentAsync(settings, new GetAppointmentConfigurationRequest
            {
                FromDate = StartOfDay(startDate),
                EndDate = EndOfDay(endDate),
                UserGuid = settings.UserInRoleGuid.ToString(),
                ExternalPartyKey = settings.SecureKey,
            }, "VIEW_APPOINTMENT_BOOK", "retrieve appointment configuration", "GetAppointmentConfiguration", ct);

        /// <summary>Interop: PatientAPI.GetPatientAppointments over the inclusive date window.</summary>
        public Task<Result<string>> GetPatientAppointments(AltatecSettings settings, int patientId, DateTimeOffset startDate, DateTimeOffset endDate, CancellationToken ct = default)
            => SendForContentAsync(settings, new GetPatientAppointmentsRequest
            {
                PatientNumber = patientId.ToString(CultureInfo.InvariantCulture),
                FromDate = StartOfDay(startDate),
                EndDate = EndOfDay(endDate),
                UserGuid = settings.UserInRoleGuid.ToString(),
                ExternalPartyKey = settings.SecureKey,
            }, "VIEW_APPOINTMENT_BOOK", "retrieve patient appointments", "GetPatientAppointments", ct);

        /// <summary>Interop: PatientAPI.BookAppointment; null texts are sent empty.</summary>
        public Task<Result<string>> BookAppointment(AltatecSettings settings, int slotId, int patientId, string reason, string bookedBy, string note, CancellationToken ct = default)
            => SendForContentAsync(settings, new BookAppointmentRequest
            {
                SlotId = slotId,
                PatientNumber = patientId.ToString(CultureInfo.InvariantCulture),
                BookingReason = reason ?? string.Empty,
                BookedBy = bookedBy ?? string.Empty,
                BookingNote = note ?? string.Empty,
                UserGuid = settings.UserInRoleGuid.ToString(),
                ExternalPartyKey = settings.SecureKey,
            }, "BOOK_APPOINTMENTS", "book appointment", "BookAppointment", ct);

        /// <summary>Interop: PatientAPI.CancelAppointment.</summary>
        public async Task<Result<Unit>> CancelAppointment(AltatecSettings settings, int slotId, int patientId, CancellationToken ct = default)
            => (await SendForContentAsync(settings, new CancelAppointmentRequest
            {
                SlotId = slotId,
                PatientNumber = patientId.ToString(CultureInfo.InvariantCulture),
                UserGuid = settings.UserInRoleGuid.ToString(),
                ExternalPartyKey = settings.SecureKey,
            }, "BOOK_APPOINTMENTS", "cancel appointment", "CancelAppointment", ct)).Map(_ => Unit.Value);

        /// <summary>Interop: PatientAPI.SetAppointmentStatusEx — the slot's appointment for the patient.</summary>
        public async Task<Result<Unit>> SetAppointmentStatus(AltatecSettings settings, int slotId, int patientId, int status, CancellationToken ct = default)
            => (await SendForContentAsync(settings, new SetAppointmentStatusExRequest
            {
                SlotId = slotId,
                StatusId = status,
                PatientNumber = patientId.ToString(CultureInfo.InvariantCulture),
                UserGuid = settings.UserInRoleGuid.ToString(),
                ExternalPartyKey = settings.SecureKey,
            }, "VIEW_APPOINTMENT_BOOK", "set appointment status", "SetAppointmentStatusEx", ct)).Map(_ => Unit.Value);

        /// <summary>Interop: PatientAPI.SetSlotType; the note travels as the booking note.</summary>
        public async Task<Result<Unit>> SetSlotType(AltatecSettings settings, int slotId, string newType, string note, CancellationToken ct = default)
            => (await SendForContentAsync(settings, new SetSlotTypeRequest
            {
                SlotId = slotId,
                SlotTypeId = newType ?? string.Empty,
                BookingNote = note ?? string.Empty,
                UserGuid = settings.UserInRoleGuid.ToString(),
                ExternalPartyKey = settings.SecureKey,
            }, "BOOK_APPOINTMENTS", "set slot type", "SetSlotType", ct)).Map(_ => Unit.Value);

        /// <summary>Interop: PatientAPI.AddSlotComment.</summary>
        public Task<Result<string>> AddSlotComment(AltatecSettings settings, int slotId, string comment, CancellationToken ct = default)
            => SendForContentAsync(settings, new AddSlotCommentRequest
            {
                SlotId = slotId,
                Comment = comment ?? string.Empty,
                UserGuid = settings.UserInRoleGuid.ToString(),
                ExternalPartyKey = settings.SecureKey,
            }, "BOOK_APPOINTMENTS", "add slot comment", "AddSlotComment", ct);

        /// <summary>Interop: PatientAPI.SetSlotNotes.</summary>
        public Task<Result<string>> SetSlotNotes(AltatecSettings settings, int slotId, string notes, CancellationToken ct = default)
            => SendForContentAsync(settings, new SetSlotNotesRequest
            {
                SlotId = slotId,
                Notes = notes ?? string.Empty,
                UserGuid = settings.UserInRoleGuid.ToString(),
                ExternalPartyKey = settings.SecureKey,
            }, "BOOK_APPOINTMENTS", "set slot notes", "SetSlotNotes", ct);

        /// <summary>
        /// Interop: PatientAPI.ManageSessionHolders. With neither holder given there is nothing to
        /// change, so the call is refused before sending.
        /// </summary>
        public async Task<Result<Unit>> ManageSessionHolders(AltatecSettings settings, int appointmentSessionId, string addHolder, string removeHolder, CancellationToken ct = default)
        {
            if (string.IsNullOrEmpty(addHolder) && string.IsNullOrEmpty(removeHolder))
            {
                return Result<Unit>.Fail("At least one of addSessionHolder or removeSessionHolder must be populated");
            }
            return (await SendForContentAsync(settings, new ManageSessionHoldersRequest
            {
                AppointmentSessionId = appointmentSessionId,
                AddSessionHolder = addHolder ?? string.Empty,
                RemoveSessionHolder = removeHolder ?? string.Empty,
                UserGuid = settings.UserInRoleGuid.ToString(),
                ExternalPartyKey = settings.SecureKey,
            }, "VIEW_APPOINTMENT_BOOK", "manage session holders", "ManageSessionHolders", ct)).Map(_ => Unit.Value);
        }

        /// <summary>
        /// Gate on <paramref name="requiredSecurityKey"/> (none when null), send, and hand back the
        /// reply content; a failed reply carries its ExtendedDetail.
        /// </summary>
        private async Task<Result<string>> SendForContentAsync(AltatecSettings settings, IAltatecInteropRequest request, string? requiredSecurityKey, string action, string label, CancellationToken ct)
        {
            try
            {
                if (requiredSecurityKey is not null && !settings.SecurityKeys.Contains(requiredSecurityKey))
                {
                    return Result<string>.Fail("Insufficient access rights to " + action);
                }
                var ewds = await _interopClient.SendAsync(request, ct);
                return ewds.IsSuccess
                    ? Result<string>.Ok(ewds.Content)
                    : Result<string>.Fail(ewds.ExtendedDetail ?? label + " failed");
            }
            catch (Exception ex)
            {
                return Result<string>.Fail(ex.Message);
            }
        }

        private static string StartOfDay(DateTimeOffset date) =>
            $"{date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)} 00:00:00";

        private static string EndOfDay(DateTimeOffset date) =>
            $"{date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)} 23:59:59";
    }
}
