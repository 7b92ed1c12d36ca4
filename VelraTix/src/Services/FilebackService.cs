/*
 * Turns incoming fileback traffic into fileback events recorded through the MidaTo service.
 * setupFilebackService has to run after construction and before the parsing and verifying methods,
 * because it assigns the resilience service and API service whose device id and clinical system
 * every logged event carries. VerifyFileback deserializes a JSON socket message, and for fileback
 * message types logs an event and returns the status the service reports. ParseS1Response reads an
 * XML reply and logs the same record id as either "success" or "error", along with the function
 * performed and any error text.
 */
using System.Xml;
using Joy.Common.Models;
using VelraTix.Core.Interfaces;
using VelraTix.Models;
using VelraTix.Models.MidaTo;
using VelraTix.SessionManager.Interface;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace VelraTix.Services;

public class FilebackService
{
    private IApiService _apiService;
    private readonly ISessionManager _sessionManager;
    private readonly IClinicalManager _clinicalManager;
    private readonly MidaToService _joy;
    private S1ResilienceService _s1ResillienceService;
    private ILogger<FilebackService> _logger;
    private bool _resilienceFilebackRateLimitEnabled;
    public bool ResilienceFilebackRateLimitEnabled
    {
        get => _resilienceFilebackRateLimitEnabled;
        set => _resilienceFilebackRateLimitEnabled = value;
    }

    public FilebackService(MidaToService joy, ILogger <FilebackService> logger, ISessionManager sessionManager, IClinicalManager clinicalManager)
    {
        _joy = joy;
        _sessionManager = sessionManager;
        _clinicalManager = clinicalManager;
        _logger = logger;
    }

    /// <summary>
    /// The API service is captured at call time, so a later change to the clinical manager's
    /// CurrentService is not seen until this runs again.
    /// </summary>
    public void setupFilebackService(S1ResilienceService s1ResillienceService)
    {
        _s1ResillienceService = s1ResillienceService;
        _apiService = _clinicalManager.CurrentService;
    }

    /// <summary>
    /// Callers always get a non-null model: malformed JSON is swallowed, and a JSON literal null
    /// deserializes to null, so both cases fall back to an empty SocketModel.
    /// </summary>
    public SocketModel? BuildSocketModel(string message)
    {
        SocketModel? newFilebackSocketMessage = new SocketModel();
        try
        {
            newFilebackSocketMessage = JsonConvert.DeserializeObject<SocketModel>(message);
        }
        catch
        {
            // ignored
        }
        
        if (newFilebackSocketMessage != null)
        {
            return newFilebackSocketMessage;
        }
        return new SocketModel();
    }

    public async Task ParseS1Response(string xmlString, SocketModel socketModel)
    {
        FilebackModel fileback = new FilebackModel();
        fileback.ClientRecordId = socketModel.message.id;
        fileback.IssuedAt = DateTime.UtcNow;
        
        
        var functionPerformed = "";
        var errorMessage = "";
        var success = false;
        var s1Doc = new XmlDocument();
        // If the XML is malformed, LoadXml throws and the exception is swallowed, so success stays
        // false and an "error" event is logged with empty function and message text.
        try
        {
            s1Doc.LoadXml(xmlString);
            XmlNodeList functionNodes = s1Doc.GetElementsByTagName("Function");
            XmlNodeList errorNodes = s1Doc.GetElementsByTagName("ErrorMessage");
            XmlNodeList permanentErrorNodes = s1Doc.GetElementsByTagName("PermanentError");
            XmlNodeList eventUID = s1Doc.GetElementsByTagName("EventUID");
            
            if(functionNodes is { Count: > 0 })
            {
                functionPerformed = functionNodes[0].InnerText;
            }

            if (errorNodes is { Count: > 0 })
            {
                errorMessage = errorNodes[0].InnerText;
            }

            // Success needs three things: no PermanentError element, an empty or absent
            // ErrorMessage, and at least one EventUID. For example, a reply holding only Function
            // and EventUID succeeds, while any PermanentError element makes it an error even
            // without an ErrorMessage.
            if (permanentErrorNodes?.Count == 0 && string.IsNullOrEmpty(errorMessage) && eventUID is { Count: > 0 })
            {
                success = true;
            }
        }
        catch
        {
            // ignored
        }

        if (success)
        {
            await _joy.LogFilebackEvent(fileback, _apiService.ClinicalSystem, _s1ResillienceService.DeviceId,
                _sessionManager.CurrentUser, "success",functionPerformed, "");
        }
        else
        {
            await _joy.LogFilebackEvent(fileback, _apiService.ClinicalSystem, _s1ResillienceService.DeviceId,
                _sessionManager.CurrentUser, "error",functionPerformed, errorMessage);
        }
    }
    
    public string GetMessageType(SocketModel socketModel)
    {
        // Returns an empty string when either the model or its message is null, which matches no
        // fileback type.
        var messageType = "";
        if (socketModel != null)
        {
            if (socketModel?.message != null)
            {
                messageType = socketModel.message.type;
            }
        }
        return messageType;
    }
    
    public async Task<string?> VerifyFileback(string message)
    {
        FilebackApiResponse? filebackApiResponse = new FilebackApiResponse();
        filebackApiResponse.Status = "pending";
        SocketModel? newFilebackSocketMessage = new SocketModel();
        try
        {
            newFilebackSocketMessage = BuildSocketModel(message);
            
            string messageType = GetMessageType(newFilebackSocketMessage);
            
            // Any other message type skips logging, so the method returns the initial "pending".
            if (messageType == "file_back_without_notification" ||  messageType == "file_back")
            {
                FilebackModel fileback = new FilebackModel()
                {
                    ClientRecordId = newFilebackSocketMessage.message.id, IssuedAt = DateTime.UtcNow
                };
                
                FilebackApiResponse? response = await _joy.LogFilebackEvent(fileback, _apiService.ClinicalSystem, _s1ResillienceService.DeviceId,
                    _sessionManager.CurrentUser, "", "", "");

                // A null response from the service keeps the "pending" default.
                if (response != null)
                {
                    filebackApiResponse = response;
                }
                
                _logger.LogDebug("File back request for client id {id} {status}",fileback.ClientRecordId, filebackApiResponse.Status);
            }
        }
        catch
        {
            // ignored
        }

        // A status of null, and any exception raised earlier in the method, are both reported as
        // "pending".
        return filebackApiResponse.Status ?? "pending";
    }

    public void AddFileback(int clientRecordId)
    {
        FilebackModel fileback = new FilebackModel();
        fileback.ClientRecordId = clientRecordId.ToString();
        fileback.IssuedAt = DateTime.UtcNow;
    }
    
}
