/*
 * Turns a fileback request into an Altatec medical record and files it through the COM interface,
 * alongside helpers for parsing coded clinical XML and checking session readiness.
 * BuildMedicalRecord first gathers patient, organisation, user and record time from the session
 * manager into a FileBackContext. It then picks element builders by request type and wraps the
 * elements in one consultation with matching person, location and location-type entries.
 * SubmitMedicalRecord fetches the COM handle, logs the payload size, calls FileRecord and maps its
 * numeric response to a boolean. The session's organisation and user must be set before building,
 * because the builders dereference them.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using BELNORA;
using Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38;
using VelraTix.Core.Exceptions;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.EMISAPI;
using VelraTix.Core.Providers;
using VelraTix.Core.Enums;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace VelraTix.PlatformServices;

// These ALTATEC method calls are tempermental, are in active production use and are difficult to test and require a locally running versions of ALTATEC

internal partial class AltatecApiService : IApiService
{
    /// <summary>
    /// Returns null for null or empty XML, for an open circuit breaker, or for XML the parser
    /// rejects; any other exception reaches the caller. The parser runs synchronously, and
    /// Task.FromResult only adapts it to the breaker's async delegate.
    /// </summary>
    private async Task<ClinicalData?> ParseClinicalData(string codedRecordXml)
    {
        try
        {
            if (string.IsNullOrEmpty(codedRecordXml))
            {
                return null;
            }

            return await _xmlCircuitBreaker.ExecuteAsync("ParseClinicalData", async () =>
                await Task.FromResult(AltatecCodedRecordParser.Parse(codedRecordXml)));
        }
        catch (CircuitBreakerOpenException ex)
        {
            // Only logged: control falls through to the final null return, so callers cannot tell
            // a rejected record from an empty one.
            _logger.LogWarning(ex,
                "[AltatecApiService::ParseClinicalData] => Circuit breaker open for ParseClinicalData, rejecting clinical record");
        }
        catch (XmlException ex)
        {
            _logger.LogWarning(ex, "[AltatecApiService::ParseClinicalData] =>  Failed to parse clinical data XML");
        }

        return null;
    }

    /// <summary>
    /// An ordinal, case-sensitive substring match, so the fixed text may sit anywhere in a longer
    /// message; a null message throws.
    /// </summary>
    private static bool IsErrorMessage(string message)
    {
        return message.Contains("There was an error retrieving summary. Please contact support.");
    }

    /// <summary>
    /// The same entry goes to Rollbar, tagged with the clinical system name and organisation id,
    /// and to the local logger. Each takes its own UtcNow, so the two timestamps can differ
    /// slightly.
    /// </summary>
    private void LogFileBackEntry(string title, string message, int codeCount)
    {
        var logEntry =
            $"[AltatecApiService::FileBack] Entering at roughly {DateTime.UtcNow} with {title} [{message}][{codeCount}]";
        RollbarProvider.Instance
            .UpdateCustomField(CLINICAL_SYSTEM_KEY, Enum.GetName(typeof(ClinicalSystem), ClinicalSystem))
            .UpdateCustomField(ORGANISATION_ID_KEY, OrganisationId)
            .Info(logEntry);

        _logger.LogInformation(
            "[AltatecApiService::FileBack] Entering at roughly {DateTime} with {Title} [{Message}][{Codes}]",
            DateTime.UtcNow, title, message, codeCount);
    }

    /// <summary>
    /// InitialiseWithId runs on every call. A failed initialisation always returns false; after
    /// success, the result is whatever the session manager reports as ready.
    /// </summary>
    private bool ValidateCurrentState()
    {
        InitialiseWithId();

        if (!IsInitialised)
        {
            // A null connectivity service fails the IsOnline == true test, so it is treated as
            // offline and the organisation is kept.
            _logger.LogInformation(
                "[AltatecApiService::ValidateCurrentState] => Initialization failed - may be offline");

            // Only clear organization if we're online - offline failures should preserve organization
            if (_connectivityService?.IsOnline == true)
            {
                _logger.LogWarning(
                    "[AltatecApiService::ValidateCurrentState] => Clearing organization due to initialization failure while online");
                _sessionManager.ClearOrganization();
            }
            else
            {
                _logger.LogInformation(
                    "[AltatecApiService::ValidateCurrentState] => Preserving organization state while offline");
            }

            return false;
        }

        return _sessionManager.IsReady;
    }

    /// <summary>
    /// patientDbId matters only when the session has no current patient; otherwise the session's
    /// patient supplies the id.
    /// </summary>
    private MedicalRecordType BuildMedicalRecord(FilebackRequest request, int? patientDbId)
    {
        var context = CreateFileBackContext(request.RequestedDateTime, patientDbId);

        var consultationRequest = CreateConsultationRequest(context);

        // Any type other than Consultation or HealthCheck, including unlisted values, falls back
        // to the same note elements as Message.
        var consultationElements = request.Type switch
        {
            FilebackType.Message => CreateNoteElements(request.Title, request.Message, request.SnomedCodes, context),
            FilebackType.Consultation => CreateConsultationElements(context.User, context.RecordDateTime,
                request.ConsultationObject),
            FilebackType.HealthCheck => CreateHealthCheckElements(context, request.HealthCheckItem),
            _ => CreateNoteElements(request.Title, request.Message, request.SnomedCodes, context)
        };
        consultationRequest.ElementList =
            ElementListTypeConsultationElementCollection.FromArray(consultationElements.ToArray());

        // PatientID is the session patient's DBId, the supplied id, or -1 when neither exists.
        // Each list holds exactly one entry, built from the same context the consultation
        // references.
        var medicalRecord = new MedicalRecordType
        {
            PatientID = context.Patient!.DBId.ToString(),
            ConsultationList = ConsultationTypeCollection.FromArray([consultationRequest]),
            PeopleList = PersonTypeCollection.FromArray([CreatePersonRequest(context.User)]),
            LocationList = LocationTypeCollection.FromArray([CreateLocationRequest(context.Organization)]),
            LocationTypeList = TypeOfLocationTypeCollection.FromArray([CreateLocationTypeRequest(context.Organization)])
        };
        return medicalRecord;
    }

    /// <summary>
    /// With a current patient, that object is used as is and patientDbId is ignored. Otherwise a
    /// new patient carries only a DBId, with -1 when the id is null. The casts throw
    /// InvalidCastException if the session holds other implementation types.
    /// </summary>
    private FileBackContext CreateFileBackContext(DateTime recordDateTime, int? patientDbId)
    {
        var contextPatient = new ALTATECPatient();

        if (_sessionManager.CurrentPatient == null)
        {
            contextPatient.DBId = patientDbId ?? -1;
        }
        else
        {
            contextPatient = (ALTATECPatient)_sessionManager.CurrentPatient;
        }

        return new FileBackContext
        {
            Patient = contextPatient,
            Organization = (AltatecOrganisation)_sessionManager.CurrentOrganization!,
            User = (AltatecUser)_sessionManager.CurrentUser!,
            RecordDateTime = recordDateTime
        };
    }

    /// <summary>
    /// A new GUID on each call means building the same request twice yields two distinct
    /// consultations. The user and location RefIDs point at the PeopleList and LocationList entries
    /// built from the same context.
    /// </summary>
    internal static ConsultationType CreateConsultationRequest(FileBackContext context)
    {
        return new ConsultationType
        {
            AssignedDate = context.RecordDateTime.ToString(DATETIMEFORMAT_PATTERN),
            DatePart = 4,
            GUID = Guid.NewGuid().ToString(),
            UserID = new IdentType { RefID = context.User.RefId },
            LocationID = new IdentType { RefID = context.Organization.LocationRefId },
            LocationTypeID = new IdentType { RefID = context.Organization.LocationTypeRefId },
            OriginalAuthor = new AuthorType
            {
                User = new IdentType { RefID = context.User.RefId },
                SystemDate = context.RecordDateTime.ToString(DATETIMEFORMAT_PATTERN)
            }
        };
    }

    /// <summary>
    /// Each code in a non-empty category becomes its own element, sharing that category's header
    /// and number. Example: A with two codes, B empty, C with one code gives elements A/1, A/1,
    /// C/2.
    /// </summary>
    private List<ElementListTypeConsultationElement> CreateHealthCheckElements(FileBackContext context,
        HealthCheckItem healthcheck)
    {
        var elements = new List<ElementListTypeConsultationElement>();

        var healthcheckCategories = healthcheck.ToAltatecCategories();
        short catergoryCount = 1;
        // Iterate through the categories and add the elements to the response
        foreach (var (consultationHeader, codes) in healthcheckCategories)
        {
            if (!codes.Any())
            {
                continue;
            }

            foreach (var code in codes)
            {
                var element = CreateConsultationElement(consultationHeader, catergoryCount);
                element.Item_Set_Event(CreateHealthCheckEventType(context.User, context.RecordDateTime, code));
                elements.Add(element);
            }

            // Incremented only after a category produced elements, so empty categories never use
            // up a number.
            catergoryCount++;
        }

        return elements;
    }

    /// <summary>
    /// Always begins with the author line and then the title. The message is added only when
    /// non-empty, then one element per SNOMED code in list order. Example: a title, an empty
    /// message and two codes give four elements. A null code list throws.
    /// </summary>
    internal static List<ElementListTypeConsultationElement> CreateNoteElements(string title, string message,
        List<SnomedCode> snomedCodes, FileBackContext context)
    {
        var elements = new List<ElementListTypeConsultationElement>
        {
            CreateCommentElement(
                $"Added by {context.User.FirstName} {context.User.LastName} ({context.User.JobRole})", context),
            CreateCommentElement(title, context)
        };
        if (!string.IsNullOrEmpty(message))
        {
            elements.Add(CreateCommentElement(message, context));
        }

        elements.AddRange(snomedCodes.Select(code => CreateSnomedCodeElement(code, context)));

        return elements;
    }

    /// <summary>
    /// Every element gets fresh RefID and GUID values. Date and 24-hour time go in separate fields,
    /// and the author's system date carries the full timestamp.
    /// </summary>
    private static ElementListTypeConsultationElement CreateCommentElement(string text, FileBackContext context)
    {
        var element = new ElementListTypeConsultationElement
        {
            Header = new IntegerCodeType
            {
                Term = "Comment"
            }
        };

        element.Item_Set_Event(new EventType
        {
            RefID = Guid.NewGuid().ToString(),
            GUID = Guid.NewGuid().ToString(),
            AssignedDate = context.RecordDateTime.ToString(DATEFORMAT_PATTERN),
            AssignedTime = context.RecordDateTime.ToString("HH:mm:ss"),
            AuthorID = new IdentType { RefID = context.User.RefId },
            OriginalAuthor = new AuthorType
            {
                User = new IdentType { RefID = context.User.RefId },
                SystemDate = context.RecordDateTime.ToString(DATETIMEFORMAT_PATTERN)
            },
            DescriptiveText = text
        });

        return element;
    }

    /// <summary>
    /// Uses the same "Comment" header as text elements, with the code and title written identically
    /// into Code and TermID. Unlike comment elements, it sets no AssignedTime and no author
    /// SystemDate.
    /// </summary>
    private static ElementListTypeConsultationElement CreateSnomedCodeElement(SnomedCode snomedCode,
        FileBackContext context)
    {
        var element = new ElementListTypeConsultationElement
        {
            Header = new IntegerCodeType
            {
                Term = "Comment"
            }
        };

        element.Item_Set_Event(new EventType
        {
            RefID = Guid.NewGuid().ToString(),
            GUID = Guid.NewGuid().ToString(),
            AssignedDate = context.RecordDateTime.ToString(DATEFORMAT_PATTERN),
            AuthorID = new IdentType { RefID = context.User.RefId },
            OriginalAuthor = new AuthorType
            {
                User = new IdentType { RefID = context.User.RefId }
            },
            Code = new StringCodeType
            {
                Scheme = StringCodeTypeScheme.SNOMED_CT,
                Value = snomedCode.Code,
                Term = snomedCode.Title
            },
            TermID = new StringCodeType
            {
                Scheme = StringCodeTypeScheme.SNOMED_CT,
                Value = snomedCode.Code,
                Term = snomedCode.Title
            },
            DisplayTerm = snomedCode.Title
        });

        return element;
    }

    /// <summary>
    /// The RefId here must match the consultation's UserID and AuthorID references, which are built
    /// from the same user.
    /// </summary>
    internal static PersonType CreatePersonRequest(AltatecUser user)
    {
        return new PersonType
        {
            GUID = user.GUID,
            RefID = user.RefId
        };
    }

    /// <summary>
    /// The RefID and type RefID must match the consultation's LocationID and LocationTypeID, which
    /// come from the same organisation.
    /// </summary>
    internal static LocationType CreateLocationRequest(AltatecOrganisation organization)
    {
        return new LocationType
        {
            GUID = organization.LocationGUID,
            RefID = organization.LocationRefId,
            LocationName = organization.Name,
            LocationTypeID = new IdentType { RefID = organization.LocationTypeRefId }
        };
    }

    internal static TypeOfLocationType CreateLocationTypeRequest(AltatecOrganisation organization)
    {
        return new TypeOfLocationType
        {
            GUID = organization.LocationTypeGUID,
            RefID = organization.LocationTypeRefId,
            Description = organization.LocationTypeDescription
        };
    }

    /// <summary>
    /// Returns false without calling Altatec when no COM handle is available. Exceptions thrown by
    /// FileRecord propagate to the caller.
    /// </summary>
    private bool SubmitMedicalRecord(MedicalRecordType medicalRecord)
    {
        var altatec = GetComAccessExpectSet();
        if (altatec == null)
        {
            return false;
        }

        LogXmlSubmission(medicalRecord);

        // The timing covers only the FileRecord call, not the logging before it.
        var stopwatch = Stopwatch.StartNew();
        var response = altatec.FileRecord(
            _sessionId,
            "PASS",
            medicalRecord.PatientID,
            medicalRecord.Xml,
            null,
            out var requestXml,
            out var responseXml);
        stopwatch.Stop();

        LogSubmissionResult(stopwatch.Elapsed);

        // The response is cast to int and only the value 1 counts as success; every other value is
        // logged as an error and yields false.
        const int success = 1;
        if ((int)response == success)
        {
            LogSuccessResponse("ALTATEC.FileRecord", response, requestXml, responseXml);
            return true;
        }

        LogErrorResponse("ALTATEC.FileRecord", response, requestXml, responseXml);
        return false;
    }

    /// <summary>
    /// JSON serialisation failures are swallowed so that logging can never stop the submission.
    /// Size is the UTF-8 byte count divided by 1024², so 3,145,728 bytes logs as "3.00". The
    /// character count is logged as well and differs from the byte count for non-ASCII text.
    /// </summary>
    private void LogXmlSubmission(MedicalRecordType medicalRecord)
    {
        try
        {
            _logger.LogInformation("Calling ALTATEC.FileRecord with {Request}.", JsonConvert.SerializeObject(medicalRecord));
        }
        catch (Exception)
        {
            // Intentionally ignore serialization errors.
        }

        var megabytes = Encoding.UTF8.GetByteCount(medicalRecord.Xml) / (1024.0 * 1024.0);

        _logger.LogInformation(
            "[AltatecApiService::FileBack] Calling ALTATEC.FileRecord with XML length of {Length} characters ({Megabytes} MB)",
            medicalRecord.Xml.Length, $"{megabytes:F2}");
    }

    private void LogSubmissionResult(TimeSpan elapsedTime)
    {
        _logger.LogInformation("[AltatecApiService::FileBack] FileRecord call took approximately {Milliseconds}ms",
            elapsedTime.TotalMilliseconds);
    }

    /// <summary>
    /// The field is read once into a local, so the null check and the returned value refer to the
    /// same instance even if the field changes meanwhile. caller is filled automatically with the
    /// calling member's name.
    /// </summary>
    private IPatientAccessPrivoFenV4_2? GetComAccessExpectSet([CallerMemberName] string caller = null)
    {
        var altatec = _altatec;
        if (altatec == null)
        {
            _logger.Log(
                LogLevel.Error,
                "Attempt to access Altatec COM interface before/after it has been initialised/disposed. Caller: {caller}",
                caller);

            return null;
        }

        return altatec;
    }
}
