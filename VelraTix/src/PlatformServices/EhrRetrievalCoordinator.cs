/*
 * Fetches a patient's health record by NHS number from whichever clinical backend is connected and
 * returns it as a Patient, or null. BoundSystem reads the clinical observer's current instance
 * list and prefers ALTATEC over SystmOne. RetrieveEhrByNhsNumberAsync uses that choice to pick one
 * of two retrieval paths. The ALTATEC path sets up its session lazily, matches the patient, then
 * fetches and parses the coded record. The SystmOne path sends an XML GetPatientRecord request
 * built from the stored API key and device id, then parses demographics and the coded record from
 * the response. Missing inputs and unsuccessful results are logged as warnings and give null or a
 * patient with fewer fields filled.
 */
using VelraTix.ClinicalObserver;
using VelraTix.Core.Enums;
using VelraTix.Core.Models;
using VelraTix.Core.Models.EMISAPI;
using VelraTix.Altatec.Bridge;
using VelraTix.Altatec.Contracts;
using VelraTix.SessionManager.Interface;
using VelraTix.SystmOne.Interfaces;
using VelraTix.SystmOne.Models;
using Microsoft.Extensions.Logging;
using System.Security;
using System.Xml;
using ClinicalSystem = VelraTix.ClinicalObserver.ClinicalSystem;

namespace VelraTix.PlatformServices;

/// <summary>
/// Cross-platform EHR retrieval coordinator. Routes NHS-number lookups to the
/// correct clinical backend (ALTATEC or SystmOne) based on <see cref="IClinicalObserver"/>.
/// </summary>
internal sealed class EhrRetrievalCoordinator : IEhrRetrievalCoordinator
{
    /// <summary>
    /// altatecService handles session setup and patient matching, and altatecDispatchApi supplies
    /// the raw coded record text for the matched patient's DbId.
    /// </summary>
    private readonly IAltatecService altatecService;
    private readonly IAltatecDispatchApi altatecDispatchApi;
    private readonly IS1Client systmOneClient;
    private readonly IClinicalManager clinicalManager;
    private readonly ISessionManager sessionManager;
    /// <summary>
    /// The observer's instance list is read again on every BoundSystem access and in
    /// RetrieveAltatecAsync, so the chosen backend follows whatever is connected at call time.
    /// </summary>
    private readonly IClinicalObserver clinicalObserver;
    private readonly ILogger<EhrRetrievalCoordinator> logger;

    public EhrRetrievalCoordinator(
        IAltatecService altatecService,
        IAltatecDispatchApi altatecDispatchApi,
        IS1Client systmOneClient,
        IClinicalManager clinicalManager,
        ISessionManager sessionManager,
        IClinicalObserver clinicalObserver,
        ILogger<EhrRetrievalCoordinator> logger)
    {
        this.altatecService = altatecService;
        this.altatecDispatchApi = altatecDispatchApi;
        this.systmOneClient = systmOneClient;
        this.clinicalManager = clinicalManager;
        this.sessionManager = sessionManager;
        this.clinicalObserver = clinicalObserver;
        this.logger = logger;
    }

    /// <inheritdoc />
    public Core.Enums.ClinicalSystem? BoundSystem
    {
        get
        {
            // Both instances are looked up first, but ALTATEC is checked before SystmOne, which sets
            // the priority.
            ClinicalSystemInstance? altatec = clinicalObserver.Instances.FirstOrDefault(
                x => x.System == ClinicalSystem.Altatec);
            ClinicalSystemInstance? s1 = clinicalObserver.Instances.FirstOrDefault(
                x => x.System == ClinicalSystem.SystmOne);

            if (altatec != null)
                return Core.Enums.ClinicalSystem.ALTATEC;

            if (s1 != null)
                return Core.Enums.ClinicalSystem.SystmOne;

            // Null means neither supported system has a connected instance, which sends
            // RetrieveEhrByNhsNumberAsync to its default arm.
            return null;
        }
    }

    /// <inheritdoc />
    public Task<Patient?> RetrieveEhrByNhsNumberAsync(string nhsNumber)
    {
        // A null, empty or whitespace-only number returns a completed null task without consulting
        // BoundSystem or any backend.
        if (string.IsNullOrWhiteSpace(nhsNumber))
            return Task.FromResult<Patient?>(null);

        // ALTATEC wins when both systems are connected, so SystmOne is only queried when no ALTATEC
        // instance is present; with neither connected the result is null rather than an exception.
        return BoundSystem switch
        {
            Core.Enums.ClinicalSystem.ALTATEC => RetrieveAltatecAsync(nhsNumber),
            Core.Enums.ClinicalSystem.SystmOne => RetrieveSystmOneAsync(nhsNumber),
            _ => Task.FromResult<Patient?>(null)
        };
    }

    // ------------------------------------------------------------------
    // ALTATEC path
    // ------------------------------------------------------------------

    private async Task<Patient?> RetrieveAltatecAsync(string nhsNumber)
    {
        ClinicalSystemInstance? altatecInstance = clinicalObserver.Instances.FirstOrDefault(
            x => x.System == ClinicalSystem.Altatec);

        // The ALTATEC session is initialised lazily, only while no user-in-role id is set; this path
        // assumes an ALTATEC instance exists, which holds when called via RetrieveEhrByNhsNumberAsync
        // because BoundSystem chose ALTATEC from the same instance list, and InstanceKey must parse
        // as an int or this throws.
        if (altatecService.Settings.UserInRoleGuid == Guid.Empty)
            await altatecService.InitializeWithId(int.Parse(altatecInstance!.InstanceKey));

        var matchResult = await altatecService.GetMatchedPatient(nhsNumber);
        // A failed result, a null list and an empty list are all handled alike as no match.
        if (!matchResult.IsSuccess || matchResult.Value is null || matchResult.Value.Count == 0)
        {
            logger.LogWarning(
                "[EhrRetrievalCoordinator:ALTATEC] No patient match for NHS={Nhs}", nhsNumber);
            return null;
        }

        // Only the first match is used when ALTATEC returns several patients for the number.
        Altatec.Entities.AltatecPatient altatecPatient = matchResult.Value[0].Patient;
        // Only demographics from the match are copied here, so the patient is still returned with
        // clinical fields unset if the record fetch below fails.
        var patient = new Patient
        {
            NHSNumber = altatecPatient.NhsNumber,
            FirstName = altatecPatient.FirstName,
            LastName = altatecPatient.LastName,
            DateOfBirth = altatecPatient.DateOfBirth
        };

        // The record is looked up by the ALTATEC DbId of the first match, not by NHS number.
        var recordResult = await altatecDispatchApi.GetMedicalRecord(altatecPatient.DbId);
        if (recordResult.IsSuccess && !string.IsNullOrEmpty(recordResult.Value))
        {
            ClinicalData parsed = AltatecCodedRecordParser.Parse(recordResult.Value);
            patient.ClinicalEvents = parsed.ClinicalEvents;
            patient.Problems = parsed.ProblemCodes;
            patient.ExaminationResults = parsed.ExaminationEvents;
            // SMS consent is read from the raw record text in a separate call, apart from the
            // structured parse above.
            patient.SmsConsent = AltatecCodedRecordParser.DetermineSmsConsent(recordResult.Value);
        }
        else
        {
            logger.LogWarning(
                "[EhrRetrievalCoordinator:ALTATEC] No medical record for NHS={Nhs} (DbId={DbId})",
                nhsNumber, altatecPatient.DbId);
        }

        // The ?? 0 keeps the count valid when ClinicalEvents was never assigned because no record
        // was found.
        logger.LogInformation(
            "[EhrRetrievalCoordinator:ALTATEC] Retrieved NHS={Nhs} — ClinicalEvents={Count}",
            nhsNumber, patient.ClinicalEvents?.Count ?? 0);
        return patient;
    }

    // ------------------------------------------------------------------
    // SystmOne path
    // ------------------------------------------------------------------

    private async Task<Patient?> RetrieveSystmOneAsync(string nhsNumber)
    {
        // Null settings become empty strings, so the single emptiness check below covers both null
        // and "".
        string apiKey = clinicalManager.SystmOneApiKey ?? string.Empty;
        string deviceId = sessionManager.DeviceId ?? string.Empty;

        if (string.IsNullOrEmpty(apiKey) || string.IsNullOrEmpty(deviceId))
        {
            logger.LogWarning(
                "[EhrRetrievalCoordinator:S1] Missing apiKey/deviceId — cannot retrieve NHS={Nhs}",
                nhsNumber);
            return null;
        }

        // SecurityElement.Escape replaces XML special characters in the NHS number, for example
        // "<" becomes "&lt;", so the value stays text inside the NhsNumber element. The Filter
        // lists the demographics, clinical codes, medication and results sections as empty
        // elements.
        var s1Request = new S1Request
        {
            ApiKey = apiKey,
            DeviceId = deviceId,
            Function = "GetPatientRecord",
            SuppressEventsNotification = true,
            RawXmlParameters =
                $"<Identity><NhsNumber>{SecurityElement.Escape(nhsNumber)}</NhsNumber></Identity>" +
                "<Filter><Demographics></Demographics><ClinicalCodes></ClinicalCodes><Medication></Medication><Results></Results></Filter>"
        };

        S1Response s1Response = await systmOneClient.SendAsync(s1Request);
        if (!s1Response.IsSuccess)
        {
            logger.LogWarning(
                "[EhrRetrievalCoordinator:S1] GetPatientRecord failed for NHS={Nhs}: {Error}",
                nhsNumber, s1Response.ErrorMessage);
            return null;
        }

        // OuterXml turns the whole response into text for S1CodedRecordParser, while the
        // demographics step below reads the XmlDocument directly.
        XmlDocument doc = s1Response.Document;
        string outerXml = doc.OuterXml;

        // The patient is never null from here on, so a record that fails to parse still returns
        // demographics.
        Patient patient = ParseSystmOneDemographics(doc, nhsNumber);

        var parsed = S1CodedRecordParser.Parse(outerXml);
        // A null parse leaves the clinical fields unset rather than failing the retrieval.
        if (parsed != null)
        {
            patient.ClinicalEvents = parsed.ClinicalEvents;
            patient.Medication = parsed.Medications;
            patient.Problems = parsed.Problems;
            patient.ExaminationResults = parsed.ExaminationResults;
        }

        logger.LogInformation(
            "[EhrRetrievalCoordinator:S1] Retrieved NHS={Nhs} — ClinicalEvents={Count}",
            nhsNumber, patient.ClinicalEvents?.Count ?? 0);
        return patient;
    }

    private static Patient ParseSystmOneDemographics(XmlDocument doc, string nhsNumber)
    {
        // The NHS number comes from the request, not the response, so it is set even when no
        // Demographics element exists.
        var patient = new Patient { NHSNumber = nhsNumber };

        // GetElementsByTagName searches the whole document at any depth, and only the first
        // Demographics element found is read.
        XmlNodeList demographics = doc.GetElementsByTagName("Demographics");
        if (demographics.Count == 0)
            return patient;

        XmlNode demo = demographics[0]!;
        // Each relative path reads a child of the Demographics node. A missing element gives null
        // through ?. and leaves that field null. Note the mappings Surname to LastName and Sex to
        // Gender, and that Address/Postcode reaches one level deeper.
        patient.Title = demo.SelectSingleNode("Title")?.InnerText;
        patient.FirstName = demo.SelectSingleNode("FirstName")?.InnerText;
        patient.LastName = demo.SelectSingleNode("Surname")?.InnerText;
        patient.DateOfBirth = demo.SelectSingleNode("DateOfBirth")?.InnerText;
        patient.Gender = demo.SelectSingleNode("Sex")?.InnerText;
        patient.Email = demo.SelectSingleNode("EmailAddress")?.InnerText;
        patient.PostCode = demo.SelectSingleNode("Address/Postcode")?.InnerText;

        return patient;
    }
}
