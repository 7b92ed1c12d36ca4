using Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38;
using EventType = Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38.EventType;
using BELNORA;
using VelraTix.Core.Constants;
using VelraTix.Core.Enums;
using VelraTix.Core.Exceptions;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.EMISAPI;
using VelraTix.Core.Providers;
using VelraTix.Core.Structs;
using VelraTix.Models;
using VelraTix.AIService;
using VelraTix.SessionManager.Interface;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Xml;

namespace VelraTix.PlatformServices
{
    internal partial class AltatecApiService : IApiService
    {
        /// <summary>
        /// Handles ALTATEC stopping and cleanup
        /// </summary>
        /// <param name="pollingState">Current polling state</param>
        private void HandleAltatecStopped(AltatecPollingState pollingState)
        {
            // The order matters here. Timers stop first so no login or patient poll starts against
            // an ALTATEC that is already gone. The process handle is released next, and only then is
            // the shared state cleared and listeners notified.
            _logger.LogInformation("ALTATEC stopped");

            // Stop timers
            pollingState.StopAllTimers();
            
            // Detach before ResetState so a late Exited event from the old process finds nothing
            // attached and the continuity tracker already cleared.
            DetachAltatecProcess();

            // Reset all state variables
            ResetState();
            
            // This is raised every time ALTATEC is seen as stopped, even if the Exited handler
            // already reset the state and raised StateChanged for the same exit.
            StateChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Hooks up "instant stop" detection for the attached ALTATEC process. A Process.Exited subscription
        /// lets us treat ALTATEC as gone as soon as the OS reports the process ended, instead of waiting for
        /// the next poll. Any previous subscription is released first.
        /// A processId of 0 means no organisation-titled ALTATEC window existed when this was registered;
        /// in that case no exit subscription is made.
        /// </summary>
        /// <param name="processId">ALTATEC process id; 0 means unknown at the time of attachment</param>
        private void AttachAltatecProcess(int processId)
        {
            // Clear any previous subscription first so we only ever listen on one process at a time.
            DetachAltatecProcess();

            // The tracker is told about every attachment, including id 0, before the early return.
            // It therefore always reflects the latest call, even when no exit subscription
            // follows.
            _processContinuity.Attach(processId);

            // With id 0 there is no process to watch. Exit detection then rests entirely on
            // polling until a real id is attached.
            if (processId == 0)
            {
                _logger.LogInformation("[AltatecApiService] ALTATEC process id not kept at start (no organisation-titled window yet); it is adopted once one is selected");
                return;
            }

            // GetProcessById throws if the process has already ended, and handle access can fail.
            // Either way the catch below leaves the fields null, as DetachAltatecProcess set them.
            try
            {
                // This Process object holds an OS handle. It is owned by this class until
                // DetachAltatecProcess disposes it.
                var process = Process.GetProcessById(processId);

                // Capture the processId so the handler can ignore an Exited event from a process that
                // is no longer the one being attached.
                EventHandler exitedHandler = (_, _) => OnAttachedAltatecProcessExited(processId);

                // Process.Exited is only raised while EnableRaisingEvents is true. Without this
                // line the handler would never run.
                process.EnableRaisingEvents = true;
                process.Exited += exitedHandler;

                // Both fields are written only after the subscription succeeded. DetachAltatecProcess
                // can then assume a non-null process has the stored handler attached.
                _attachedAltatecProcess = process;
                _attachedAltatecProcessExitedHandler = exitedHandler;
            }
            catch (Exception ex)
            {
                // Process already gone, no access, or handle invalid. Polling acts as a fallback so
                // ALTATEC exits still get detected - just a few seconds later than the Exited event would.
                _logger.LogInformation(
                    "[AltatecApiService] Could not subscribe to exit of ALTATEC process {ProcessId} ({Error}); exit will be detected by polling only",
                    processId,
                    ex.Message);
            }
        }

        /// <summary>
        /// Unsubscribes from the attached process's Exited event and disposes the handle. Safe to call
        /// repeatedly or when nothing is attached.
        /// </summary>
        private void DetachAltatecProcess()
        {
            // The fields are copied and cleared before any release work. A second call, or an
            // Exited callback arriving meanwhile, then sees nothing attached even if releasing the
            // handle throws.
            var process = _attachedAltatecProcess;
            var handler = _attachedAltatecProcessExitedHandler;

            _attachedAltatecProcess = null;
            _attachedAltatecProcessExitedHandler = null;
            // The tracker is detached even when no Process object is held, for example after an
            // attach with id 0.
            _processContinuity.Detach();

            // Nothing to release when attachment was skipped or had failed. This is what makes
            // repeated calls harmless.
            if (process == null)
                return;

            try
            {
                // The handler is removed before disposal so the released Process cannot call back
                // into this service.
                if (handler != null)
                    process.Exited -= handler;

                // Events are turned off before Dispose so no Exited notification is raised for a
                // handle that is being released.
                process.EnableRaisingEvents = false;
                process.Dispose();
            }
            catch (Exception ex)
            {
                // Release failures are only logged at debug level. The fields are already cleared,
                // so the service behaves as detached regardless.
                _logger.LogDebug(
                    "[AltatecApiService] Error releasing ALTATEC process handle: {Error}",
                    ex.Message);
            }
        }

        /// <summary>
        /// Fires when the OS reports the attached ALTATEC process has exited. Ignores events that the
        /// process continuity tracker does not accept for this process. If ALTATEC was active, resets the
        /// state immediately and raises StateChanged without waiting for the next window poll.
        /// </summary>
        /// <param name="processId">The process id the subscription was attached to</param>
        private void OnAttachedAltatecProcessExited(int processId)
        {
            // Process.Exited is raised on a thread-pool thread, possibly after a newer process was
            // attached. The tracker decides whether this id still counts. A stale or repeated exit
            // is ignored here.
            if (!_processContinuity.MarkExited(processId))
                return;

            _logger.LogInformation(
                "[AltatecApiService] ALTATEC process {ProcessId} exited - marking as inactive immediately",
                processId);

            // State is reset only if ALTATEC was active. An exit seen while inactive raises no
            // StateChanged, so listeners are not notified for a session that was never live.
            if (_isActive)
            {
                ResetState();
                StateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Resets all state variables to their initial values
        /// </summary>
        private void ResetState()
        {
            // _isMinimized is not reset. The next running poll compares against the last value
            // seen, not against a default.
            _isActive = false;
            _sessionId = null;
            // default(DateTime) is the "no retry scheduled" value after a reset.
            _retryTime = default;
            _patientHasFileback = false;
            // Set to an empty string, not null, so readers of OrganisationId after a stop get an
            // empty value.
            _organisationId = string.Empty;
            // The session manager is cleared together with the local fields, so a stop never
            // leaves a user or patient session from the previous ALTATEC run.
            _sessionManager.ClearSession();
        }
        
        /// <summary>
        /// Handles polling and state management when ALTATEC is running
        /// </summary>
        /// <param name="altatecStatus">Current ALTATEC process status</param>
        /// <param name="pollingState">Current polling state</param>
        private async Task HandleAltatecRunningAsync(AltatecProcessStatus altatecStatus, AltatecPollingState pollingState)
        {
            // Handle minimization state changes
            HandleMinimisationStateChange(altatecStatus.IsMinimized);
            
            // Handle periodic polling for login and patient details
            await HandlePeriodicPolling(pollingState);
        }
        
        /// <summary>
        /// Handles minimisation state transitions
        /// </summary>
        /// <param name="isMinimized">Current minimisation state from ALTATEC</param>
        private void HandleMinimisationStateChange(bool isMinimized)
        {
            // StateChanged fires only on a transition. A window that stays minimised across many
            // polls raises it once.
            if (_isMinimized != isMinimized)
            {
                _logger.LogInformation(
                    "[AltatecApiService::HandleMinimisationStateChange] Minimization changed: {Old} → {New} — firing StateChanged",
                    _isMinimized, isMinimized);

                // The field is updated before the event so handlers reading the minimised state
                // see the new value.
                _isMinimized = isMinimized;
                StateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Handles periodic polling for login and patient details
        /// </summary>
        /// <param name="pollingState">Current polling state</param>
        private async Task HandlePeriodicPolling(AltatecPollingState pollingState)
        {
            try
            {
                // Within one cycle, login polling always runs before patient polling. The patient
                // load then uses whatever session and user the login poll just set.
                if (pollingState.ShouldPollLogin())
                {
                    await PollLoginDetails();
                    // Each timer restarts only after its poll completes without throwing. After an
                    // exception neither timer is restarted, so both polls are due again on the
                    // next cycle after the delay below.
                    pollingState.RestartLoginTimer();
                }

                if (pollingState.ShouldPollPatient())
                {
                    // The fileback flag from the previous load is passed in, so this call depends
                    // on state that an earlier load, or ResetState, left behind.
                    await LoadPatientDetails(_patientHasFileback);
                    pollingState.RestartPatientTimer();
                }
            }
            catch (CircuitBreakerOpenException ex)
            {
                // Circuit breaker is open, log and continue - will retry on next cycle
                _logger.LogInformation(
                    ex,
                    "Circuit breaker preventing operations, continuing polling cycle");
                // Wait before next attempt when circuit is open
                await Task.Delay(TimeSpan.FromSeconds(10));
            }
            catch (Exception ex)
            {
                // The organisation id is read at the time of failure. It is empty if ResetState
                // ran or no organisation has been loaded yet.
                RollbarProvider.Instance.UpdateCustomField("Operation", "HandlePeriodicPolling")
                    .UpdateCustomField(CLINICAL_SYSTEM_KEY, "ALTATEC")
                    .Error("Error during periodic polling", new Dictionary<string, object>
                    {
                        ["error_message"] = ex.Message,
                        ["error_type"] = ex.GetType().Name,
                        ["organization_id"] = OrganisationId
                    });
                _logger.LogError(ex, "[AltatecApiService::HandlePeriodicPolling] Error during periodic polling");
                // The delay keeps a repeating failure from turning the caller's loop into a tight
                // retry loop. It is shorter than the 10 s wait used while the circuit breaker is
                // open.
                await Task.Delay(TimeSpan.FromSeconds(5)); // Small delay before next attempt
            }
        }
        
        /// <summary>
        /// Adds code elements to consultation (using static factory methods)
        /// </summary>
        /// <param name="consultationElements">List of consultation elements to add to</param>
        /// <param name="header">Consultation header section</param>
        /// <param name="displayOrder">Display order for the section</param>
        /// <param name="context">Processing context</param>
        /// <param name="codes">Codes to add</param>
        /// <param name="eventCreator">Function to create events from codes</param>
        private static void AddCodeElements(
            List<ElementListTypeConsultationElement> consultationElements,
            ConsultationHeaders header,
            short displayOrder,
            ConsultationProcessingContext context,
            IEnumerable<SnomedCode> codes,
            Func<AltatecUser, DateTime, SnomedCode, EventType> eventCreator)
        {
            // Each code becomes one element. All elements of one section share the same
            // displayOrder, so ordering within a section follows the order of the codes.
            foreach (var code in codes)
            {
                // A code with a null or empty qualifier list is dropped silently. No element is
                // added and no error is raised.
                if (code.Qualifiers == null || code.Qualifiers.Count == 0)
                    continue;

                // A code is also dropped when every qualifier lacks an item or a group. One
                // complete qualifier is enough to keep it.
                if (code.Qualifiers.All(q => q.QualifierItem == null || q.QualifierGroup == null))
                    continue;

                // The element is created only after the checks, so skipped codes leave no empty
                // elements in the list.
                var element = CreateConsultationElement(header, displayOrder);
                element.Item_Set_Event(eventCreator(context.User, context.RecordDateTime, code));
                consultationElements.Add(element);
            }
        }

        /// <summary>
        /// Adds a message element to consultation (using static factory methods)
        /// </summary>
        /// <param name="consultationElements">List of consultation elements to add to</param>
        /// <param name="header">Consultation header section</param>
        /// <param name="displayOrder">Display order for the section</param>
        /// <param name="context">Processing context</param>
        /// <param name="message">Message to add</param>
        /// <param name="eventCreator">Function to create event from message</param>
        private static void AddMessageElement(
            List<ElementListTypeConsultationElement> consultationElements,
            ConsultationHeaders header,
            short displayOrder,
            ConsultationProcessingContext context,
            string message,
            Func<AltatecUser, DateTime, string, EventType> eventCreator)
        {
            // A null or empty message adds nothing. The caller still advances displayOrder for the
            // section.
            if (string.IsNullOrEmpty(message))
                return;

            var element = CreateConsultationElement(header, displayOrder);
            element.Item_Set_Event(eventCreator(context.User, context.RecordDateTime, message));
            consultationElements.Add(element);
        }

        /// <summary>
        /// Processes Problem section (header 0)
        /// </summary>
        /// <param name="consultation">Consultation data</param>
        /// <param name="consultationElements">List of consultation elements to add to</param>
        /// <param name="context">Processing context</param>
        /// <param name="displayOrder">Current display order</param>
        /// <returns>Updated display order</returns>
        private static short ProcessProblemSection(
            ConsultationObject consultation,
            List<ElementListTypeConsultationElement> consultationElements,
            ConsultationProcessingContext context,
            short displayOrder)
        {
            // A missing section neither adds elements nor uses up a display order. With Problems,
            // Examinations and Plans present and starting at 0, they get 0, 1 and 2.
            if (!consultation.ConsultationItems.ContainsKey(ConsultationHeaders.Problem))
                return displayOrder;

            var problemItem = consultation.ConsultationItems[ConsultationHeaders.Problem];
            // Problem codes are not filtered by qualifiers as AddCodeElements does. Every code
            // becomes an element.
            for (int i = 0; i < problemItem.Codes.Count; i++)
            {
                var code = problemItem.Codes[i];
                // Only problem elements pass the code's position i. Each problem is distinguished
                // within the shared display order.
                var element = CreateConsultationElement(ConsultationHeaders.Problem, displayOrder, i);
                element.Item_Set_Event(CreateProblemEventType(context.User, context.RecordDateTime, code));
                consultationElements.Add(element);
            }

            // The order advances whenever the section exists, even with no codes, so an empty
            // Problems entry still takes a slot.
            return (short)(displayOrder + 1);
        }

        /// <summary>
        /// Processes History section (header 2)
        /// </summary>
        /// <param name="consultation">Consultation data</param>
        /// <param name="consultationElements">List of consultation elements to add to</param>
        /// <param name="context">Processing context</param>
        /// <param name="displayOrder">Current display order</param>
        /// <returns>Updated display order</returns>
        private static short ProcessHistorySection(
            ConsultationObject consultation,
            List<ElementListTypeConsultationElement> consultationElements,
            ConsultationProcessingContext context,
            short displayOrder)
        {
            if (!consultation.ConsultationItems.ContainsKey(ConsultationHeaders.History))
                return displayOrder;

            var historyItem = consultation.ConsultationItems[ConsultationHeaders.History];

            // The free-text history message, if any, always comes before the coded history
            // entries.
            if (!string.IsNullOrEmpty(historyItem.Message))
            {
                var element = CreateConsultationElement(ConsultationHeaders.History, displayOrder);
                element.Item_Set_Event(CreateHistoryEventType(context.User, context.RecordDateTime, historyItem.Message));
                consultationElements.Add(element);
            }

            // History codes are added without the qualifier checks used by AddCodeElements, so
            // codes with no qualifiers are filed too.
            foreach (var code in historyItem.Codes)
            {
                var element = CreateConsultationElement(ConsultationHeaders.History, displayOrder);
                element.Item_Set_Event(CreateHistoryEventType(context.User, context.RecordDateTime, null, null, code));
                consultationElements.Add(element);
            }

            return (short)(displayOrder + 1);
        }

        /// <summary>
        /// Processes Family History section (header 6)
        /// </summary>
        /// <param name="consultation">Consultation data</param>
        /// <param name="consultationElements">List of consultation elements to add to</param>
        /// <param name="context">Processing context</param>
        /// <param name="displayOrder">Current display order</param>
        /// <returns>Updated display order</returns>
        private static short ProcessFamilyHistorySection(
            ConsultationObject consultation,
            List<ElementListTypeConsultationElement> consultationElements,
            ConsultationProcessingContext context,
            short displayOrder)
        {
            if (!consultation.ConsultationItems.ContainsKey(ConsultationHeaders.Family_History))
                return displayOrder;

            var familyHistoryItem = consultation.ConsultationItems[ConsultationHeaders.Family_History];

            // Handle message elements
            AddMessageElement(consultationElements, ConsultationHeaders.Family_History, displayOrder, context,
                familyHistoryItem.Message, (user, dateTime, message) => CreateBaseEventType(user, dateTime, message, null, null));

            // Handle code elements
            AddCodeElements(consultationElements, ConsultationHeaders.Family_History, displayOrder, context,
                familyHistoryItem.Codes, (user, dateTime, code) => CreateFamilyHistoryEventType(user, dateTime, code, null, null));

            return (short)(displayOrder + 1);
        }

        /// <summary>
        /// Processes Examination section (header 1)
        /// </summary>
        /// <param name="consultation">Consultation data</param>
        /// <param name="consultationElements">List of consultation elements to add to</param>
        /// <param name="context">Processing context</param>
        /// <param name="displayOrder">Current display order</param>
        /// <returns>Updated display order</returns>
        private static short ProcessExaminationSection(
            ConsultationObject consultation,
            List<ElementListTypeConsultationElement> consultationElements,
            ConsultationProcessingContext context,
            short displayOrder)
        {
            if (!consultation.ConsultationItems.ContainsKey(ConsultationHeaders.Examination))
                return displayOrder;

            var examItem = consultation.ConsultationItems[ConsultationHeaders.Examination];

            // Handle message elements
            AddMessageElement(consultationElements, ConsultationHeaders.Examination, displayOrder, context,
                examItem.Message, (user, dateTime, message) => CreateBaseEventType(user, dateTime, message, null, null));

            // Handle code elements
            foreach (var code in examItem.Codes)
            {
                var eventType = CreateExaminationEventType(context.User, context.RecordDateTime, code);
                // The examination factory may return null for a code. That code is skipped rather
                // than adding an element without an event.
                if (eventType != null)
                {
                    var element = CreateConsultationElement(ConsultationHeaders.Examination, displayOrder);
                    element.Item_Set_Event(eventType);
                    consultationElements.Add(element);
                }
            }

            // Advanced even if every examination code was skipped and there was no message.
            return (short)(displayOrder + 1);
        }

        /// <summary>
        /// Processes Procedure section (header 10)
        /// </summary>
        /// <param name="consultation">Consultation data</param>
        /// <param name="consultationElements">List of consultation elements to add to</param>
        /// <param name="context">Processing context</param>
        /// <param name="displayOrder">Current display order</param>
        /// <returns>Updated display order</returns>
        private static short ProcessProcedureSection(
            ConsultationObject consultation,
            List<ElementListTypeConsultationElement> consultationElements,
            ConsultationProcessingContext context,
            short displayOrder)
        {
            if (!consultation.ConsultationItems.ContainsKey(ConsultationHeaders.Procedure))
                return displayOrder;

            var procItem = consultation.ConsultationItems[ConsultationHeaders.Procedure];

            // Handle code elements
            AddCodeElements(consultationElements, ConsultationHeaders.Procedure, displayOrder, context,
                procItem.Codes, (user, dateTime, code) => CreateProcedureEventType(user, dateTime, null, null, code));

            return (short)(displayOrder + 1);
        }

        /// <summary>
        /// Processes Plan section (header 4)
        /// </summary>
        /// <param name="consultation">Consultation data</param>
        /// <param name="consultationElements">List of consultation elements to add to</param>
        /// <param name="context">Processing context</param>
        /// <param name="displayOrder">Current display order</param>
        /// <returns>Updated display order</returns>
        private static short ProcessPlanSection(
            ConsultationObject consultation,
            List<ElementListTypeConsultationElement> consultationElements,
            ConsultationProcessingContext context,
            short displayOrder)
        {
            if (!consultation.ConsultationItems.ContainsKey(ConsultationHeaders.Plan))
                return displayOrder;

            var planItem = consultation.ConsultationItems[ConsultationHeaders.Plan];

            // Handle message elements
            AddMessageElement(consultationElements, ConsultationHeaders.Plan, displayOrder, context,
                planItem.Message, (user, dateTime, message) => CreateBaseEventType(user, dateTime, message, null, null));

            // Handle code elements
            AddCodeElements(consultationElements, ConsultationHeaders.Plan, displayOrder, context,
                planItem.Codes, (user, dateTime, code) => CreateBaseEventType(user, dateTime, null, null, code));

            return (short)(displayOrder + 1);
        }

        /// <summary>
        /// Processes Social section (header 7)
        /// </summary>
        /// <param name="consultation">Consultation data</param>
        /// <param name="consultationElements">List of consultation elements to add to</param>
        /// <param name="context">Processing context</param>
        /// <param name="displayOrder">Current display order</param>
        /// <returns>Updated display order</returns>
        private static short ProcessSocialSection(
            ConsultationObject consultation,
            List<ElementListTypeConsultationElement> consultationElements,
            ConsultationProcessingContext context,
            short displayOrder)
        {
            if (!consultation.ConsultationItems.ContainsKey(ConsultationHeaders.Social))
                return displayOrder;

            var socialItem = consultation.ConsultationItems[ConsultationHeaders.Social];

            // Handle message elements
            AddMessageElement(consultationElements, ConsultationHeaders.Social, displayOrder, context,
                socialItem.Message, (user, dateTime, message) => CreateBaseEventType(user, dateTime, message, null, null));

            // Handle code elements
            AddCodeElements(consultationElements, ConsultationHeaders.Social, displayOrder, context,
                socialItem.Codes, (user, dateTime, code) => CreateSocialEventType(user, dateTime, null, null, code));

            return (short)(displayOrder + 1);
        }

        
        /// <summary>
        /// Gets organisation data from ALTATEC
        /// </summary>
        /// <returns>ALTATEC organisation XML data</returns>
        private async Task<string> GetOrganisationData()
        {
            // Get OrganisationName via COM
            _logger.LogInformation("[AltatecApiService::GetOrganisationData] => Calling ALTATEC.GetOrganisation. Params: {SessionId}", _sessionId);
            // GetComAccessExpectSet may yield null. The caller then gets null, the same as for a
            // failed call, and cannot tell the two apart.
            var altatec = GetComAccessExpectSet(nameof(GetOrganisationData));
            
            if (altatec == null)
            {
                return null;
            }
            
            try
            {
                // The COM call runs inside the breaker so repeated ALTATEC failures open it. Later
                // calls then fail fast with CircuitBreakerOpenException instead of reaching ALTATEC.
                return await _comCircuitBreaker.ExecuteAsync("GetOrganisation", async () =>
                {
                    altatec.GetOrganisation(_sessionId, out var organisation, out _, out _);
                    return organisation?.ToString();
                });
            }
            catch (CircuitBreakerOpenException ex)
            {
                _logger.LogWarning(ex, "[AltatecApiService::GetOrganisationData] => Circuit breaker open for GetOrganisation, skipping operation");
                return null;
            }
            catch (Exception ex)
            {
                // Any other COM failure is logged and turned into null. This method does not throw
                // to the polling loop for a failed organisation lookup.
                _logger.LogInformation(ex, "[AltatecApiService::GetOrganisationData] => Calling ALTATEC.GetOrganisation. Params: {SessionId} failed.", _sessionId);
                return null;
            }
        }

        /// <summary>
        /// Parses organisation XML and creates organisation object
        /// </summary>
        /// <param name="organizationXml">Organisation XML data</param>
        /// <returns>AltatecOrganisation object or null if parsing fails</returns>
        private async Task<AltatecOrganisation> ParseAndCreateOrganisationAsync(string organizationXml)
        {
            try
            {
                // Empty input returns null before the breaker, so it is never counted as a parse
                // failure.
                if (string.IsNullOrEmpty(organizationXml))
                {
                    return null;
                }

                return await _xmlCircuitBreaker.ExecuteAsync("ParseOrganisationXml", async () =>
                {
                    var doc = LoadXmlDocument(organizationXml);
                    var nsmgr = CreateNamespaceManager(doc);
                    var orgData = ExtractOrganizationData(doc, nsmgr);

                    // An organisation without both an ODS code and a name returns null. The
                    // identifier lookup below is then never made.
                    if (!IsValidOrganizationData(orgData))
                    {
                        return null;
                    }

                    // The identifier lookup runs inside the XML breaker, so its failures count
                    // towards opening that breaker, just like parse errors.
                    var norriFen = await _joy.GetNorriFenWithCache(ClinicalSystem, orgData.OdsCode, false);

                    return new AltatecOrganisation
                    {
                        Code = orgData.OdsCode,
                        Name = orgData.Name,
                        NorriFen = norriFen,
                        LocationGUID = orgData.LocationGuid,
                        LocationRefId = orgData.LocationRef,
                        LocationTypeGUID = orgData.LocationTypeGuid,
                        LocationTypeRefId = orgData.LocationTypeRef,
                        LocationTypeDescription = orgData.LocationTypeDescription
                    };
                });
            }
            catch (CircuitBreakerOpenException ex)
            {
                _logger.LogWarning(ex, "[AltatecApiService::ParseAndCreateOrganisationAsync] => Circuit breaker open for ParseOrganisationXml, skipping operation");
                return null;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "[AltatecApiService::ParseAndCreateOrganisationAsync] => Failed to parse organisation xml");
                return null;
            }
        }

        /// <summary>
        /// Creates XML namespace manager
        /// </summary>
        /// <param name="doc">XML document</param>
        /// <returns>Configured namespace manager</returns>
        private static XmlNamespaceManager CreateNamespaceManager(XmlDocument doc)
        {
            var nsmgr = new XmlNamespaceManager(doc.NameTable);
            // Every XPath below uses the "mr" prefix. Nodes in any other namespace are not found
            // and read as empty strings.
            nsmgr.AddNamespace("mr", XML_NAMESPACE_URL);
            return nsmgr;
        }

        /// <summary>
        /// Loads an XML document with DTD and external-entity resolution prohibited.
        /// ALTATEC XML carries no DTD; prohibiting DTD processing also blocks XXE / entity-expansion.
        /// </summary>
        private static XmlDocument LoadXmlDocument(string xml)
        {
            // The resolver is cleared on the document and on the reader. Prohibit makes Load throw
            // on any DTD, which callers catch and treat as unparseable.
            var doc = new XmlDocument { XmlResolver = null };
            var settings = new XmlReaderSettings
            {
                DtdProcessing = DtdProcessing.Prohibit,
                XmlResolver = null,
            };
            using (var sr = new StringReader(xml))
            using (var reader = XmlReader.Create(sr, settings))
            {
                doc.Load(reader);
                return doc;
            }
        }

        /// <summary>
        /// Extracts organization data from XML document
        /// </summary>
        /// <param name="doc">XML document</param>
        /// <param name="nsmgr">Namespace manager</param>
        /// <returns>Organization data</returns>
        internal static AltatecOrganizationData ExtractOrganizationData(XmlDocument doc, XmlNamespaceManager nsmgr)
        {
            // Each missing node becomes an empty string, never null. Validation then only needs
            // IsNullOrEmpty checks.
            var name = doc.SelectSingleNode("//mr:Organisation/mr:LocationName", nsmgr)?.InnerText ?? string.Empty;
            var odsCode = doc.SelectSingleNode("//mr:Organisation/mr:NationalCode", nsmgr)?.InnerText ?? string.Empty;
            var locationGuid = doc.SelectSingleNode("//mr:Organisation/mr:GUID", nsmgr)?.InnerText ?? string.Empty;
            var locationRef = doc.SelectSingleNode("//mr:Organisation/mr:RefID", nsmgr)?.InnerText ?? string.Empty;
            var locationTypeGuid = doc.SelectSingleNode("//mr:Organisation/mr:LocationTypeID/mr:GUID", nsmgr)?.InnerText ?? string.Empty;
            var locationTypeRef = doc.SelectSingleNode("//mr:Organisation/mr:LocationTypeID/mr:RefID", nsmgr)?.InnerText ?? string.Empty;

            // The description is resolved by matching the type's RefID against the LocationType
            // list elsewhere in the same document.
            var locationTypeDescription = FindLocationTypeDescription(doc, nsmgr, locationTypeRef);

            return new AltatecOrganizationData
            {
                Name = name,
                OdsCode = odsCode,
                LocationGuid = locationGuid,
                LocationRef = locationRef,
                LocationTypeGuid = locationTypeGuid,
                LocationTypeRef = locationTypeRef,
                LocationTypeDescription = locationTypeDescription
            };
        }

        /// <summary>
        /// Finds location type description by reference ID
        /// </summary>
        /// <param name="doc">XML document</param>
        /// <param name="nsmgr">Namespace manager</param>
        /// <param name="locationTypeRef">Location type reference ID</param>
        /// <returns>Location type description</returns>
        internal static string FindLocationTypeDescription(XmlDocument doc, XmlNamespaceManager nsmgr, string locationTypeRef)
        {
            // SelectNodes with a valid expression returns an empty list rather than null when
            // nothing matches. This check only guards the null case.
            var locationTypeNodes = doc.SelectNodes("//mr:LocationType", nsmgr);
            if (locationTypeNodes == null)
                return string.Empty;

            foreach (XmlNode node in locationTypeNodes)
            {
                var refId = node.SelectSingleNode("mr:RefID", nsmgr)?.InnerText;
                // The first node whose RefID matches wins. If locationTypeRef is empty, only a
                // LocationType with an empty RefID element matches, not one lacking RefID.
                if (refId == locationTypeRef)
                {
                    return node.SelectSingleNode("mr:Description", nsmgr)?.InnerText ?? string.Empty;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Validates organization data
        /// </summary>
        /// <param name="orgData">Organization data to validate</param>
        /// <returns>True if data is valid</returns>
        private static bool IsValidOrganizationData(AltatecOrganizationData orgData)
        {
            // Only ODS code and name are required. All location fields may be empty.
            return !string.IsNullOrEmpty(orgData.OdsCode) && !string.IsNullOrEmpty(orgData.Name);
        }

        #region User Management

        /// <summary>
        /// Gets user data from ALTATEC
        /// </summary>
        /// <returns>ALTATEC user XML data</returns>
        private async Task<string> GetUserDataFromAltatec()
        {
            _logger.LogInformation("[AltatecApiService::GetUserDataFromAltatec] => Calling ALTATEC.GetCurrentUser. Params: {SessionId}", _sessionId);
            var altatec = GetComAccessExpectSet(nameof(GetUserDataFromAltatec));

            if (altatec == null)
            {
                return null;
            }

            try
            {
                // Only an open breaker is caught here. Other COM errors propagate to the caller,
                // unlike GetOrganisationData.
                return await _comCircuitBreaker.ExecuteAsync("GetCurrentUser", async () =>
                {
                    altatec.GetCurrentUser(_sessionId, out var userDetails, out _, out _);
                    return userDetails?.ToString();
                });
            }
            catch (CircuitBreakerOpenException)
            {
                _logger.LogWarning("[AltatecApiService::GetUserDataFromAltatec] => Circuit breaker open for GetCurrentUser, skipping operation");
                return null;
            }
        }

        /// <summary>
        /// Parses user XML and creates user object
        /// </summary>
        /// <param name="userXml">User XML data</param>
        /// <returns>AltatecUser object or null if parsing fails</returns>
        private AltatecUser ParseAndCreateUser(string userXml)
        {
            try
            {
                if (string.IsNullOrEmpty(userXml))
                {
                    return null;
                }

                // Parsing is not wrapped in a breaker, unlike organisation parsing. A failure is
                // logged and returns null through the catch below.
                var doc = LoadXmlDocument(userXml);
                var nsmgr = CreateNamespaceManager(doc);
                var userData = ExtractUserData(doc, nsmgr);

                if (!IsValidUserData(userData))
                {
                    return null;
                }

                return new AltatecUser
                {
                    Identifier = userData.Login,
                    FirstName = userData.FirstName,
                    LastName = userData.LastName,
                    Title = userData.Title,
                    Email = userData.Email,
                    GUID = userData.Guid,
                    RefId = userData.RefId,
                    JobRole = userData.JobDescription
                };
            }
            catch (Exception ex)
            {
                // Any exception, including a DTD rejected by LoadXmlDocument, is logged and turned
                // into null. The caller sees no user rather than an error.
                _logger.LogError(ex, "[AltatecApiService::ParseAndCreateUser] Unable to parse user data. {Message} {StackTrace}", ex.Message, ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Extracts user data from XML document
        /// </summary>
        /// <param name="doc">XML document</param>
        /// <param name="nsmgr">Namespace manager</param>
        /// <returns>User data</returns>
        private static AltatecUserData ExtractUserData(XmlDocument doc, XmlNamespaceManager nsmgr)
        {
            // These paths are relative to the document node, so they only match when UserDetails
            // is the root element. The organisation paths use // and match at any depth.
            var personNode = doc.SelectSingleNode("mr:UserDetails/mr:Person", nsmgr);

            return new AltatecUserData
            {
                Login = personNode?.Attributes?["Security1"]?.Value ?? string.Empty,
                Title = doc.SelectSingleNode("mr:UserDetails/mr:Person/mr:Title", nsmgr)?.InnerText ?? string.Empty,
                FirstName = doc.SelectSingleNode("mr:UserDetails/mr:Person/mr:FirstNames", nsmgr)?.InnerText ?? string.Empty,
                LastName = doc.SelectSingleNode("mr:UserDetails/mr:Person/mr:LastName", nsmgr)?.InnerText ?? string.Empty,
                Email = doc.SelectSingleNode("mr:UserDetails/mr:Person/mr:Email", nsmgr)?.InnerText ?? string.Empty,
                Guid = doc.SelectSingleNode("mr:UserDetails/mr:Person/mr:GUID", nsmgr)?.InnerText ?? string.Empty,
                RefId = doc.SelectSingleNode("mr:UserDetails/mr:Person/mr:RefID", nsmgr)?.InnerText ?? string.Empty,
                JobDescription = doc.SelectSingleNode("mr:UserDetails/mr:Person/mr:Category/mr:Description", nsmgr)?.InnerText ?? string.Empty
            };
        }

        /// <summary>
        /// Validates user data
        /// </summary>
        /// <param name="userData">User data to validate</param>
        /// <returns>True if data is valid</returns>
        private static bool IsValidUserData(AltatecUserData userData)
        {
            // Only the login is required. Name, email, GUID and role may all be empty in a valid
            // user.
            return !string.IsNullOrEmpty(userData.Login);
        }
        #endregion

    }
}
