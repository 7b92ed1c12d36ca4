/*
 * Handles fileback messages that arrive as JSON socket text and records each fileback's outcome
 * through the MidaToService instance held in _joy. BuildSocketModel turns the text into a
 * SocketModel, and GetMessageType reads its type. VerifyFileback then logs an issued fileback for
 * fileback message types and returns the status that the logging call reports. ParseS1Response
 * reads the clinical system's reply XML and logs the same client record as a success or an error.
 * SetupFilebackService must run before either of these, because both read the resilience service
 * and the API service that only it assigns.
 */
using VelraTix.Core.Extensions;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Helpers;
using VelraTix.SessionManager.Interface;
using VelraTix.Services;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System.Xml;
using System.Xml.Serialization;

namespace VelraTix.PlatformServices;

public class FilebackService
{
    /// <summary>
    /// Assigned only in SetupFilebackService, from the clinical manager's CurrentService at that
    /// moment, so a later change of current service is not picked up here.
    /// </summary>
    private IApiService _apiService;
    private readonly ISessionManager _sessionManager;
    private readonly IClinicalManager _clinicalManager;
    private readonly MidaToService _joy;
    /// <summary>
    /// Set only by SetupFilebackService. Its DeviceId is read on every logged event, so before
    /// setup ParseS1Response throws and VerifyFileback falls back to "pending".
    /// </summary>
    private S1ResilienceService _s1ResillienceService;
    private ILogger<FilebackService> _logger;

    private bool _resilienceFilebackRateLimitEnabled;

    public bool ResilienceFilebackRateLimitEnabled { get => _resilienceFilebackRateLimitEnabled; set => _resilienceFilebackRateLimitEnabled = value; }

    public FilebackService(MidaToService joy, ILogger<FilebackService> logger, ISessionManager sessionManager, IClinicalManager clinicalManager)
    {
        _joy = joy;
        _sessionManager = sessionManager;
        _clinicalManager = clinicalManager;
        _logger = logger;
    }

    public void SetupFilebackService(S1ResilienceService s1ResillienceService)
    {
        _s1ResillienceService = s1ResillienceService;
        _apiService = _clinicalManager.CurrentService;
    }

    public SocketModel BuildSocketModel(string message)
    {
        SocketModel socketModel = new SocketModel();
        // When deserialization throws, the empty SocketModel created above is returned, so callers
        // get a model whose message may be null rather than an exception.
        try
        {
            socketModel = JsonConvert.DeserializeObject<SocketModel>(message);
        }
        catch (Exception ex)
        {
            _logger.LogDebugWithContext("Unable to set socket mode", ex);
        }


        return socketModel;
    }

    /// <summary>
    /// Parses the S1 response and logs the file back event as success or error
    /// </summary>
    public async Task ParseS1Response(string xmlString, SocketModel socketModel)
    {
        // This dereferences socketModel.message with no null check, before the try.
        FilebackModel fileback = new FilebackModel
        {
            ClientRecordId = socketModel.message.id,
            IssuedAt = DateTime.UtcNow,
        };

        // Holds the text of the first Function element rather than a success body, and it is
        // passed on both the success and the error event.
        string response_xml_success = "";
        string response_xml_error = "";

        bool fileback_success = false;
        XmlDocument doc = new XmlDocument();
        try
        {
            doc.LoadXml(xmlString);

            // successful filebacks will not have any of the error classifications, and will contain an event id
            XmlNodeList functionNode = doc.GetElementsByTagName("Function");
            if (functionNode != null && functionNode.Count > 0)
            {
                response_xml_success = functionNode[0].InnerText;
            }

            XmlNodeList errorMessageNode = doc.GetElementsByTagName("ErrorMessage");
            if (errorMessageNode != null && errorMessageNode.Count > 0)
            {
                response_xml_error = errorMessageNode[0].InnerText;
            }

            XmlNodeList permanentErrorNode = doc.GetElementsByTagName("PermanentError");
            XmlNodeList eventUidNode = doc.GetElementsByTagName("EventUID");

            // All three conditions must hold. A reply with an EventUID and an empty
            // <ErrorMessage/> counts as success, because only the first ErrorMessage's text is
            // checked. The same reply that also contains a PermanentError element does not count
            // as success.
            if (permanentErrorNode != null && permanentErrorNode.Count == 0
                && string.IsNullOrEmpty(response_xml_error) && eventUidNode != null && eventUidNode.Count > 0)
            {
                fileback_success = true;
            }
        }
        catch { }

        // When LoadXml throws, the empty catch leaves fileback_success false, so malformed XML is
        // logged as an error with empty Function and ErrorMessage text.
        if (fileback_success)
        {
            await _joy.LogFilebackEvent(fileback, _apiService.ClinicalSystem, _s1ResillienceService.DeviceId, _sessionManager.CurrentUser, "success", response_xml_success, "");
        }
        else
        {
            await _joy.LogFilebackEvent(fileback, _apiService.ClinicalSystem, _s1ResillienceService.DeviceId, _sessionManager.CurrentUser, "error",
                response_xml_success, response_xml_error);
        }
    }

    public string GetMessageType(SocketModel socketModel)
    {
        // Stays empty when the model or its message is null, which VerifyFileback treats as a
        // message that is not a fileback.
        string messageType = "";
        if (socketModel != null)
        {
            if (socketModel?.message != null)
            {
                messageType = socketModel.message.type;
            }
        }
        return messageType;
    }

    public async Task<string> VerifyFileback(string message)
    {
        // The status stays "pending" for other message types, for a null logging result and for
        // any exception swallowed below.
        var fileBackApiResponse = new Models.MidaTo.FilebackApiResponse { Status = "pending" };

        SocketModel socketModel = new SocketModel();

        try
        {
            socketModel = BuildSocketModel(message);

            var messageType = GetMessageType(socketModel);
            if (messageType == "file_back_without_notification" ||
                messageType == "file_back")
            {

                FilebackModel fileback = new FilebackModel
                {
                    ClientRecordId = socketModel.message.id,
                    IssuedAt = DateTime.UtcNow,
                };

                // Empty status and response strings log the fileback as just issued. The returned
                // response, when not null, replaces the default and supplies the status sent back.
                var filebackApiLog = await _joy.LogFilebackEvent(fileback,
                                                                _apiService.ClinicalSystem,
                                                                _s1ResillienceService.DeviceId,
                                                                _sessionManager.CurrentUser,
                                                                "", "", "");

                if (filebackApiLog != null)
                {
                    fileBackApiResponse = filebackApiLog;
                }

                _logger.LogDebug("File back request for client id {id} {status}", fileback.ClientRecordId, fileBackApiResponse.Status);
            }
        }
        catch { }

        // A null Status in the returned response is also mapped to "pending", so callers never
        // receive null.
        return fileBackApiResponse.Status == null ? "pending" : fileBackApiResponse.Status;
    }

    public void AddFileback(int clientRecordId)
    {
        FilebackModel filebackModel = new FilebackModel();
        filebackModel.ClientRecordId = clientRecordId.ToString();
        filebackModel.IssuedAt = DateTime.UtcNow;
    }
}
