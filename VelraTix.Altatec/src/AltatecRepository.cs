/*
 * Adapts a clinical system to the IAltatecRepository contract through two clients: a frame client
 * that takes a rendered request string and returns reply text, and an interop client that takes
 * typed requests and returns IsSuccess, Outcome, Content and ExtendedDetail. InitializeWithId runs
 * first and fills the shared AltatecSettings with the secure key, database key, user-in-role GUID,
 * security keys and current user, which every later call reads. Most calls check a security key
 * held in settings, send a request that carries UserGuid and ExternalPartyKey, and return failures
 * and exceptions as Result failures instead of throwing. GetCurrentPatient and GetCurrentPatientId
 * cache the patient DBID, which the id-less calls need. Execute checks and then forwards arbitrary
 * interop messages.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using VelraTix.Core.Common;
using VelraTix.Core.Enums;
using VelraTix.Core.Models.EMISAPI;
using AltatecUser = VelraTix.Altatec.Entities.AltatecUser;
using VelraTix.Core.Telemetry;
using VelraTix.Altatec.Contracts;
using VelraTix.Altatec.Entities;
using VelraTix.Altatec.Entities.Errors;
using VelraTix.Altatec.Messaging;
using VelraTix.Altatec.Messaging.Activation;
using VelraTix.Altatec.Messaging.Appointments;
using VelraTix.Altatec.Messaging.AutoLogon;
using VelraTix.Altatec.Messaging.ClinicalEvents;
using VelraTix.Altatec.Messaging.Interop;
using VelraTix.Altatec.Messaging.Medication;
using VelraTix.Altatec.Messaging.Organisation;
using VelraTix.Altatec.Messaging.Patient;
using VelraTix.Altatec.Messaging.Staff;
using VelraTix.Altatec.Messaging.UserInRole;
using VelraTix.Altatec.Utils;
using Microsoft.Extensions.Logging;

#pragma warning disable CA1416

namespace VelraTix.Altatec
{
    /// <summary>
    /// ALTATEC adapter. Wraps the frame-path client (patient-context reads) and the
    /// interop client (write/search).
    /// </summary>
    internal partial class AltatecRepository : IAltatecRepository
    {
        /// <summary>
        /// Takes a rendered request string (request.ToString()) and returns reply text that callers
        /// parse with AltatecMessage&lt;T&gt;.FromXml. Only the user-in-role read at boot and the
        /// two current-patient reads use it.
        /// </summary>
        private readonly IAltatecFrameClient _frameClient;
        /// <summary>
        /// Carries every typed request. SendAsync serves ordinary calls and SendFileRecordAsync
        /// serves FileRecord and Execute with fileRecord set. Callers branch on IsSuccess and
        /// Outcome and pass ExtendedDetail on as the failure text.
        /// </summary>
        private readonly IAltatecInteropClient _interopClient;
        private readonly ILogger<AltatecRepository> _logger;
        /// <summary>
        /// Optional. ReportBind substitutes NullHostEventReporter.Instance when this is null, so no
        /// other member needs its own null check.
        /// </summary>
        private readonly IHostEventReporter? _hostEvents;

        /// <summary>
        /// Namespace the passthrough prefixes a PatientAPI message name with when
        /// the supplier passes a bare message name. A fully-qualified name is used verbatim.
        /// </summary>
        internal const string PassthroughDefaultNamespace = "Altatec.Interop.PatientAPI.";

        /// <summary>Every supplier-passed message name must live under ALTATEC's canonical namespace.</summary>
        internal const string PassthroughRequiredPrefix = "Altatec.Interop.";

        /// <summary>Token in passthrough content replaced by the session's user-in-role GUID.</summary>
        internal const string UserInRoleGuidToken = "{{UserInRoleGuid}}";

        /// <summary>Token in passthrough content replaced by the escaped external party key.</summary>
        internal const string ExternalPartyKeyToken = "{{ExternalPartyKey}}";

        /// <summary>
        /// ALTATEC message names the passthrough refuses. These are the methods that
        /// establish or verify the ALTATEC session, so they must only ever be sent by
        /// their own host path. Compared on the method segment, case-insensitively,
        /// whatever namespace precedes it.
        /// </summary>
        private static readonly HashSet<string> PassthroughRefusedMessages = new(StringComparer.OrdinalIgnoreCase)
        {
            "AuthenticateExternalUser",
            "AddAPIUser",
            "AutoLogon",
        };

        /// <summary>
        /// The only shape the supplier may supply for <c>messageName</c>: dot-separated
        /// identifier segments. Anchored: this string is concatenated into the request
        /// envelope, so the shape check <em>is</em> the XML-structure defence — nothing
        /// outside identifier characters and dots survives it.
        /// </summary>
        private static readonly Regex PassthroughMessageNamePattern =
            new(@"^[A-Za-z][A-Za-z0-9_]*(\.[A-Za-z][A-Za-z0-9_]*)*\z", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        /// <summary>
        /// Constructor - wires up frame + interop clients.
        /// </summary>
        public AltatecRepository(
            IAltatecFrameClient frameClient,
            IAltatecInteropClient interopClient,
            ILogger<AltatecRepository> logger,
            IHostEventReporter? hostEvents = null)
        {
            // The arguments are stored without null checks. A null client only shows up later, as
            // an exception that the calling method's catch turns into a failed Result.
            _frameClient = frameClient;
            _interopClient = interopClient;
            _logger = logger;
            _hostEvents = hostEvents;
            // Delegates keep the repository seam-testable without a COM process or
            // a real appdata directory; production uses ALTATEC's process probe and
            // the per-tenant activation sentinel path.
            IsAltatecRunning = () => AltatecProcess.GetStatus().IsRunning;
            // These are init properties, and an object initializer runs after this constructor
            // body, so a caller can replace any of the three defaults set here at construction
            // time. InitializeWithId calls this delegate as (productId, cdb as a decimal string).
            ActivationFilePathFor = Utilities.ActivationFilePath;
            // The default presence-read budget. SendPresenceReadAsync links it with the caller's
            // token, so whichever of the two fires first cancels the send.
            PresenceReadTimeout = TimeSpan.FromSeconds(15);
        }

        /// <summary>
        /// Reports a clinical.bind host event to the registered reporter.
        /// <see cref="ClinicalSystem.ALTATEC"/> is always attached so consumers can filter
        /// ALTATEC bind events without parsing the reason string. A no-op when no
        /// reporter is wired.
        /// </summary>
        private void ReportBind(string outcome, string reason)
        {
            (_hostEvents ?? NullHostEventReporter.Instance).Report(
                "clinical.bind", outcome, reason, clinicalSystem: ClinicalSystem.ALTATEC);
        }

        /// <summary>
        /// The running-process probe behind the live-bind unavailable gate.
        /// Defaults to ALTATEC's own process probe.
        /// </summary>
        internal Func<bool> IsAltatecRunning { get; init; }

        /// <summary>
        /// Resolves the per-tenant activation-sentinel path. Defaults to the
        /// production layout.
        /// </summary>
        internal Func<string, string, string> ActivationFilePathFor { get; init; }

        /// <summary>
        /// Which of the three ALTATEC reply positions a read is happening at.
        /// Logging-only — distinguishes the reader rather than the payload.
        /// </summary>
        internal enum BindReply { UserInRole, AutoLogon, ActivationCheck }

        /// <summary>
        /// The diagnostic name for a normalisation <em>input</em> shape
        /// (BOM / compressed / escaped / CDATA / plain), from the position it arrived at;
        /// <c>null</c> for the ordinary shape.
        /// </summary>
        internal static string? ReplyShapeReason(BindReply reply, AltatecReplyShape shape) =>
            (reply, shape) switch
            {
                (BindReply.UserInRole, AltatecReplyShape.Compressed) => "USERINROLE_REPLY_COMPRESSED",
                (BindReply.UserInRole, AltatecReplyShape.Escaped) => "USERINROLE_REPLY_ESCAPED",
                (BindReply.UserInRole, AltatecReplyShape.Cdata) => "USERINROLE_REPLY_CDATA",
                (BindReply.UserInRole, AltatecReplyShape.Plain) => "USERINROLE_REPLY_PLAIN",
                (BindReply.UserInRole, AltatecReplyShape.Bom) => "USERINROLE_REPLY_BOM",
                (BindReply.AutoLogon, AltatecReplyShape.Compressed) => "AUTOLOGON_REPLY_COMPRESSED",
                (BindReply.AutoLogon, AltatecReplyShape.Escaped) => "AUTOLOGON_REPLY_ESCAPED",
                (BindReply.AutoLogon, AltatecReplyShape.Cdata) => "AUTOLOGON_REPLY_CDATA",
                (BindReply.AutoLogon, AltatecReplyShape.Plain) => "AUTOLOGON_REPLY_PLAIN",
                (BindReply.AutoLogon, AltatecReplyShape.Bom) => "AUTOLOGON_REPLY_BOM",
                (BindReply.ActivationCheck, AltatecReplyShape.Compressed) => "ACTIVATION_REPLY_COMPRESSED",
                (BindReply.ActivationCheck, AltatecReplyShape.Escaped) => "ACTIVATION_REPLY_ESCAPED",
                (BindReply.ActivationCheck, AltatecReplyShape.Cdata) => "ACTIVATION_REPLY_CDATA",
                (BindReply.ActivationCheck, AltatecReplyShape.Plain) => "ACTIVATION_REPLY_PLAIN",
                (BindReply.ActivationCheck, AltatecReplyShape.Bom) => "ACTIVATION_REPLY_BOM",
                _ => null,
            };

        /// <summary>
        /// Used for all three boot replies. A shape that has no entry in ReplyShapeReason's switch
        /// gives null, so that reply is neither logged nor reported.
        /// </summary>
        private void ReportReplyShape(BindReply reply, AltatecReplyShape shape, bool read, int databaseName)
        {
            // For example, (AutoLogon, Escaped) gives "AUTOLOGON_REPLY_ESCAPED". Any pair that is
            // not listed falls to the discard arm and gives null.
            var reason = ReplyShapeReason(reply, shape);
            if (reason is null) return;
            _logger.LogInformation(
                "[AltatecRepository:InitializeWithId] reason={Reason} cdb={Cdb} read={Read} (ALTATEC reply normalised before reading; content not logged)",
                reason, databaseName, read);
            // A read that succeeded is reported as "ok" and a parse that threw is reported as
            // "refused". Both carry the shape reason, and the log line holds only the reason, the
            // database number and the flag, never the reply text.
            ReportBind(read ? "ok" : "refused", reason);
        }

        /// <summary>
        /// Parses one of the three ALTATEC boot replies through <see cref="AltatecReplyText.Normalise"/>
        /// so a BOM / compressed / escaped / CDATA reply is read the same as an ordinary one.
        /// Logs and reports only when the reply arrived in a shape with a diagnostic name.
        /// <paramref name="databaseName"/> is not PHI; the reply content is never logged.
        /// </summary>
        private T ParseBindReply<T>(BindReply reply, string raw, Func<string, T> parse, int databaseName)
        {
            // Normalise returns the text and the shape it detected. The parser only ever sees the
            // normalised text, so callers do not have to unwrap BOM, compressed, escaped or CDATA
            // replies themselves.
            var normalised = AltatecReplyText.Normalise(raw);
            T result;
            try
            {
                // parse is a deserialiser such as AltatecMessage<GetUserInRoleResponse>.FromXml.
                // Its exception is what the catch below sees.
                result = parse(normalised.Text);
            }
            catch
            {
                // Report the shape that actually failed, not a satisfied one.
                ReportReplyShape(reply, normalised.Shape, read: false, databaseName);
                // A bare throw keeps the original stack. InitializeWithId's outer catch then logs
                // the exceptionReason stage that was set before this call.
                throw;
            }
            // Reporting comes after parsing, so a shape is reported as read only once the parser
            // has accepted it.
            ReportReplyShape(reply, normalised.Shape, read: true, databaseName);
            return result;
        }

        /// <summary>
        /// Reads <c>&lt;RequiresAltatecActivation&gt;</c> from an ALTATEC activation-status
        /// reply: a plain <c>true</c>/<c>false</c> string, or an XML reply carrying the
        /// element. <c>null</c> when a plain reply is neither value or the XML cannot be parsed.
        /// </summary>
        internal static bool? ReadRequiresActivation(AltatecReply reply)
        {
            // A plain reply matches only the words true and false, ignoring case. For example,
            // "TRUE" gives true, "False" gives false, and "yes" or an empty string gives null.
            if (reply.Shape == AltatecReplyShape.Plain)
            {
                if (reply.Text.Equals("true", StringComparison.OrdinalIgnoreCase)) return true;
                if (reply.Text.Equals("false", StringComparison.OrdinalIgnoreCase)) return false;
                return null;
            }

            try
            {
                // Any other shape is parsed as XML. The first RequiresAltatecActivation element
                // yields true only when its text is exactly "true", with case counted. A missing
                // element or text such as "True" or "1" yields false, not null.
                return XDocument.Parse(reply.Text).Descendants("RequiresAltatecActivation").FirstOrDefault()?.Value == "true";
            }
            catch (XmlException)
            {
                // Only XmlException is mapped to null. Any other exception reaches the caller,
                // which in InitializeWithId is the outer catch.
                return null;
            }
        }

        /// <summary>
        /// Describes a reply's shape for logging — its length and first non-blank
        /// character — without logging any of its content.
        /// </summary>
        internal static string DescribeReplyShape(string? reply)
        {
            // A null reply is written as "none" so that the log line always has a value.
            if (reply is null)
            {
                return "none";
            }
            // The span trim allocates nothing and reads only leading whitespace. Apart from the
            // first character's code, no content reaches the log.
            var trimmed = reply.AsSpan().TrimStart();
            // Worked example: "   <x" gives "length=5 first=U+003C", "  " gives "length=2 blank",
            // and an empty string gives "length=0 blank".
            return trimmed.IsEmpty
                ? $"length={reply.Length} blank"
                : $"length={reply.Length} first=U+{(int)trimmed[0]:X4}";
        }

        // ============================================
        // 1. Initialisation & Authentication
        // ============================================

        /// <summary>
        /// Boots an ALTATEC session using only an integer CDB: resolves the activation
        /// sentinel, reads the user-in-role GUID from the frame, runs AutoLogon,
        /// checks activation, and issues a session id.
        /// </summary>
        public async Task<Result<VelraTix.Altatec.Entities.Initialise>> InitializeWithId(AltatecSettings settings, int databaseName)
        {
            // Sampled at every exit, so an EXCEPTION line names WHERE the host died —
            // its type and the shape of the reply being parsed — rather than only that
            // it did.
            var exceptionReason = "EXCEPTION";
            // Holds the reply text only while one of the parse steps runs. The catch passes it to
            // DescribeReplyShape, which logs just its length and first character.
            string? replyBeingParsed = null;
            try
            {
                settings.UseConnectionFor(databaseName);
                // The "D" format gives the 36-character hyphenated GUID, lowered here. The same
                // string feeds SecureKey, the sentinel path, LoginId and PersistBoundCdb, so all
                // four stay in agreement.
                var productId = settings.ProductId.ToString("D").ToLower();

                settings.InteropHost = settings.Address;
                // Every interop request below sends this value as ExternalPartyKey, and the frame
                // requests send it as ProductKey.
                settings.SecureKey = Utilities.InsecureHash(productId);
                settings.DatabaseKey = databaseName;
                settings.DatabaseCode = databaseName.ToString();
                // IsActivated is cleared before the file check sets it again, and CompressData is
                // set to true for this session.
                settings.IsActivated = false;
                settings.CompressData = true;

                // The per-product, per-CDB sentinel path. The branches below check this exact
                // path, and it is later created, deleted or left alone.
                var activationPath = ActivationFilePathFor(productId, databaseName.ToString());

                // IsActivated is a file-existence check only.
                settings.IsActivated = File.Exists(activationPath);

                // The log records only whether the sentinel exists. The activation state comes
                // from the file alone until the activation check below.
                _logger.LogInformation(
                    "[AltatecRepository:InitializeWithId] begin cdb={Cdb} productId={ProductId} sentinelExists={SentinelExists}",
                    databaseName, productId, settings.IsActivated);

                // Early Ok returns hand back this object unchanged, with an empty-GUID SessionId
                // and Outcome "1". Only the full path at the end replaces it with a fresh GUID and
                // Outcome "4".
                var response = new VelraTix.Altatec.Entities.Initialise
                {
                    Code = databaseName,
                    Product = "PrivoFen API",
                    Version = "2.1",
                    LoginId = productId,
                    Error = string.Empty,
                    Outcome = "1",
                    SessionId = Guid.Empty.ToString(),
                };

                // The live call needs ALTATEC Web running on the host.
                if (!IsAltatecRunning())
                {
                    // With a sentinel on disk, a missing process still returns Ok without sending
                    // anything. settings keeps whatever security keys and user earlier calls left
                    // in it.
                    if (settings.IsActivated)
                    {
                        _logger.LogInformation(
                            "[AltatecRepository:InitializeWithId] result=OK reason={Reason} cdb={Cdb} (ALTATEC process not detected; reusing existing activation sentinel)",
                            "PROCESS_NOT_RUNNING_SENTINEL_PRESENT", databaseName);
                        ReportBind("ok", "PROCESS_NOT_RUNNING_SENTINEL_PRESENT");
                        return Result<VelraTix.Altatec.Entities.Initialise>.Ok(response);
                    }

                    // With neither a process nor a sentinel, the call fails with the typed
                    // AltatecProcessNotRunningError, so callers can tell this state apart from
                    // other failures.
                    _logger.LogWarning(
                        "[AltatecRepository:InitializeWithId] result=FAIL reason={Reason} cdb={Cdb} (no PrivoFen process in this session and no activation sentinel)",
                        "ALTATEC_NOT_RUNNING", databaseName);
                    ReportBind("unavailable", "ALTATEC_NOT_RUNNING");
                    return Result<VelraTix.Altatec.Entities.Initialise>.Fail(new AltatecProcessNotRunningError());
                }

                // The user-in-role GUID lives in the frame reply; an empty result is the
                // same state a signed-out ALTATEC returns.
                var userInRoleRequest = new GetUserInRoleRequest
                {
                    ApiVersion = settings.AltatecVersion,
                    ProductKey = settings.SecureKey,
                };

                // The stage label changes around every send and parse. For example, if FromXml
                // throws, the catch logs EXCEPTION_FRAME_USERINROLE_PARSE along with the frame
                // reply's shape.
                exceptionReason = "EXCEPTION_FRAME_USERINROLE_SEND";
                // No cancellation token is passed, so this frame read waits as long as the frame
                // client allows.
                var frameXml = await _frameClient.SendAsync(userInRoleRequest.ToString());
                exceptionReason = "EXCEPTION_FRAME_USERINROLE_PARSE";
                replyBeingParsed = frameXml;
                var frame = ParseBindReply(BindReply.UserInRole, frameXml, AltatecMessage<GetUserInRoleResponse>.FromXml, databaseName);
                // The labels go back to the generic values as soon as parsing ends. An exception
                // that follows is then not blamed on this reply.
                exceptionReason = "EXCEPTION";
                replyBeingParsed = null;
                // IsError means the frame sent back an error message, which is not the same as a
                // reply with no user in it.
                if (frame.IsError)
                {
                    _logger.LogWarning(
                        "[AltatecRepository:InitializeWithId] result=FAIL reason={Reason} cdb={Cdb} detail={Detail}",
                        "FRAME_USERINROLE_ERROR", databaseName, frame.ErrorDescription);
                    ReportBind("unavailable", "FRAME_USERINROLE_ERROR");
                    // Falls back to a fixed message when the frame gave no ErrorDescription.
                    return Result<VelraTix.Altatec.Entities.Initialise>.Fail(frame.ErrorDescription ?? "Frame messaging failed");
                }

                // A missing, unparseable or empty GUID counts as no user in role. With a sentinel
                // the call returns Ok as described above; without one it fails with
                // AltatecUserNotResolvedError.
                if (!Guid.TryParse(frame.UserInRoleGuid, out var userInRoleGuid) || userInRoleGuid == Guid.Empty)
                {
                    if (settings.IsActivated)
                    {
                        _logger.LogInformation(
                            "[AltatecRepository:InitializeWithId] result=OK reason={Reason} cdb={Cdb} (frame returned no logged-in user-in-role; reusing existing activation sentinel)",
                            "NO_USERINROLE_SENTINEL_PRESENT", databaseName);
                        ReportBind("ok", "NO_USERINROLE_SENTINEL_PRESENT");
                        return Result<VelraTix.Altatec.Entities.Initialise>.Ok(response);
                    }

                    _logger.LogWarning(
                        "[AltatecRepository:InitializeWithId] result=FAIL reason={Reason} cdb={Cdb} (frame returned no logged-in user-in-role and no activation sentinel)",
                        "NO_USERINROLE", databaseName);
                    ReportBind("unavailable", "NO_USERINROLE");
                    return Result<VelraTix.Altatec.Entities.Initialise>.Fail(new AltatecUserNotResolvedError());
                }

                // Stored before AutoLogon because the activation check request further down reads
                // settings.UserInRoleGuid, not the local value.
                settings.UserInRoleGuid = userInRoleGuid;

                // AutoLogon identifies the caller by CDB, the user-in-role GUID from the frame and
                // the derived secure key.
                var autoLogonRequest = new AutoLogonRequest
                {
                    Cdb = databaseName.ToString(),
                    UserGuid = userInRoleGuid.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                };

                exceptionReason = "EXCEPTION_AUTOLOGON_SEND";
                var autoLogon = await _interopClient.SendAsync(autoLogonRequest);
                exceptionReason = "EXCEPTION";
                // Outcome "2" is checked first so that it gets its own AUTOLOGON_ACCESS_DENIED
                // reason and message, whatever IsSuccess says.
                if (autoLogon.Outcome == "2")
                {
                    _logger.LogWarning(
                        "[AltatecRepository:InitializeWithId] result=FAIL reason={Reason} cdb={Cdb} userInRole={UserInRole}",
                        "AUTOLOGON_ACCESS_DENIED", databaseName, userInRoleGuid);
                    ReportBind("refused", "AUTOLOGON_ACCESS_DENIED");
                    return Result<VelraTix.Altatec.Entities.Initialise>.Fail("AutoLogon failed: unmatched supplier ID");
                }

                // Any unsuccessful reply fails here, and so does Outcome "3" even when IsSuccess
                // is true. ExtendedDetail, when present, becomes the failure text.
                if (!autoLogon.IsSuccess || autoLogon.Outcome == "3")
                {
                    _logger.LogWarning(
                        "[AltatecRepository:InitializeWithId] result=FAIL reason={Reason} cdb={Cdb} outcome={Outcome} detail={Detail}",
                        "AUTOLOGON_FAILED", databaseName, autoLogon.Outcome, autoLogon.ExtendedDetail);
                    ReportBind("refused", "AUTOLOGON_FAILED");
                    return Result<VelraTix.Altatec.Entities.Initialise>.Fail(autoLogon.ExtendedDetail
                        ?? "The logged on PrivoFen user does not have the access rights to use the PartnerAPI");
                }

                // Only a successful Outcome "4" is parsed. A successful reply with another outcome
                // skips this block, and the session check further down then sees whatever security
                // keys and user settings already held.
                if (autoLogon.IsSuccess && autoLogon.Outcome == "4")
                {
                    exceptionReason = "EXCEPTION_AUTOLOGON_PARSE";
                    replyBeingParsed = autoLogon.Content;
                    // Stage labels are set around this parse for the same reason as for the frame
                    // reply.
                    var autoLogonResponse = ParseBindReply(BindReply.AutoLogon, autoLogon.Content, AltatecMessage<AutoLogonResponse>.FromXml, databaseName);
                    exceptionReason = "EXCEPTION";
                    replyBeingParsed = null;

                    // The key list is replaced as a whole. Every later security-key gate in this
                    // class reads this list.
                    settings.SecurityKeys = autoLogonResponse.SecurityKeys;
                    var user = autoLogonResponse.User;
                    // A reply without a User leaves settings.CurrentUser as it was. A User whose
                    // GUID cannot be parsed is stored with Guid.Empty.
                    if (user is not null)
                    {
                        settings.CurrentUser = new AltatecUser
                        {
                            UserLoginName = user.UserLoginName ?? string.Empty,
                            UserInRoleId = user.UserInRoleId,
                            UserInRoleRoleProfileId = user.UserInRoleRoleProfileId,
                            UserInRoleGuid = Guid.TryParse(user.UserInRoleGuid, out var uigGuid) ? uigGuid : Guid.Empty,
                            UserDisplayName = user.UserDisplayName ?? string.Empty,
                        };
                    }

                    // An AutoLogon whose Outcome is 4 (Success) carries the authenticated
                    // session — the security keys and the active user.
                    _logger.LogInformation(
                        "[AltatecRepository:InitializeWithId] reason={Reason} cdb={Cdb} hasUserList={HasUserList} securityKeyCount={SecurityKeyCount}",
                        "AUTOLOGON_OK",
                        databaseName,
                        autoLogonResponse.User is not null,
                        settings.SecurityKeys.Count);
                }

                // The activation check runs only when no sentinel was found. A bind with a
                // sentinel goes straight to the session check.
                if (!settings.IsActivated)
                {
                    // CDB is not yet activated. Ask the interop layer whether
                    // ALTATEC requires explicit activation for this CDB/user pair.
                    var activationCheck = new RequirePrivoFenActivationRequest
                    {
                        Cdb = databaseName.ToString(),
                        UserGuid = settings.UserInRoleGuid.ToString(),
                        ExternalPartyKey = settings.SecureKey,
                    };

                    exceptionReason = "EXCEPTION_ACTIVATION_CHECK_SEND";
                    // This send, like the AutoLogon send, passes no cancellation token.
                    var checkResponse = await _interopClient.SendAsync(activationCheck);
                    exceptionReason = "EXCEPTION";
                    // A failed send stops the bind. Only a successful reply goes on to be read.
                    if (!checkResponse.IsSuccess)
                    {
                        _logger.LogWarning(
                            "[AltatecRepository:InitializeWithId] result=FAIL reason={Reason} cdb={Cdb} detail={Detail}",
                            "ACTIVATION_CHECK_FAILED", databaseName, checkResponse.ExtendedDetail);
                        ReportBind("refused", "ACTIVATION_CHECK_FAILED");
                        return Result<VelraTix.Altatec.Entities.Initialise>.Fail(checkResponse.ExtendedDetail ?? "Unable to check activation status");
                    }

                    exceptionReason = "EXCEPTION_ACTIVATION_CHECK_PARSE";
                    replyBeingParsed = checkResponse.Content;
                    // The reply is normalised directly rather than through ParseBindReply because
                    // ReadRequiresActivation returns null instead of throwing, so the shape report
                    // below needs the HasValue flag.
                    var checkReply = AltatecReplyText.Normalise(checkResponse.Content);
                    var requiresActivation = ReadRequiresActivation(checkReply);
                    // A reply that could not be read is reported as refused with its shape reason,
                    // when that shape has one.
                    ReportReplyShape(BindReply.ActivationCheck, checkReply.Shape, read: requiresActivation.HasValue, databaseName);
                    // A reply that could not be read is logged and reported but does not fail the
                    // bind. The next line turns it into "activation required".
                    if (requiresActivation is null)
                    {
                        _logger.LogWarning(
                            "[AltatecRepository:InitializeWithId] reason={Reason} cdb={Cdb} reply={ReplyShape} (activation check reply could not be read; treating as activation required)",
                            "ACTIVATION_CHECK_UNREADABLE", databaseName, DescribeReplyShape(checkResponse.Content));
                        ReportBind("refused", "ACTIVATION_CHECK_UNREADABLE");
                    }
                    // Null becomes true, so an unreadable reply takes the silent-activation path
                    // rather than creating a sentinel.
                    var requiresActivationValue = requiresActivation ?? true;
                    exceptionReason = "EXCEPTION";
                    replyBeingParsed = null;
                    _logger.LogInformation(
                        "[AltatecRepository:InitializeWithId] reason={Reason} cdb={Cdb} requiresActivation={RequiresActivation}",
                        "ACTIVATION_CHECK_OK", databaseName, requiresActivationValue);

                    if (requiresActivationValue)
                    {
                        // Succeeds only when settings.CurrentUser is set, which normally comes
                        // from the AutoLogon block above. On success it writes the sentinel and
                        // sets IsActivated.
                        var silentActivation = await SetProductAccessSilently(settings, databaseName, activationPath);
                        if (!silentActivation.IsSuccess)
                        {
                            _logger.LogWarning(
                                "[AltatecRepository:InitializeWithId] result=FAIL reason={Reason} cdb={Cdb} detail={Detail}",
                                "SILENT_ACTIVATION_FAILED", databaseName, silentActivation.Error?.Message);
                            ReportBind("refused", "SILENT_ACTIVATION_FAILED");
                            return Result<VelraTix.Altatec.Entities.Initialise>.Fail(silentActivation.Error);
                        }
                    }
                    else
                    {
                        // When activation is not required, the sentinel is written straight away
                        // and the bind continues to the session check.
                        Utilities.CreateActivationFile(activationPath);
                        settings.IsActivated = true;
                        _logger.LogInformation(
                            "[AltatecRepository:InitializeWithId] reason={Reason} cdb={Cdb} (ALTATEC reports activation not required; sentinel created)",
                            "ACTIVATION_NOT_REQUIRED", databaseName);
                        ReportBind("ok", "ACTIVATION_NOT_REQUIRED");
                    }
                }

                // This gate applies to every path that reaches it, including a sentinel just
                // written. For example, Outcome "4" with a user but zero security keys deletes the
                // sentinel and fails with AltatecActivationRequiredError.
                if (settings.CurrentUser is null || settings.SecurityKeys.Count == 0)
                {
                    // The sentinel on disk is only a cache; AutoLogon returned no
                    // authenticated session, so it must not survive this state.
                    InvalidateActivationSentinel(settings, activationPath);

                    // Fail rather than minting a synthetic session.
                    _logger.LogWarning(
                        "[AltatecRepository:InitializeWithId] result=FAIL reason={Reason} cdb={Cdb} hasUser={HasUser} securityKeyCount={SecurityKeyCount} (AutoLogon returned no authenticated session; stale activation sentinel invalidated)",
                        "NO_AUTHENTICATED_SESSION",
                        databaseName,
                        settings.CurrentUser is not null,
                        settings.SecurityKeys.Count);
                    ReportBind("refused", "NO_AUTHENTICATED_SESSION");
                    return Result<VelraTix.Altatec.Entities.Initialise>.Fail(new AltatecActivationRequiredError());
                }

                // The session id is a fresh random GUID that only this code issues. It is stored
                // on settings so later calls share it.
                response.SessionId = Guid.NewGuid().ToString();
                response.Outcome = "4";
                settings.SessionId = response.SessionId;
                // Runs only after a fully authenticated bind, never on the early Ok returns.
                Utilities.PersistBoundCdb(productId, databaseName);

                _logger.LogInformation(
                    "[AltatecRepository:InitializeWithId] result=OK reason={Reason} cdb={Cdb} sessionId={SessionId} isActivated={IsActivated} hasUser={HasUser} securityKeyCount={SecurityKeyCount}",
                    "INITIALISED", databaseName, response.SessionId, settings.IsActivated,
                    settings.CurrentUser is not null, settings.SecurityKeys.Count);
                ReportBind("ok", "INITIALISED");
                return Result<VelraTix.Altatec.Entities.Initialise>.Ok(response);
            }
            catch (Exception ex)
            {
                // The stage label and reply shape show where the failure happened. The reply text
                // itself is never logged.
                _logger.LogError(ex,
                    "[AltatecRepository:InitializeWithId] result=FAIL reason={Reason} cdb={Cdb} exceptionType={ExceptionType} reply={ReplyShape}",
                    exceptionReason, databaseName,
                    ex.GetType().Name, DescribeReplyShape(replyBeingParsed));
                ReportBind("host_error", exceptionReason);
                // Exceptions become failures carrying the exception message, so this method does
                // not throw to its caller.
                return Result<VelraTix.Altatec.Entities.Initialise>.Fail(ex.Message);
            }
        }

        /// <summary>
        /// The silent-activation path. When ALTATEC requires activation and AutoLogon
        /// returned a user, the activation sentinel is minted from that AutoLogon
        /// identity; without a user, credential activation is required.
        /// </summary>
        internal async Task<Result<Unit>> SetProductAccessSilently(AltatecSettings settings, int databaseName, string activationPath)
        {
            // Reads the user that the AutoLogon parse (or an earlier logon) stored. The silent
            // path depends on that step having filled it.
            var autoLogonUser = settings.CurrentUser;
            if (autoLogonUser is null)
            {
                // Without a user nothing is written and the caller gets
                // AltatecActivationRequiredError. InitializeWithId passes this error straight on.
                _logger.LogWarning(
                    "[AltatecRepository:SetProductAccessSilently] result=FAIL reason={Reason} cdb={Cdb} (ALTATEC requires product activation and AutoLogon returned no user to mint silently — EMAS credential activation required)",
                    "ALTATEC_ACTIVATION_REQUIRED", databaseName);
                ReportBind("refused", "ALTATEC_ACTIVATION_REQUIRED");
                return Result<Unit>.Fail(new AltatecActivationRequiredError());
            }

            // The sentinel is written to the path computed in InitializeWithId, so the next bind
            // finds it with File.Exists.
            Utilities.CreateActivationFile(activationPath);
            settings.IsActivated = true;

            _logger.LogInformation(
                "[AltatecRepository:SetProductAccessSilently] result=OK reason={Reason} cdb={Cdb} user={User} (sentinel minted from AutoLogon identity)",
                "SILENT_ACTIVATION_MINTED", databaseName, autoLogonUser.UserLoginName);
            ReportBind("ok", "SILENT_ACTIVATION_MINTED");
            return Result<Unit>.Ok();
        }

        /// <summary>
        /// Drops a CDB's activation sentinel when ALTATEC has proved the session is not
        /// open. The sentinel on disk is only a cache; deleting it makes the
        /// <em>next</em> bind take the not-activated path. Best effort — a sentinel
        /// that cannot be removed is left in place.
        /// </summary>
        internal static void InvalidateActivationSentinel(AltatecSettings settings, string activationPath)
        {
            // The flag is cleared before the delete, so settings reports not activated even when
            // the delete fails.
            settings.IsActivated = false;
            try
            {
                // The existence check avoids a needless delete, and the empty catch keeps a file
                // that is locked or protected from stopping the failure path.
                if (File.Exists(activationPath)) File.Delete(activationPath);
            }
            catch { /* the sentinel is a cache; a failed delete is tolerated */ }
        }

        /// <summary>
        /// Activates the product with password credentials: AuthenticateExternalUser,
        /// followed by AddAPIUser when the access set is not yet granted, then writes
        /// the activation sentinel.
        /// </summary>
        public async Task<Result<Unit>> Activate(AltatecSettings settings, ActivationCredentials credentials)
        {
            try
            {
                // Only password credentials are supported.
                if (credentials is not PasswordCredentials pw)
                {
                    // Any credentials type other than PasswordCredentials returns this failure
                    // before anything is sent.
                    return Result<Unit>.Fail("Smart card activation is not yet supported");
                }

                // One encrypted value is computed and reused for both AuthenticateExternalUser and
                // AddAPIUser.
                var encryptedPassword = Utilities.EncryptPassword(pw.Password);

                // A missing DatabaseKey is sent as CDB "0". The sentinel path at the end of this
                // method uses the same fallback.
                var espRequest = new AuthenticateExternalUserRequest
                {
                    Username = pw.Username,
                    Password = encryptedPassword,
                    Cdb = settings.DatabaseKey?.ToString() ?? "0",
                    ExternalPartyKey = settings.SecureKey,
                    ValidateAltatecUser = "false",
                };

                // No cancellation token is available to this method, so the send runs to
                // completion.
                var espResponse = await _interopClient.SendAsync(espRequest);

                // Three conditions count as rejection: an unsuccessful reply, Outcome "3", or a
                // blank Content. A blank Content fails here so that XDocument.Parse never sees an
                // empty string.
                if (!espResponse.IsSuccess || espResponse.Outcome == "3"
                    || string.IsNullOrWhiteSpace(espResponse.Content))
                {
                    _logger.LogWarning(
                        "[AltatecRepository:Activate] result=FAIL reason={Reason} cdb={Cdb} outcome={Outcome} hasContent={HasContent}",
                        "AUTH_REJECTED", settings.DatabaseKey, espResponse.Outcome, !string.IsNullOrWhiteSpace(espResponse.Content));
                    // The log holds the outcome and whether there was content. The user-facing
                    // text comes from ActivationAuthFailureMessage.
                    return Result<Unit>.Fail(ActivationAuthFailureMessage(espResponse));
                }

                // Malformed XML throws here. The catch at the end of the method returns the
                // exception message.
                var espDoc = XDocument.Parse(espResponse.Content);
                // Takes the first AccessSet and first UserInRoleId anywhere in the reply. A
                // missing or non-numeric UserInRoleId becomes 0.
                var accessSet = espDoc.Descendants("AccessSet").FirstOrDefault()?.Value;
                var userInRoleId = int.TryParse(
                    espDoc.Descendants("UserInRoleId").FirstOrDefault()?.Value, out var uirId) ? uirId : 0;

                // Any value other than "1", including a missing element, leads to AddAPIUser. With
                // "1" the registration step is skipped.
                if (accessSet != "1")
                {
                    var addUserRequest = new AddApiUserRequest
                    {
                        Username = pw.Username,
                        Password = encryptedPassword,
                        Cdb = settings.DatabaseKey?.ToString() ?? "0",
                        UserInRoleId = userInRoleId,
                        ExternalPartyKey = settings.SecureKey,
                    };

                    // A failed registration stops the method before the sentinel is written, so
                    // IsActivated stays as it was.
                    var addUserResponse = await _interopClient.SendAsync(addUserRequest);
                    if (!addUserResponse.IsSuccess)
                    {
                        // Falls back to a fixed message when the reply has no ExtendedDetail.
                        return Result<Unit>.Fail(addUserResponse.ExtendedDetail ?? "Product registration failed");
                    }
                }

                // Activation sentinel files are per product id and CDB.
                var activationDir = $"{settings.ProductId:D}".ToLower();
                // Uses Utilities.ActivationFilePath directly rather than the ActivationFilePathFor
                // property. The lowercase "D" product id and the CDB string match the default
                // layout that InitializeWithId checks.
                Utilities.CreateActivationFile(
                    Utilities.ActivationFilePath(activationDir, settings.DatabaseKey?.ToString() ?? "0"));
                // Set only after the sentinel call returns. If that call throws, the catch returns
                // a failure and the flag keeps its old value.
                settings.IsActivated = true;

                return Result<Unit>.Ok();
            }
            catch (Exception ex)
            {
                return Result<Unit>.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Maps supplier authentication failures to the message the user sees next.
        /// </summary>
        private static string ActivationAuthFailureMessage(EwdsResponse ewds)
        {
            // Supplier detail is shown only when it carries real text.
            var detail = ewds.ExtendedDetail;
            if (!string.IsNullOrWhiteSpace(detail)
                && !detail.Equals("No error", StringComparison.OrdinalIgnoreCase))
            {
                // For example, "Invalid password" is returned as it stands. A null, blank or "No
                // error" detail (case ignored) falls through to the generic credentials message.
                return detail;
            }

            return "ALTATEC rejected the Partner API credentials. Check the username and Partner API password.";
        }

        /// <summary>
        /// Logs on with a username and Partner Product password through
        /// AuthenticateExternalUser and stores the returned security keys and user.
        /// </summary>
        public async Task<Result<Unit>> Logon(AltatecSettings settings, string username, string password)
        {
            try
            {
                // Only trailing whitespace is removed, so "user1 " becomes "user1" and leading
                // spaces stay. A null username becomes empty and fails the next check.
                username = (username ?? string.Empty).TrimEnd();
                // The password is not trimmed; only null or empty fails here. Either check failing
                // returns before any request is built.
                if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
                {
                    return Result<Unit>.Fail("Missing Username or Password - Please use your Username and Partner Product Password");
                }

                // A missing DatabaseKey throws here. The catch below returns "CDB not set; call
                // Initialise first" as the failure text.
                var cdb = settings.DatabaseKey ?? throw new InvalidOperationException("CDB not set; call Initialise first");

                var request = new AuthenticateExternalUserRequest
                {
                    Username = username,
                    Password = Utilities.EncryptPassword(password),
                    Cdb = cdb.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                    ValidateAltatecUser = "false",
                };

                var ewds = await _interopClient.SendAsync(request);

                // Fails on an unsuccessful reply or Outcome "3". Any other outcome goes on to be
                // parsed.
                if (!ewds.IsSuccess || ewds.Outcome == "3")
                {
                    return Result<Unit>.Fail(ewds.ExtendedDetail ?? "Logon failed");
                }

                // The logon reply is parsed with the AutoLogon response shape, so a successful
                // logon fills settings the same way AutoLogon does during the bind.
                var response = AltatecMessage<AutoLogonResponse>.FromXml(ewds.Content);
                // The keys are replaced even when the reply has no User element.
                settings.SecurityKeys = response.SecurityKeys;
                var user = response.User;
                if (user is not null)
                {
                    // The GUID is written to settings and copied into CurrentUser, so later
                    // requests that read settings.UserInRoleGuid act as the logged-on user. An
                    // unparseable GUID becomes Guid.Empty.
                    settings.UserInRoleGuid = Guid.TryParse(user.UserInRoleGuid, out var logonGuid) ? logonGuid : Guid.Empty;
                    settings.CurrentUser = new AltatecUser
                    {
                        UserLoginName = user.UserLoginName ?? string.Empty,
                        UserInRoleId = user.UserInRoleId,
                        UserInRoleRoleProfileId = user.UserInRoleRoleProfileId,
                        UserInRoleGuid = settings.UserInRoleGuid,
                        UserDisplayName = user.UserDisplayName ?? string.Empty,
                    };
                }

                return Result<Unit>.Ok();
            }
            catch (Exception ex)
            {
                return Result<Unit>.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Calls <c>GetOrganisation</c> over the Partner API interop path and parses the
        /// organisation plus the current user's staff record.
        /// </summary>
        public async Task<Result<Entities.Organisation>> GetOrganisation(AltatecSettings settings)
        {
            try
            {
                // Either of the two keys grants access. The raw overload below applies the same
                // check.
                var hasOrgAccess = settings.SecurityKeys.Contains("CONFIG_VIEW_ORGANISATIONS")
                    || settings.SecurityKeys.Contains("VIEW_DETAILED_CARERECORD");
                if (!hasOrgAccess)
                {
                    return Result<Entities.Organisation>.Fail("Insufficient access rights to retrieve organisation data");
                }

                var request = new GetOrganisationRequest
                {
                    UserGuid = settings.UserInRoleGuid.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                };

                // No cancellation token is accepted by this method.
                var ewds = await _interopClient.SendAsync(request);
                if (!ewds.IsSuccess)
                {
                    return Result<Entities.Organisation>.Fail(ewds.ExtendedDetail ?? "GetOrganisation failed");
                }

                // ParseFirst returns the contract-level organisation and the system-specific
                // organisation and staff records. settings is passed in as well.
                var (org, altatecOrg, altatecStaff) = GetOrganisationResponse.ParseFirst(ewds.Content, settings);
                // Only the contract-level organisation is checked for null. The other two parts
                // are stored only when it is present.
                if (org is null)
                {
                    return Result<Entities.Organisation>.Fail("No organisation data returned");
                }

                // Stored for later calls. Nothing else shown in this class sets these two
                // properties.
                settings.Organisation = altatecOrg;
                settings.CurrentUserDetails = altatecStaff;

                return Result<Entities.Organisation>.Ok(org);
            }
            catch (Exception ex)
            {
                return Result<Entities.Organisation>.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Raw XML companion to GetOrganisation — returns the entire GetOrganisation
        /// XML payload. Same security-key gate as GetOrganisation.
        /// </summary>
        public async Task<Result<string>> GetOrganisation(AltatecSettings settings, bool raw)
        {
            try
            {
                // Applies the same two-key check as the parsed overload. The content is returned
                // unparsed, and settings is not updated.
                var hasOrgAccess = settings.SecurityKeys.Contains("CONFIG_VIEW_ORGANISATIONS")
                    || settings.SecurityKeys.Contains("VIEW_DETAILED_CARERECORD");
                if (!hasOrgAccess)
                {
                    return Result<string>.Fail("Insufficient access rights to retrieve organisation data");
                }

                var request = new GetOrganisationRequest
                {
                    UserGuid = settings.UserInRoleGuid.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                };

                var ewds = await _interopClient.SendAsync(request);
                if (!ewds.IsSuccess)
                {
                    return Result<string>.Fail(ewds.ExtendedDetail ?? "GetOrganisation failed");
                }

                // Content is returned as received, with no XML validation.
                return Result<string>.Ok(ewds.Content);
            }
            catch (Exception ex)
            {
                return Result<string>.Fail(ex.Message);
            }
        }

        // ============================================
        // 2. Patient Context
        // ============================================

        /// <summary>
        /// Frame-path GetCurrentPatient → GetPatientDemographics chain. Caches the
        /// resolved patient DBID as <c>settings.CurrentPatientDbId</c> so other reads
        /// can target it without a fresh round-trip.
        /// </summary>
        public async Task<Result<Entities.AltatecPatient>> GetCurrentPatient(AltatecSettings settings, CancellationToken ct = default)
        {
            try
            {
                // The frame request carries ApiVersion and ProductKey, not the user GUID that
                // interop requests carry.
                var gcpRequest = new GetCurrentPatientRequest
                {
                    ApiVersion = settings.AltatecVersion,
                    ProductKey = settings.SecureKey,
                };

                // The caller's token goes to the frame send, so a cancelled caller ends in the
                // deadline catch below.
                var gcpResponse = AltatecMessage<GetCurrentPatientResponse>.FromXml(
                    await _frameClient.SendAsync(gcpRequest.ToString(), ct));

                // A frame error message fails the call, with a fixed text when the frame gave
                // none.
                if (gcpResponse.IsError)
                {
                    return Result<Entities.AltatecPatient>.Fail(gcpResponse.ErrorDescription ?? "Failed to retrieve current patient ID");
                }

                // TryGetPatientId failing means no patient is open. Callers receive the typed
                // AltatecNoPatientSelectedError rather than a message string.
                if (!gcpResponse.TryGetPatientId(out var patientId))
                {
                    // The frame did answer, and the answer is that no patient is open — a
                    // state the caller acts on, so it travels as a typed error.
                    return Result<Entities.AltatecPatient>.Fail(new AltatecNoPatientSelectedError());
                }

                // The key is checked only after the frame has named a patient, so with no patient
                // open the no-patient error wins over a missing PATIENT_FIND.
                if (!settings.SecurityKeys.Contains("PATIENT_FIND"))
                {
                    return Result<Entities.AltatecPatient>.Fail("Insufficient access rights to retrieve patient demographics");
                }

                // The id is cached before the demographics call, so a failed or empty demographics
                // read still leaves CurrentPatientDbId set for id-less calls.
                settings.CurrentPatientDbId = patientId;

                var gpdRequest = new GetPatientDemographicsRequest
                {
                    PatientNumber = patientId,
                    UserGuid = settings.UserInRoleGuid.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                };

                // The demographics read uses the same token as the frame read.
                var gpdEwds = await _interopClient.SendAsync(gpdRequest, ct);
                if (!gpdEwds.IsSuccess)
                {
                    return Result<Entities.AltatecPatient>.Fail(gpdEwds.ExtendedDetail ?? "GetPatientDemographics failed");
                }

                // The parser receives the id so the result is tied to the requested patient. A
                // null result becomes a failure, not an empty patient.
                var patient = GetPatientDemographicsResponse.Parse(gpdEwds.Content, patientId);

                return patient is not null
                    ? Result<Entities.AltatecPatient>.Ok(patient)
                    : Result<Entities.AltatecPatient>.Fail("No patient demographic data returned");
            }
            catch (OperationCanceledException) when (ct.IsCancellationRequested)
            {
                // Only a cancellation of the caller's own token maps to the deadline message. Any
                // other cancellation falls to the generic catch and returns its message.
                return Result<Entities.AltatecPatient>.Fail("ALTATEC did not answer before the caller's deadline");
            }
            catch (Exception ex)
            {
                return Result<Entities.AltatecPatient>.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Interop: <c>StaffAdmin.GetUserByID</c> for the given user-in-role id.
        /// </summary>
        public async Task<Result<AltatecStaff>> GetUserById(AltatecSettings settings, int userInRoleId, CancellationToken ct = default)
        {
            try
            {
                // No security-key check is made here, unlike the patient calls. The request looks
                // up the id the caller names.
                var request = new GetUserByIdRequest
                {
                    UserInRoleId = userInRoleId,
                    UserGuid = settings.UserInRoleGuid.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                };

                // The caller's token goes through to the interop send.
                var ewds = await _interopClient.SendAsync(request, ct);
                if (!ewds.IsSuccess)
                {
                    return Result<AltatecStaff>.Fail(ewds.ExtendedDetail ?? "GetUserByID failed");
                }

                // A null parse result becomes "No user data returned".
                var staff = GetUserByIdResponse.Parse(ewds.Content);

                return staff is not null
                    ? Result<AltatecStaff>.Ok(staff)
                    : Result<AltatecStaff>.Fail("No user data returned");
            }
            catch (Exception ex)
            {
                return Result<AltatecStaff>.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Interop: <c>PatientAPI.GetClinicalEvents</c>, returned as raw XML. The
        /// default <c>days</c> is 180.
        /// </summary>
        public async Task<Result<string>> GetEvents(AltatecSettings settings, int patientID, bool raw, int days = 180, CancellationToken ct = default)
        {
            try
            {
                // The raw and typed overloads share the VIEW_CARERECORD_SUMMARY gate and the same
                // request. days is passed through unchecked.
                if (!settings.SecurityKeys.Contains("VIEW_CARERECORD_SUMMARY"))
                {
                    return Result<string>.Fail("Insufficient access rights to retrieve clinical events");
                }

                var request = new GetClinicalEventsRequest
                {
                    PatientNumber = patientID,
                    NoOfDays = days,
                    UserGuid = settings.UserInRoleGuid.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                };

                var ewds = await _interopClient.SendAsync(request, ct);
                if (!ewds.IsSuccess)
                {
                    return Result<string>.Fail(ewds.ExtendedDetail ?? "GetEvents failed");
                }

                // The raw overload returns Content unchanged.
                return Result<string>.Ok(ewds.Content);
            }
            catch (Exception ex)
            {
                return Result<string>.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Typed overload — same wire call as the raw GetEvents, but parses the reply
        /// into structured events.
        /// </summary>
        public async Task<Result<AltatecEventsResult>> GetEvents(AltatecSettings settings, int patientID, int days = 180, CancellationToken ct = default)
        {
            try
            {
                // Same gate and request as the raw overload. Only the parsing of the reply
                // differs.
                if (!settings.SecurityKeys.Contains("VIEW_CARERECORD_SUMMARY"))
                {
                    return Result<AltatecEventsResult>.Fail("Insufficient access rights to retrieve clinical events");
                }

                var request = new GetClinicalEventsRequest
                {
                    PatientNumber = patientID,
                    NoOfDays = days,
                    UserGuid = settings.UserInRoleGuid.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                };

                var ewds = await _interopClient.SendAsync(request, ct);
                if (!ewds.IsSuccess)
                {
                    return Result<AltatecEventsResult>.Fail(ewds.ExtendedDetail ?? "GetClinicalEvents failed");
                }

                // days is passed to the parser along with the content, so the result can report
                // the window that was asked for.
                return Result<AltatecEventsResult>.Ok(GetClinicalEventsResponse.Parse(ewds.Content, days));
            }
            catch (Exception ex)
            {
                return Result<AltatecEventsResult>.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Convenience overload that resolves patientId from <c>settings.CurrentPatientDbId</c>.
        /// The caller must have called <see cref="GetCurrentPatient"/> first; otherwise this
        /// fails with a clear "no patient loaded" message rather than a generic null-reference.
        /// </summary>
        public Task<Result<IReadOnlyList<AltatecMedication>>> GetMedications(
            AltatecSettings settings, int days = 180, CancellationToken ct = default)
        {
            // A null CurrentPatientDbId returns an already-finished failed task. No request is
            // built and no exception is raised.
            if (settings.CurrentPatientDbId is not { } patientId)
            {
                return Task.FromResult(
                    Result<IReadOnlyList<AltatecMedication>>.Fail("No patient loaded; call GetCurrentPatient first"));
            }
            // The explicit overload still rejects cached ids that are zero or negative.
            return GetMedications(settings, patientId, days, ct);
        }

        /// <summary>
        /// Interop: <c>PatientAPI.GetMedications</c>.
        /// </summary>
        public async Task<Result<IReadOnlyList<AltatecMedication>>> GetMedications(
            AltatecSettings settings, int patientId, int days, CancellationToken ct = default)
        {
            try
            {
                // Non-positive ids fail before the key check, so GetMedications(settings, 0, 30)
                // reports the id problem even without VIEW_CARERECORD_SUMMARY.
                if (patientId <= 0)
                {
                    return Result<IReadOnlyList<AltatecMedication>>.Fail(
                        "GetMedications: patientId must be a positive ALTATEC DBID");
                }
                if (!settings.SecurityKeys.Contains("VIEW_CARERECORD_SUMMARY"))
                {
                    return Result<IReadOnlyList<AltatecMedication>>.Fail(
                        "Insufficient access rights to retrieve medications");
                }

                var request = new GetMedicationsRequest
                {
                    PatientNumber = patientId,
                    NoOfDays = days,
                    UserGuid = settings.UserInRoleGuid.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                };

                var ewds = await _interopClient.SendAsync(request, ct);
                if (!ewds.IsSuccess)
                {
                    return Result<IReadOnlyList<AltatecMedication>>.Fail(ewds.ExtendedDetail ?? "GetMedications failed");
                }

                // The parsed list is returned as the read-only interface.
                return Result<IReadOnlyList<AltatecMedication>>.Ok(GetMedicationsResponse.Parse(ewds.Content));
            }
            catch (Exception ex)
            {
                return Result<IReadOnlyList<AltatecMedication>>.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Frame-path GetCurrentPatient used purely for the patient id — no
        /// GetPatientDemographics follow-up; cheaper than <see cref="GetCurrentPatient"/>
        /// when only the id is needed.
        /// </summary>
        public async Task<Result<int>> GetCurrentPatientId(AltatecSettings settings, CancellationToken ct = default)
        {
            try
            {
                // The same frame request as GetCurrentPatient, but with no PATIENT_FIND check
                // because no demographics are read.
                var gcpRequest = new GetCurrentPatientRequest
                {
                    ApiVersion = settings.AltatecVersion,
                    ProductKey = settings.SecureKey,
                };

                var gcpResponse = AltatecMessage<GetCurrentPatientResponse>.FromXml(
                    await _frameClient.SendAsync(gcpRequest.ToString(), ct));

                if (gcpResponse.IsError)
                {
                    return Result<int>.Fail(gcpResponse.ErrorDescription ?? "Failed to retrieve current patient ID");
                }

                // No open patient gives the same typed error as GetCurrentPatient, so callers can
                // handle both alike.
                if (!gcpResponse.TryGetPatientId(out var patientId))
                {
                    return Result<int>.Fail(new AltatecNoPatientSelectedError());
                }

                // Updating the cache here lets the id-less overloads follow the patient that is
                // currently open without a demographics round-trip.
                settings.CurrentPatientDbId = patientId;

                return Result<int>.Ok(patientId);
            }
            catch (OperationCanceledException) when (ct.IsCancellationRequested)
            {
                // Handles cancellation the same way as GetCurrentPatient, so a caller deadline
                // produces a message and never an exception.
                return Result<int>.Fail("ALTATEC did not answer before the caller's deadline");
            }
            catch (Exception ex)
            {
                return Result<int>.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Interop: <c>PatientAPI.GetPatientDemographics</c> for the given patient DBID.
        /// </summary>
        public async Task<Result<Entities.AltatecPatient>> GetPatientDemographics(AltatecSettings settings, int patientId, CancellationToken ct = default)
        {
            try
            {
                // Requires PATIENT_FIND, but unlike the explicit-id record reads it does not check
                // that patientId is positive.
                if (!settings.SecurityKeys.Contains("PATIENT_FIND"))
                {
                    return Result<Entities.AltatecPatient>.Fail("Insufficient access rights to retrieve patient demographics");
                }

                var request = new GetPatientDemographicsRequest
                {
                    PatientNumber = patientId,
                    UserGuid = settings.UserInRoleGuid.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                };

                var ewds = await _interopClient.SendAsync(request, ct);
                if (!ewds.IsSuccess)
                {
                    return Result<Entities.AltatecPatient>.Fail(ewds.ExtendedDetail ?? "GetPatientDemographics failed");
                }

                // The requested id goes to the parser. A null result becomes "No patient
                // demographic data returned".
                var patient = GetPatientDemographicsResponse.Parse(ewds.Content, patientId);

                return patient is not null
                    ? Result<Entities.AltatecPatient>.Ok(patient)
                    : Result<Entities.AltatecPatient>.Fail("No patient demographic data returned");
            }
            catch (Exception ex)
            {
                return Result<Entities.AltatecPatient>.Fail(ex.Message);
            }
        }

        // ============================================
        // 3. Patient Finding
        // ============================================

        /// <summary>
        /// Interop: <c>PatientAPI.GetPatientSequence</c> — walks patients in DBID order
        /// starting at <paramref name="fromId"/> for up to <paramref name="count"/> rows.
        /// PATIENT_FIND required.
        /// </summary>
        public async Task<Result<IReadOnlyList<Entities.AltatecPatient>>> GetPatientSequence(AltatecSettings settings, int fromId, int count, CancellationToken ct = default)
        {
            try
            {
                // Both the starting id and the batch size are sent without checks. Their limits
                // are left to the clinical system.
                if (!settings.SecurityKeys.Contains("PATIENT_FIND"))
                {
                    return Result<IReadOnlyList<Entities.AltatecPatient>>.Fail("Insufficient access rights to retrieve patient sequence");
                }

                var request = new GetPatientSequenceRequest
                {
                    StartId = fromId,
                    BatchSize = count,
                    UserGuid = settings.UserInRoleGuid.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                };

                var ewds = await _interopClient.SendAsync(request, ct);
                if (!ewds.IsSuccess)
                {
                    return Result<IReadOnlyList<Entities.AltatecPatient>>.Fail(ewds.ExtendedDetail ?? "GetPatientSequence failed");
                }

                // Shares PatientListResponse with the changed-patient calls, so all three return
                // the same patient shape.
                return Result<IReadOnlyList<Entities.AltatecPatient>>.Ok(PatientListResponse.Parse(ewds.Content));
            }
            catch (Exception ex)
            {
                return Result<IReadOnlyList<Entities.AltatecPatient>>.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Patient search by match term. Returns an access-denied error when the
        /// session lacks PATIENT_FIND or ALTATEC answers with outcome 2.
        /// </summary>
        public async Task<Result<IReadOnlyList<AltatecPatientMatch>>> GetMatchedPatient(
            AltatecSettings settings, string matchTerm, CancellationToken ct = default)
        {
            try
            {
                // The missing-key case returns the typed AltatecAccessDeniedError here, unlike the
                // plain-string failures in most other calls.
                if (!settings.SecurityKeys.Contains("PATIENT_FIND"))
                {
                    return Result<IReadOnlyList<AltatecPatientMatch>>.Fail(
                        new AltatecAccessDeniedError("Insufficient access rights to search patients"));
                }

                // The match term is sent as given, with no trimming or empty check.
                var request = new GetMatchedPatientsRequest
                {
                    MatchedTerms = matchTerm,
                    UserGuid = settings.UserInRoleGuid.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                };

                var ewds = await _interopClient.SendAsync(request, ct);
                if (!ewds.IsSuccess)
                {
                    var detail = ewds.ExtendedDetail ?? "GetMatchedPatient failed";
                    // Outcome "2" on a failed reply also becomes AltatecAccessDeniedError. Any
                    // other failure returns the detail as plain text.
                    return ewds.Outcome == "2"
                        ? Result<IReadOnlyList<AltatecPatientMatch>>.Fail(new AltatecAccessDeniedError(detail))
                        : Result<IReadOnlyList<AltatecPatientMatch>>.Fail(detail);
                }

                return Result<IReadOnlyList<AltatecPatientMatch>>.Ok(PatientMatchedResponse.Parse(ewds.Content));
            }
            catch (Exception ex)
            {
                return Result<IReadOnlyList<AltatecPatientMatch>>.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Interop: <c>PatientAPI.GetChangedPatients</c> — added/renamed patients since
        /// <paramref name="since"/>. The body's <c>FromDate</c> is formatted
        /// d/M/yyyy 12:00:00AM (ALTATEC accepts the unpadded day/month form).
        /// </summary>
        public async Task<Result<IReadOnlyList<Entities.AltatecPatient>>> GetChangedPatients(
            AltatecSettings settings, DateTimeOffset since, CancellationToken ct = default)
        {
            try
            {
                if (!settings.SecurityKeys.Contains("PATIENT_FIND"))
                {
                    return Result<IReadOnlyList<Entities.AltatecPatient>>.Fail(
                        "Insufficient access rights to retrieve changed patients");
                }

                // The day and month are unpadded and the time is fixed at midnight, so the time of
                // since is dropped. Day 5 of month 3 becomes "5/3/<year> 12:00:00AM", using the
                // calendar day in since's own offset.
                var request = new GetChangedPatientsRequest
                {
                    FromDate = $"{since.Day}/{since.Month}/{since.Year} 12:00:00AM",
                    UserGuid = settings.UserInRoleGuid.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                };

                var ewds = await _interopClient.SendAsync(request, ct);
                if (!ewds.IsSuccess)
                {
                    return Result<IReadOnlyList<Entities.AltatecPatient>>.Fail(ewds.ExtendedDetail ?? "GetChangedPatients failed");
                }

                // Content is parsed into the shared patient list shape.
                return Result<IReadOnlyList<Entities.AltatecPatient>>.Ok(PatientListResponse.Parse(ewds.Content));
            }
            catch (Exception ex)
            {
                return Result<IReadOnlyList<Entities.AltatecPatient>>.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Interop: <c>PatientAPI.GetChangedPatientsMR</c> — added/renamed patients since
        /// <paramref name="since"/>. The body's start parameter is
        /// <c>DateTimeStartFrom</c>, formatted d/M/yyyy 12:00:00AM.
        /// </summary>
        public async Task<Result<IReadOnlyList<Entities.AltatecPatient>>> GetChangedPatientsMr(
            AltatecSettings settings, DateTimeOffset since, CancellationToken ct = default)
        {
            try
            {
                if (!settings.SecurityKeys.Contains("PATIENT_FIND"))
                {
                    return Result<IReadOnlyList<Entities.AltatecPatient>>.Fail(
                        "Insufficient access rights to retrieve changed patients (MR)");
                }

                // Uses the same unpadded midnight format as GetChangedPatients, under the
                // DateTimeStartFrom field.
                var request = new GetChangedPatientsMrRequest
                {
                    DateTimeStartFrom = $"{since.Day}/{since.Month}/{since.Year} 12:00:00AM",
                    UserGuid = settings.UserInRoleGuid.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                };

                var ewds = await _interopClient.SendAsync(request, ct);
                if (!ewds.IsSuccess)
                {
                    return Result<IReadOnlyList<Entities.AltatecPatient>>.Fail(ewds.ExtendedDetail ?? "GetChangedPatientsMr failed");
                }

                // Parsed with the same PatientListResponse as the other list calls.
                return Result<IReadOnlyList<Entities.AltatecPatient>>.Ok(PatientListResponse.Parse(ewds.Content));
            }
            catch (Exception ex)
            {
                return Result<IReadOnlyList<Entities.AltatecPatient>>.Fail(ex.Message);
            }
        }

        // ============================================
        // 5. Clinical Record
        // ============================================

        /// <summary>
        /// Convenience overload that resolves patientId from <c>settings.CurrentPatientDbId</c>.
        /// Caller contract: ensure <see cref="GetCurrentPatient"/> has already populated the
        /// cache, OR pass the explicit-id
        /// <see cref="GetMedicalRecord(AltatecSettings, int, CancellationToken)"/> overload.
        /// </summary>
        public Task<Result<string>> GetMedicalRecord(AltatecSettings settings, CancellationToken ct = default)
        {
            // Like the other id-less overloads, a missing cached id gives an immediate failed task
            // telling the caller to run GetCurrentPatient.
            if (settings.CurrentPatientDbId is not { } patientId)
            {
                return Task.FromResult(Result<string>.Fail("No patient loaded; call GetCurrentPatient first"));
            }
            return GetMedicalRecord(settings, patientId, ct);
        }

        /// <summary>
        /// Interop: <c>PatientAPI.GetMedicalRecord</c>; returns the medical record XML.
        /// </summary>
        public async Task<Result<string>> GetMedicalRecord(AltatecSettings settings, int patientId, CancellationToken ct = default)
        {
            try
            {
                // Ids of zero or less are refused before the key check and before any send.
                if (patientId <= 0)
                {
                    return Result<string>.Fail(
                        "GetMedicalRecord: patientId must be a positive ALTATEC DBID");
                }
                // Here a missing key gives the typed AltatecAccessDeniedError, matching the
                // handling of Outcome "2" below.
                if (!settings.SecurityKeys.Contains("VIEW_CARERECORD_SUMMARY"))
                {
                    return Result<string>.Fail(new AltatecAccessDeniedError("Insufficient access rights to retrieve medical record"));
                }

                var request = new GetMedicalRecordRequest
                {
                    PatientNumber = patientId,
                    UserGuid = settings.UserInRoleGuid.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                };

                var ewds = await _interopClient.SendAsync(request, ct);
                // Success returns the record XML unchanged.
                if (ewds.IsSuccess)
                {
                    return Result<string>.Ok(ewds.Content);
                }

                var detail = ewds.ExtendedDetail ?? "GetMedicalRecord failed";
                // Outcome "2" becomes the typed access-denied error. Other failures return
                // ExtendedDetail or a fixed fallback as plain text.
                return ewds.Outcome == "2"
                    ? Result<string>.Fail(new AltatecAccessDeniedError(detail))
                    : Result<string>.Fail(detail);
            }
            catch (Exception ex)
            {
                return Result<string>.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Convenience overload — resolves the patientId from
        /// <c>settings.CurrentPatientDbId</c>; caller must have already invoked
        /// <see cref="GetCurrentPatient"/> to populate the cache.
        /// </summary>
        public Task<Result<string>> GetCodedRecord(AltatecSettings settings, CancellationToken ct = default)
        {
            // Resolves the id from the cache set by GetCurrentPatient or GetCurrentPatientId, then
            // calls the explicit overload.
            if (settings.CurrentPatientDbId is not { } patientId)
            {
                return Task.FromResult(Result<string>.Fail("No patient loaded; call GetCurrentPatient first"));
            }
            return GetCodedRecord(settings, patientId, ct);
        }

        /// <summary>
        /// Interop: <c>PatientAPI.GetCodedRecord</c> — coded record for the patient.
        /// </summary>
        public async Task<Result<string>> GetCodedRecord(AltatecSettings settings, int patientId, CancellationToken ct = default)
        {
            try
            {
                // Ids of zero or less are refused before the key check.
                if (patientId <= 0)
                {
                    return Result<string>.Fail(
                        "GetCodedRecord: patientId must be a positive ALTATEC DBID");
                }
                // Unlike GetMedicalRecord, a missing key here is a plain-string failure, and
                // Outcome "2" gets no special handling.
                if (!settings.SecurityKeys.Contains("VIEW_CARERECORD_SUMMARY"))
                {
                    return Result<string>.Fail("Insufficient access rights to retrieve coded record");
                }

                var request = new GetCodedRecordRequest
                {
                    PatientNumber = patientId,
                    UserGuid = settings.UserInRoleGuid.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                };

                var ewds = await _interopClient.SendAsync(request, ct);

                return ewds.IsSuccess
                    ? Result<string>.Ok(ewds.Content)
                    : Result<string>.Fail(ewds.ExtendedDetail ?? "GetCodedRecord failed");
            }
            catch (Exception ex)
            {
                return Result<string>.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Interop: <c>PatientAPI.GetConsultation</c> for the given consultation GUID of
        /// the currently loaded patient.
        /// </summary>
        public async Task<Result<string>> GetConsultation(AltatecSettings settings, Guid consultationGuid, CancellationToken ct = default)
        {
            try
            {
                // There is no explicit-id overload, so the consultation is always read for the
                // cached current patient.
                if (settings.CurrentPatientDbId is not { } patientId)
                {
                    return Result<string>.Fail("No patient loaded; call GetCurrentPatient first");
                }
                if (!settings.SecurityKeys.Contains("VIEW_CARERECORD_SUMMARY"))
                {
                    return Result<string>.Fail("Insufficient access rights to retrieve consultation");
                }

                // The GUID is sent in its default "D" text form.
                var request = new GetConsultationRequest
                {
                    PatientNumber = patientId,
                    ConsultationGuid = consultationGuid.ToString(),
                    UserGuid = settings.UserInRoleGuid.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                };

                var ewds = await _interopClient.SendAsync(request, ct);
                return ewds.IsSuccess
                    ? Result<string>.Ok(ewds.Content)
                    : Result<string>.Fail(ewds.ExtendedDetail ?? "GetConsultation failed");
            }
            catch (Exception ex)
            {
                return Result<string>.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Files a record through the file-record service. When a non-empty
        /// <paramref name="attachmentPath"/> is supplied, the file is read,
        /// gzip-compressed and sent as a single-element byte[][], and the record's
        /// attachment addresses are replaced with placeholders. The record XML is
        /// URL-encoded.
        /// </summary>
        public async Task<Result<Unit>> FileRecord(AltatecSettings settings, int patientId, string xml, string attachmentPath, CancellationToken ct = default)
        {
            try
            {
                // Writes need MANAGE_CARERECORD_DATA, which differs from the read keys.
                if (!settings.SecurityKeys.Contains("MANAGE_CARERECORD_DATA"))
                {
                    return Result<Unit>.Fail("Insufficient access rights to file record");
                }

                // Stays null when no attachment path is given. The file-record send then receives
                // null binaries.
                byte[][]? fileBinary = null;
                var enhancedXml = xml;
                if (!string.IsNullOrEmpty(attachmentPath))
                {
                    // The whole file is read into memory. A missing or unreadable file throws and
                    // comes back as a failure, with nothing sent.
                    var fileBytes = await File.ReadAllBytesAsync(attachmentPath, ct);
                    using var ms = new MemoryStream();
                    // leaveOpen is true so the MemoryStream outlives the gzip stream. The gzip
                    // stream is disposed at the end of this block, before ToArray, so the
                    // compressed trailer is written first.
                    await using (var gz = new GZipStream(ms, CompressionMode.Compress, true))
                    {
                        await gz.WriteAsync(fileBytes, ct);
                    }
                    // Exactly one compressed file is sent, as a one-element array, whatever number
                    // of Attachment elements the XML holds.
                    fileBinary = new[] { ms.ToArray() };

                    // Placeholders are written only when a file is sent. Without an attachment the
                    // XML goes out as given.
                    enhancedXml = InjectAttachmentPlaceholders(xml);
                }

                // patientId is not checked here. The record XML is URL-encoded after the
                // placeholders are inserted.
                var request = new FileRecordRequest
                {
                    PatientNumber = patientId,
                    MrXml = WebUtility.UrlEncode(enhancedXml),
                    UserGuid = settings.UserInRoleGuid.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                };

                var ewds = await _interopClient.SendFileRecordAsync(request, fileBinary, ct);

                return ewds.IsSuccess
                    ? Result<Unit>.Ok()
                    : Result<Unit>.Fail(ewds.ExtendedDetail ?? "FileRecord failed");
            }
            catch (Exception ex)
            {
                return Result<Unit>.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Rewrites every <c>Attachment/Address</c> to a <c>[[DATAGOESHERE{n}]]</c>
        /// marker, in document order, numbering from 1. Returns the XML unchanged when
        /// it cannot be parsed.
        /// </summary>
        private static string InjectAttachmentPlaceholders(string xml)
        {
            try
            {
                // Elements are matched in the root's default namespace, so Attachment elements in
                // any other namespace are left alone.
                var doc = XDocument.Parse(xml);
                var ns = doc.Root?.GetDefaultNamespace() ?? XNamespace.None;
                // The counter advances only when an Address is replaced. For three Attachment
                // elements where the second has no Address, the first gets [[DATAGOESHERE1]] and
                // the third gets [[DATAGOESHERE2]].
                var marker = 0;
                foreach (var attachment in doc.Descendants(ns + "Attachment"))
                {
                    var address = attachment.Element(ns + "Address");
                    if (address is not null)
                    {
                        address.Value = $"[[DATAGOESHERE{++marker}]]";
                    }
                }
                // DisableFormatting keeps the output on one line. XDocument.ToString leaves out
                // any XML declaration the input had.
                return doc.ToString(SaveOptions.DisableFormatting);
            }
            catch
            {
                // XML that cannot be parsed is returned unchanged, so the record is still sent
                // with its original addresses.
                return xml;
            }
        }

        // ============================================
        // 5b. Attachments & Visibility
        // ============================================

        /// <summary>
        /// Updates a consultation's visibility flag; patientId is taken from
        /// settings.CurrentPatientDbId.
        /// Interop: PatientAPI.UpdateConsultationVisibility.
        /// </summary>
        public async Task<Result<Unit>> UpdateConsultationVisibility(AltatecSettings settings, Guid consultationGuid, bool isVisible, CancellationToken ct = default)
        {
            try
            {
                // Visibility changes only ever target the cached current patient.
                if (settings.CurrentPatientDbId is not { } patientId)
                {
                    return Result<Unit>.Fail("No patient loaded; call GetCurrentPatient first");
                }
                if (!settings.SecurityKeys.Contains("MANAGE_CARERECORD_DATA"))
                {
                    return Result<Unit>.Fail("Insufficient access rights to update consultation visibility");
                }
                // The bool is sent as PfsVisibility 1 for visible and 0 for hidden.
                var request = new UpdateConsultationVisibilityRequest
                {
                    PatientNumber = patientId,
                    PfsVisibility = isVisible ? 1 : 0,
                    ConsultationGuid = consultationGuid.ToString(),
                    UserGuid = settings.UserInRoleGuid.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                };
                var ewds = await _interopClient.SendAsync(request, ct);
                return ewds.IsSuccess ? Result<Unit>.Ok() : Result<Unit>.Fail(ewds.ExtendedDetail ?? "UpdateConsultationVisibility failed");
            }
            catch (Exception ex)
            {
                return Result<Unit>.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Returns the attachment list for the active patient context.
        /// Interop: PatientAPI.GetAttachments.
        /// </summary>
        public async Task<Result<string>> GetAttachments(AltatecSettings settings, CancellationToken ct = default)
        {
            try
            {
                if (settings.CurrentPatientDbId is not { } patientId)
                {
                    return Result<string>.Fail("No patient loaded; call GetCurrentPatient first");
                }
                // Both attachment reads require VIEW_CLINICAL_DOCUMENTS rather than the
                // care-record summary key.
                if (!settings.SecurityKeys.Contains("VIEW_CLINICAL_DOCUMENTS"))
                {
                    return Result<string>.Fail("Insufficient access rights to retrieve attachments");
                }
                var request = new GetAttachmentsRequest
                {
                    PatientNumber = patientId,
                    UserGuid = settings.UserInRoleGuid.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                };
                var ewds = await _interopClient.SendAsync(request, ct);
                return ewds.IsSuccess ? Result<string>.Ok(ewds.Content) : Result<string>.Fail(ewds.ExtendedDetail ?? "GetAttachments failed");
            }
            catch (Exception ex)
            {
                return Result<string>.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Downloads the content of a specific attachment by document GUID.
        /// Interop: PatientAPI.GetAttachmentContent.
        /// </summary>
        public async Task<Result<string>> GetAttachmentContent(AltatecSettings settings, Guid documentGuid, CancellationToken ct = default)
        {
            try
            {
                if (settings.CurrentPatientDbId is not { } patientId)
                {
                    return Result<string>.Fail("No patient loaded; call GetCurrentPatient first");
                }
                if (!settings.SecurityKeys.Contains("VIEW_CLINICAL_DOCUMENTS"))
                {
                    return Result<string>.Fail("Insufficient access rights to retrieve attachment content");
                }
                // The document GUID goes out as "D" text, together with the cached patient id.
                var request = new GetAttachmentContentRequest
                {
                    DocumentId = documentGuid.ToString(),
                    PatientNumber = patientId,
                    UserGuid = settings.UserInRoleGuid.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                };
                var ewds = await _interopClient.SendAsync(request, ct);
                return ewds.IsSuccess ? Result<string>.Ok(ewds.Content) : Result<string>.Fail(ewds.ExtendedDetail ?? "GetAttachmentContent failed");
            }
            catch (Exception ex)
            {
                return Result<string>.Fail(ex.Message);
            }
        }

        // ============================================
        // 6. Appointments
        // ============================================

        /// <summary>
        /// Session/slot availability scoped to the inclusive [fromDate, endDate] window.
        /// Same-date and forward ranges are valid.
        /// </summary>
        public async Task<Result<string>> GetAppointmentSessions(AltatecSettings settings, int site, string slotType, DateTimeOffset fromDate, DateTimeOffset endDate, CancellationToken ct = default)
        {
            try
            {
                if (!settings.SecurityKeys.Contains("VIEW_APPOINTMENT_BOOK"))
                {
                    return Result<string>.Fail("Insufficient access rights to retrieve appointment sessions");
                }
                // Only the calendar dates are compared, so the same day or a later one passes. For
                // example, 10:00 to 09:00 on one day is accepted.
                if (endDate.Date < fromDate.Date)
                {
                    return Result<string>.Fail("GetAppointmentSessions: endDate is before fromDate");
                }
                // A blank slot type becomes "0". The dates use zero-padded dd/MM/yyyy with the
                // invariant culture, which keeps the slash separator, and times of 00:00:00 and
                // 23:59:59 make both end days fully inclusive.
                var request = new GetAppointmentSessionsRequest
                {
                    AppSite = site,
                    SlotTypeId = string.IsNullOrWhiteSpace(slotType) ? "0" : slotType,
                    FromDate = $"{fromDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)} 00:00:00",
                    EndDate = $"{endDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)} 23:59:59",
                    UserGuid = settings.UserInRoleGuid.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                };
                var ewds = await _interopClient.SendAsync(request, ct);
                if (!ewds.IsSuccess)
                {
                    return Result<string>.Fail(ewds.ExtendedDetail ?? "GetAppointmentSessions failed");
                }
                return Result<string>.Ok(ewds.Content);
            }
            catch (Exception ex)
            {
                return Result<string>.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Returns all slots within an appointment session
        /// (PatientAPI.GetSlotsForSessionV2).
        /// </summary>
        public async Task<Result<string>> GetSlotsForSession(AltatecSettings settings, int appointmentSessionId, CancellationToken ct = default)
        {
            try
            {
                if (!settings.SecurityKeys.Contains("VIEW_APPOINTMENT_BOOK"))
                {
                    return Result<string>.Fail("Insufficient access rights to retrieve session slots");
                }
                // The key is checked first. Session ids of zero or less are then refused without a
                // send.
                if (appointmentSessionId <= 0)
                {
                    return Result<string>.Fail(
                        "GetSlotsForSession: appointmentSessionId must be a positive session DBID");
                }
                var request = new GetSlotsForSessionV2Request
                {
                    AppointmentSessionId = appointmentSessionId,
                    UserGuid = settings.UserInRoleGuid.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                };
                var ewds = await _interopClient.SendAsync(request, ct);
                if (!ewds.IsSuccess)
                {
                    return Result<string>.Fail(ewds.ExtendedDetail ?? "GetSlotsForSessionV2 failed");
                }
                return Result<string>.Ok(ewds.Content);
            }
            catch (Exception ex)
            {
                return Result<string>.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Patients with an appointment within <paramref name="withinMinutes"/> of now,
        /// looking back <paramref name="beforeMinutes"/>. The lookahead is bounded at
        /// 43,200 minutes (30 days) and the lookback at 300 minutes.
        /// </summary>
        public Task<Result<string>> GetBookedPatients(
            AltatecSettings settings, int withinMinutes, int beforeMinutes, CancellationToken ct = default)
        {
            // The bounds are inclusive. 43200 minutes is 30 × 24 × 60, so 43200 passes and 43201
            // fails.
            if (withinMinutes < 0 || withinMinutes > 43200)
            {
                return Task.FromResult(
                    Result<string>.Fail("GetBookedPatients: withinMinutes must be 0 to 43200"));
            }
            // Range failures return at once, before the security-key check that runs inside
            // SendPresenceReadAsync.
            if (beforeMinutes < 0 || beforeMinutes > 300)
            {
                return Task.FromResult(
                    Result<string>.Fail("GetBookedPatients: beforeMinutes must be 0 to 300"));
            }
            // Builds the request and hands it to the shared presence send, which applies the key
            // check, the timeout and error mapping.
            return SendPresenceReadAsync(
                settings,
                new GetBookedPatientsRequest
                {
                    MinutesWithin = withinMinutes,
                    MinutesBefore = beforeMinutes,
                    UserGuid = settings.UserInRoleGuid.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                },
                "GetBookedPatients",
                ct);
        }

        /// <summary>
        /// Patients flagged as arrived within the lookahead/lookback window
        /// (<c>Altatec.Interop.Appointment.GetArrivedPatients</c>).
        /// </summary>
        public Task<Result<string>> GetArrived(
            AltatecSettings settings, int withinMinutes, int beforeMinutes, int site, CancellationToken ct = default)
        {
            // Only negative values are refused here; there is no upper bound as in
            // GetBookedPatients.
            if (withinMinutes < 0 || beforeMinutes < 0)
            {
                return Task.FromResult(
                    Result<string>.Fail("GetArrived: the window cannot be negative"));
            }
            return SendPresenceReadAsync(
                settings,
                new GetArrivedPatientsRequest
                {
                    MinutesWithin = withinMinutes,
                    MinutesBefore = beforeMinutes,
                    UserGuid = settings.UserInRoleGuid.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                },
                "GetArrivedPatients",
                ct);
        }

        /// <summary>
        /// Patients flagged as sent in within the lookahead/lookback window
        /// (<c>Altatec.Interop.Appointment.GetSentInPatients</c>).
        /// </summary>
        public Task<Result<string>> GetSentIn(
            AltatecSettings settings, int withinMinutes, int beforeMinutes, int site, CancellationToken ct = default)
        {
            // Checked the same way as GetArrived: both window values must be zero or more.
            if (withinMinutes < 0 || beforeMinutes < 0)
            {
                return Task.FromResult(
                    Result<string>.Fail("GetSentIn: the window cannot be negative"));
            }
            return SendPresenceReadAsync(
                settings,
                new GetSentInPatientsRequest
                {
                    MinutesWithin = withinMinutes,
                    MinutesBefore = beforeMinutes,
                    UserGuid = settings.UserInRoleGuid.ToString(),
                    ExternalPartyKey = settings.SecureKey,
                },
                "GetSentInPatients",
                ct);
        }

        /// <summary>
        /// Timeout applied to patient-presence reads (GetBookedPatients /
        /// GetArrivedPatients / GetSentInPatients), on top of the caller's token.
        /// </summary>
        internal TimeSpan PresenceReadTimeout { get; init; }

        /// <summary>
        /// Shared by the three presence reads. label names the operation in every failure message.
        /// </summary>
        private async Task<Result<string>> SendPresenceReadAsync(
            AltatecSettings settings, IAltatecInteropRequest request, string label, CancellationToken ct)
        {
            try
            {
                // All three presence reads require VIEW_APPOINTMENT_BOOK, checked before the
                // timeout source is created.
                if (!settings.SecurityKeys.Contains("VIEW_APPOINTMENT_BOOK"))
                {
                    return Result<string>.Fail("Insufficient access rights to run " + label);
                }
                // The linked source cancels when either the caller's token or the timeout fires.
                // using disposes it, and its timer, when the method returns.
                using var timeout = CancellationTokenSource.CreateLinkedTokenSource(ct);
                timeout.CancelAfter(PresenceReadTimeout);
                // Only the linked token is passed, so a send that observes it stops at whichever
                // limit comes first.
                var ewds = await _interopClient.SendAsync(request, timeout.Token);
                if (!ewds.IsSuccess)
                {
                    return Result<string>.Fail(ewds.ExtendedDetail ?? label + " failed");
                }
                return Result<string>.Ok(ewds.Content);
            }
            catch (OperationCanceledException) when (!ct.IsCancellationRequested)
            {
                // If the caller's token was not cancelled, the cancellation came from the timeout,
                // so with the 15-second default a send still running at 15 s gives
                // "GetBookedPatients timed out". Caller cancellation goes to the generic catch
                // below.
                return Result<string>.Fail(label + " timed out");
            }
            catch (Exception ex)
            {
                return Result<string>.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Supplier passthrough: sends a validated ALTATEC interop message with the
        /// supplier's content. When <paramref name="fileRecord"/> is true the request
        /// routes through the file-record service, with any decoded attachments;
        /// otherwise through the ordinary interop send.
        /// </summary>
        public async Task<Result<string>> Execute(AltatecSettings settings, string messageName, string content, bool fileRecord, string attachments, string requiredSecurityKey, CancellationToken ct = default)
        {
            try
            {
                // Names are checked and qualified first. A refused name returns its error without
                // any other input being examined.
                var normalised = NormalisePassthroughMessageName(messageName, out var nameError);
                if (normalised is null)
                {
                    return Result<string>.Fail(nameError);
                }
                // From here on the qualified form is used, so a bare "GetMedicalRecord" appears in
                // messages as "Altatec.Interop.PatientAPI.GetMedicalRecord".
                messageName = normalised;

                // Enforce the named security key before any bytes reach ALTATEC.
                if (!string.IsNullOrWhiteSpace(requiredSecurityKey)
                    && !settings.SecurityKeys.Contains(requiredSecurityKey))
                {
                    // Reached only when a non-blank key is named and missing from the session. A
                    // blank requiredSecurityKey skips this check altogether.
                    return Result<string>.Fail("Insufficient access rights to " + messageName);
                }

                // Content is checked before the tokens are expanded, so the placeholders must
                // already sit in valid positions of a well-formed document.
                var contentError = ValidatePassthroughContent(content);
                if (contentError is not null)
                {
                    return Result<string>.Fail(messageName + ": " + contentError);
                }

                // Decode up front so a malformed attachment fails before anything is sent.
                byte[][]? fileBinary = null;
                // Attachments are looked at only when they are not blank. They are refused
                // outright unless fileRecord is true.
                if (!string.IsNullOrWhiteSpace(attachments))
                {
                    if (!fileRecord)
                    {
                        return Result<string>.Fail(messageName +
                            ": attachments are only sent through the file-record service (fileRecord: true)");
                    }
                    // On a decode failure nothing is sent, and the error names the message being
                    // sent.
                    if (!TryReadPassthroughAttachments(attachments, out fileBinary, out var attachmentError))
                    {
                        return Result<string>.Fail(messageName + ": " + attachmentError);
                    }
                }

                // The GUID is inserted in "D" form, which contains only hex digits and hyphens.
                // The secure key goes through SecurityElement.Escape, so characters such as < and
                // & become entity references, and a null result becomes empty.
                var expanded = content
                    .Replace(UserInRoleGuidToken, settings.UserInRoleGuid.ToString())
                    .Replace(ExternalPartyKeyToken, SecurityElement.Escape(settings.SecureKey) ?? string.Empty);

                // The qualified name and the expanded content are the only inputs to the
                // passthrough request.
                var request = new PassthroughInteropRequest(messageName, expanded);
                // Log a structured diagnostic only — never the envelope, which carries
                // patient data.
                _logger.LogInformation(
                    "ALTATEC passthrough {MessageName} fileRecord={FileRecord} attachments={AttachmentCount}",
                    messageName, fileRecord, fileBinary?.Length ?? 0);

                // With fileRecord true and no attachments, SendFileRecordAsync receives null
                // binaries, as FileRecord does when no path is given.
                var ewds = fileRecord
                    ? await _interopClient.SendFileRecordAsync(request, fileBinary, ct)
                    : await _interopClient.SendAsync(request, ct);

                // Success returns Content as received. Failures use ExtendedDetail or "<name>
                // failed".
                return ewds.IsSuccess
                    ? Result<string>.Ok(ewds.Content)
                    : Result<string>.Fail(ewds.ExtendedDetail ?? $"{messageName} failed");
            }
            catch (Exception ex)
            {
                return Result<string>.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Validates a supplier-supplied ALTATEC interop message name for the wire
        /// passthrough. Names are supplier data concatenated into the request
        /// envelope, so this is the passthrough's structure guard: the
        /// anchored shape pattern admits nothing but identifier segments and
        /// dots, the <c>Altatec.Interop.</c> prefix is required, and the
        /// refused set keeps session-establishing methods on their own
        /// host path. Full qualifiers are accepted alongside the short
        /// PatientAPI names.
        /// </summary>
        /// <returns>
        /// The qualified name to send, or <c>null</c> with <paramref name="error"/>
        /// populated when the name must be refused.
        /// </returns>
        internal static string? NormalisePassthroughMessageName(string? messageName, out string error)
        {
            error = string.Empty;
            // Null becomes empty and surrounding whitespace is removed before any check.
            var trimmed = (messageName ?? string.Empty).Trim();
            if (trimmed.Length == 0)
            {
                error = "messageName is required";
                return null;
            }

            // A bare name carries no namespace; PatientAPI is assumed for it.
            var qualified = trimmed.Contains('.') ? trimmed : PassthroughDefaultNamespace + trimmed;

            // A name without a dot is qualified first, so "GetMedicalRecord" becomes
            // "Altatec.Interop.PatientAPI.GetMedicalRecord". The pattern then refuses "a..b", "1x"
            // or "Get Med", and the case-sensitive prefix check refuses "Other.Api.X",
            // "altatec.interop.X" and the bare "Altatec.Interop".
            if (!PassthroughMessageNamePattern.IsMatch(qualified)
                || !qualified.StartsWith(PassthroughRequiredPrefix, StringComparison.Ordinal))
            {
                error = "messageName '" + trimmed +
                    "' is not an ALTATEC interop message name (expected " + PassthroughRequiredPrefix +
                    "<Api>.<Message> or a PatientAPI short name)";
                return null;
            }

            // Only the last segment is compared with the refused set, ignoring case. So
            // "AutoLogon", "Altatec.Interop.Foo.autologon" and "Altatec.Interop.X.AddApiUser" are
            // all refused.
            var method = qualified[(qualified.LastIndexOf('.') + 1)..];
            if (PassthroughRefusedMessages.Contains(method))
            {
                error = method + " establishes the ALTATEC session and is only sent through its own host path, not the passthrough";
                return null;
            }

            // Returns the qualified name, with error still empty.
            return qualified;
        }

        /// <summary>
        /// Validates supplier-supplied XML content for the passthrough before
        /// it is rendered into the request envelope. Content must be a single
        /// well-formed XML document without an XML declaration. DTD processing is
        /// prohibited so a DOCTYPE cannot smuggle entity payloads.
        /// </summary>
        /// <returns>An error phrase, or <c>null</c> when the content is well formed.</returns>
        internal static string? ValidatePassthroughContent(string content)
        {
            // Null, empty or whitespace-only content is refused before any XML reader is created.
            if (string.IsNullOrWhiteSpace(content))
            {
                return "content is required";
            }

            try
            {
                // Document conformance requires exactly one root element, so "<a/><b/>" or text
                // outside the root throws. Prohibit makes any DOCTYPE throw, and a null resolver
                // stops any external fetch.
                var settings = new XmlReaderSettings
                {
                    DtdProcessing = DtdProcessing.Prohibit,
                    XmlResolver = null,
                    ConformanceLevel = ConformanceLevel.Document,
                };
                using var reader = XmlReader.Create(new StringReader(content), settings);
                // The whole document is read, so a well-formedness error anywhere, even at the
                // very end, is reported.
                while (reader.Read())
                {
                    // A declaration is refused even in well-formed content, because the content
                    // goes inside an envelope and XML allows a declaration only at the start of a
                    // document.
                    if (reader.NodeType == XmlNodeType.XmlDeclaration)
                    {
                        return "content must not carry an XML declaration";
                    }
                }
                return null;
            }
            catch (XmlException ex)
            {
                // The reader's message is appended so the supplier can see where parsing failed.
                return "content is not a single well-formed XML element (" + ex.Message + ")";
            }
        }

        /// <summary>
        /// Parses the JSON array of base64 strings the <c>attachments</c>
        /// request param carries into one byte[] per file, in array order.
        /// </summary>
        /// <returns><c>false</c> with <paramref name="error"/> populated on any malformed input.</returns>
        internal static bool TryReadPassthroughAttachments(string attachments, out byte[][]? bytes, out string error)
        {
            // Both outputs are reset first, so a false return always leaves bytes null.
            bytes = null;
            error = string.Empty;
            try
            {
                // using returns the document's pooled buffers when the method exits. Malformed
                // JSON throws JsonException, which the catch turns into an error.
                using var doc = JsonDocument.Parse(attachments);
                // A JSON object or a single string is refused. Only an array at the root is
                // accepted.
                if (doc.RootElement.ValueKind != JsonValueKind.Array)
                {
                    error = "attachments must be a JSON array of base64 strings";
                    return false;
                }

                var list = new List<byte[]>();
                foreach (var element in doc.RootElement.EnumerateArray())
                {
                    // Any non-string element, such as a number or null, fails the whole call, and
                    // no partial list is returned.
                    if (element.ValueKind != JsonValueKind.String)
                    {
                        error = "attachments must be a JSON array of base64 strings";
                        return false;
                    }
                    // Invalid base64 throws FormatException, which the catch handles. For example,
                    // ["AAEC"] gives one 3-byte array 0,1,2, "" gives an empty array, and [] gives
                    // a zero-length outer array with a true result.
                    list.Add(Convert.FromBase64String(element.GetString() ?? string.Empty));
                }
                bytes = list.ToArray();
                return true;
            }
            catch (Exception ex) when (ex is JsonException or FormatException)
            {
                // Both JSON and base64 errors share one message that carries the exception's text.
                error = "attachments must be a JSON array of base64 strings (" + ex.Message + ")";
                return false;
            }
        }
    }
}
