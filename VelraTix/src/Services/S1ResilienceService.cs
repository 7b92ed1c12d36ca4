/*
 * Bridges a WebSocket server and the local S1 connector. A background loop waits until the
 * connector reports its socket alive and a device ID is known, then fetches organisation metadata
 * to build the socket URI, connects, subscribes to a channel and reads messages until the socket
 * closes. Each message may be stopped by a settings check or fileback verification; otherwise its
 * Base64 XML payload is decoded, sent to the connector with retries under a circuit breaker, and
 * the reply is wrapped in the channel's JSON envelope and sent back on the same socket. The token
 * source, the socket and the main task are shared by the loop, Stop, Dispose and the
 * instance-changed handler.
 */
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Xml;
using VelraTix.Core;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Events;
using VelraTix.Core.Constants;
using VelraTix.Core.Exceptions;
using VelraTix.Helpers;
using VelraTix.Models;
using VelraTix.Core.IntegratedClient;
using VelraTix.Core.Models;
using VelraTix.PlatformServices;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace VelraTix.Services;

public class S1ResilienceService : IDisposable
{
    #region Constants

    /// <summary>
    /// Sent once right after connecting; the identifier is itself a JSON-encoded string naming
    /// SystmOneChannel, hence the doubled escaping.
    /// </summary>
    private const string SystmOne_Channel_SubscribeMessage = "{\"command\": \"subscribe\",\"identifier\": \"{\\\"channel\\\": \\\"SystmOneChannel\\\"}\"}";
    /// <summary>
    /// Opening of every reply envelope, left without its closing brace: callers append one data
    /// fragment and then "}", for example ResponseString + Empty_DataResponse + "}".
    /// </summary>
    internal const string ResponseString =
        @"{""command"": ""message"",""identifier"": ""{\""channel\"": \""SystmOneChannel\""}""";
    /// <summary>
    /// Data fragment with every field null, sent when a message produces no result.
    /// </summary>
    internal const string Empty_DataResponse = @", ""data"": ""{\""id\"": null, \""type\"": null, \""message\"": null, \""xml\"": null}""";
    /// <summary>
    /// The doubled braces are literal braces for string.Format; slots 0 to 3 take id, type, message
    /// text and the Base64 XML, inserted as given without JSON escaping.
    /// </summary>
    private const string DataResponse_Template =
        @", ""data"": ""{{\""id\"": \""{0}\"", \""type\"": \""{1}\"", \""message\"": \""{2}\"", \""xml\"": \""{3}\""}}""";
    /// <summary>
    /// Slot 0 takes the RequestUID copied from the request and slot 1 the error text; GetErrorData
    /// Base64-encodes the result before it goes into the data fragment.
    /// </summary>
    private const string GetPatientRecord_ErrorResponse_Template =
        @"<?xml version ='1.0' encoding='UTF-8' ?><ClientIntegrationResponse><RequestUID>{0}</RequestUID><Response><ErrorMessage>{1}</ErrorMessage></Response></ClientIntegrationResponse>";
    /// <summary>
    /// Function names that GetSystmOneFunctionDetails matches by substring, in this order.
    /// </summary>
    private const string GetAppointmentSlotsFunction = "GetAppointmentSlots";
    private const string GetDiaryFunction = "GetDiary";
    private const string GetPatientRecordFunction = "GetPatientRecord";
    private const string UpdatePatientRecordFunction = "UpdatePatientRecord";
    /// <summary>
    /// Attempts per call in ProcessS1MessageInternal; with the delay doubling after each failure
    /// the waits are 5, 10 and 20 seconds, so three failed attempts cost 35 seconds.
    /// </summary>
    private const int RETRY_COUNT = 3;
    
    /// <summary>
    /// MinValue lets the first GetPatientRecord through; the stamp is updated only when a request
    /// passes the 30-second gate.
    /// </summary>
    private DateTime _lastGetPatientRecordRequestTime = DateTime.MinValue;
    /// <summary>
    /// Also the pause after a failed WebSocket connect before StartAsync tries again.
    /// </summary>
    private readonly TimeSpan RETRY_DELAY = TimeSpan.FromSeconds(5);

    #endregion

    #region Fields

    private FilebackService _filebackService;
    private readonly ILogger<S1ResilienceService> _logger;
    private S1Connector _connector;
    private bool isRunning;
    /// <summary>
    /// Wraps every connector call made from GetSystmOneFormattedResponse; its state changes are
    /// logged and published.
    /// </summary>
    private readonly CircuitBreaker _messageProcessingCircuitBreaker;
    private CancellationToken _cancellationToken;
    /// <summary>
    /// Stop cancels and replaces this source, and StartAsync reads _cancellationToken from the
    /// field on each pass, so after Stop the old loop sees a fresh, uncancelled token and ends
    /// through isRunning instead.
    /// </summary>
    private CancellationTokenSource _tokenSource;
    private ClientWebSocket _webSocket;
    /// <summary>
    /// Raised by SendMessageToJoy when a send throws WebSocketException.
    /// </summary>
    public EventHandler? InvalidSocketStateDetected;
    public readonly IEventService _eventService;
    private Task? _mainTask;
    /// <summary>
    /// Volatile because Dispose sets it on one thread while StartAsync checks it on a thread-pool
    /// thread.
    /// </summary>
    private volatile bool _disposed;

    #endregion

    #region Properties

    /// <summary>
    /// Set true when StartAsync begins and false only by Stop; a loop that ends through
    /// cancellation or disposal leaves it true.
    /// </summary>
    public bool IsRunnig => isRunning;

    #endregion

    #region Constructor

    /// <summary>
    /// Subscribes to the connector's InstanceChanged and the breaker's StateChanged, both removed
    /// again in Dispose; the breaker is named S1MessageProcessing, the name published with each
    /// state change.
    /// </summary>
    public S1ResilienceService(ILogger<S1ResilienceService> logger, S1Connector connector,
        FilebackService filebackService, IEventService eventService)
    {
        _logger = logger;
        _connector = connector;
        _filebackService = filebackService;
        _connector.InstanceChanged += S1Connector_OnInstanceChanged;
        _eventService = eventService;

        _tokenSource = new CancellationTokenSource();
        _cancellationToken = _tokenSource.Token;
        
        _messageProcessingCircuitBreaker = new CircuitBreaker(5, TimeSpan.FromMinutes(5), "S1MessageProcessing", logger);
        _messageProcessingCircuitBreaker.StateChanged += OnCircuitBreakerStateChanged;
    }

    private void OnCircuitBreakerStateChanged(object? sender, CircuitStateChangedEventArgs args)
    {
        _logger.LogWarning(
            "[S1ResilienceService] Circuit breaker '{CircuitName}' state changed: {OldState} -> {NewState}. Failures: {FailureCount}",
            args.CircuitName, args.OldState, args.NewState, args.FailureCount);
            
        // Publishes under the breaker's name with the new state as text, so listeners on the event
        // service can follow the breaker's state.
        _eventService.Publish(args.CircuitName, args.NewState.ToString());
    }

    #endregion

    /// <summary>
    /// Cancelling ends StartAsync at its next check or delay, and the close frame moves the socket
    /// out of Open so StartServer's receive loop stops. The token source is not replaced and
    /// _mainTask is not cleared here, so the loop stays down until Stop resets both and Start is
    /// called again.
    /// </summary>
    private async void S1Connector_OnInstanceChanged(object? sender, InstanceChangedEventArgs args)
    {
        _logger.LogDebug("S1Connector_OnInstanceChanged");
        _tokenSource.Cancel();

        try
        {
            if (_webSocket?.State == WebSocketState.Open)
            {
                // CloseOutputAsync sends a close frame without waiting for the server's own close.
                await _webSocket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure,
                    "New S1 instance detected: Server closed.", CancellationToken.None);
            }
        }
        catch (WebSocketException ex)
        {
            _logger.LogError("Unable to close websocket on instance change: {ex}", ex);
        }
    }

    #region Public Members

    public string DeviceId => _connector.DeviceId;
    private bool IsInitialized => _connector.IsInitialized;

    /// <summary>
    /// Runs StartAsync on the thread pool; while _mainTask is set further calls do nothing, and
    /// only Stop clears it.
    /// </summary>
    public void Start()
    {
        if (_mainTask is null)
            _mainTask = Task.Run(StartAsync);
    }

    /// <summary>
    /// Clearing isRunning and cancelling first wakes the loop's delays; the socket is then closed
    /// and disposed, and a fresh token source is installed last so a later Start begins with an
    /// uncancelled token. The old loop is not awaited and may still be finishing when Stop returns.
    /// </summary>
    public void Stop()
    {
        _logger.LogInformation("[S1ResilienceService] Stopping service");
        isRunning = false;
        
        try
        {
            _tokenSource?.Cancel();
        }
        catch (Exception ex)
        {
            _logger.LogWarning("[S1ResilienceService:Stop] Error cancelling token: {Message}", ex.Message);
        }

        try
        {
            if (_webSocket?.State == WebSocketState.Open)
            {
                // Blocks for at most two seconds; if the close has not finished by then, Stop
                // carries on and disposes the socket anyway.
                _webSocket.CloseAsync(WebSocketCloseStatus.NormalClosure, "Service stopped", CancellationToken.None)
                    .Wait(TimeSpan.FromSeconds(2));
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning("[S1ResilienceService:Stop] Error closing WebSocket: {Message}", ex.Message);
        }
        
        try
        {
            _webSocket?.Dispose();
            _webSocket = null;
        }
        catch (Exception ex)
        {
            _logger.LogWarning("[S1ResilienceService:Stop] Error disposing WebSocket: {Message}", ex.Message);
        }

        _tokenSource?.Dispose();
        _tokenSource = new CancellationTokenSource();
        _cancellationToken = _tokenSource.Token;
        _mainTask = null;
        
        _logger.LogInformation("[S1ResilienceService] Service stopped successfully");
    }

    #endregion
    
    #region Private

    /// <summary>
    /// Each pass checks, in order, that the connector's socket is alive, that a device ID is known
    /// and that the socket URI exists, then runs one connection through StartServer. The URI is
    /// built once per run and reused for every reconnect.
    /// </summary>
    private async Task StartAsync()
    {
        Uri? s1SocketUri = null;
        isRunning = true;

        while (isRunning && !_disposed && !_cancellationToken.IsCancellationRequested)
        {
            bool isAlive = await _connector.S1SocketAlive();
            if (!isAlive)
            {
                // Polls once a second until the connector reports its socket alive.
                await Task.Delay(1000, _cancellationToken);
                continue;
            }

            try
            {
                if (!IsInitialized)
                {
                    // Asks the connector for a device ID and checks IsInitialized again; still
                    // uninitialised means waiting DeviceIdIsEmptyDelay before the next pass.
                    await _connector.GetDeviceId();
                    if (!IsInitialized)
                    {
                        _logger.LogInformation("DeviceID is empty! Server restart will be in {s1BlockedDelay} hours", 4);
                        await Task.Delay(Delays.DeviceIdIsEmptyDelay, _cancellationToken);
                        continue;
                    }
                }

                if (s1SocketUri is null)
                {
                    _logger.LogInformation("WebSocket.Url: {Url}", ConfigurationManager.AppSettings["WebSocket.Url"]);
                    s1SocketUri = await GetSocketUriFromOrganizationData(ConfigurationManager.AppSettings["WebSocket.Url"]);
                    // Null, from an empty or error reply, means waiting SystmOneErrorDelay and
                    // trying again on the next pass.
                    if (s1SocketUri is null)
                    {
                        _logger.LogInformation("Server restart will be in {restartDelay} seconds", 10);
                        await Task.Delay(Delays.SystmOneErrorDelay, _cancellationToken);
                        continue;
                    }
                }

                // Returns when the connection closes or fails, and the loop then reconnects with
                // the same URI.
                await StartServer(s1SocketUri);
            }
            catch (OperationCanceledException)
            {
                // Graceful shutdown
                break;
            }
            catch (Exception e)
            {
                // StartServer catches its own exceptions, so errors here come from the device ID
                // lookup or URI building, such as malformed metadata XML; the loop waits five
                // seconds and retries.
                _logger.LogError("Exception in Run: {ex}", e);
                await Task.Delay(TimeSpan.FromSeconds(5), _cancellationToken);
            }
        }
    }

    /// <summary>
    /// Opens one connection: it rechecks the connector, creates a new ClientWebSocket because a
    /// used one cannot connect again, connects, subscribes, then receives and answers messages one
    /// by one until the socket leaves Open. Every exception ends in the outer catch, so this method
    /// returns rather than throws.
    /// </summary>
    private async Task StartServer(Uri uri)
    {
        try
        {
            bool isAlive = await _connector.S1SocketAlive();
            if (!isAlive)
            {
                _logger.LogError("SystmOne is not running when starting the server!");
                await Task.Delay(Delays.SystmOneErrorDelay, _cancellationToken);
                return;
            }

            _webSocket?.Dispose();
            _webSocket = new ClientWebSocket();
            _webSocket.Options.SetRequestHeader(
                headerName: "Origin",
                headerValue: "application://velratix"
            );

            _logger.LogInformation("Url - {uri}", uri);
            _logger.LogInformation("Waiting for a connection...");
            
            try
            {
                // Resolves the host only to log its addresses; a DNS failure is logged and the
                // connect still goes ahead.
                string host = new Uri(uri.ToString()).Host;
                IPAddress[] addresses = await Dns.GetHostAddressesAsync(host);
                _logger.LogInformation("DNS resolution for {host} from {location}: {addresses}",
                    host,
                    Environment.MachineName,
                    string.Join(", ", addresses.Select(a => a.ToString())));
            }
            catch (Exception dnsEx)
            {
                _logger.LogError("DNS resolution failed: {exception}", dnsEx);
            }

            try
            {
                // Uses CancellationToken.None, so cancelling the service token does not interrupt
                // a pending connect.
                await _webSocket.ConnectAsync(uri, CancellationToken.None);
            }
            catch (WebSocketException wex)
            {
                // Handle connection errors before retrying
                _logger.LogWarning("WebSocket connection error - Code: {errorCode}, Message: {message}, URI: {uri}",
                    wex.ErrorCode, wex.Message, uri);
                // Waits RETRY_DELAY before rethrowing; the outer catch logs it and StartAsync's
                // loop tries again, so failed connects repeat about every five seconds.
                await Task.Delay(RETRY_DELAY, _cancellationToken);
                throw;
            }
            _logger.LogInformation("WebSocket state - {webSocketState}", _webSocket.State);

            if (_webSocket.State == WebSocketState.Open)
            {
                // The channel subscription goes out before the first receive.
                await SendMessageToJoy(_webSocket, SystmOne_Channel_SubscribeMessage);

                // Allocated once per connection and reused; each message is read from the first
                // result.Count bytes.
                byte[] buffer = new byte[10000000];
                while (_webSocket?.State == WebSocketState.Open)
                {
                    // The connector is rechecked before every receive; if its socket is gone, the
                    // WebSocket is closed, the method waits SystmOneErrorDelay and returns so
                    // StartAsync can wait for it to come back.
                    bool isAlive2 = await _connector.S1SocketAlive();
                    if (!isAlive2)
                    {
                        _logger.LogError("SystmOne is not running while processing Joy message!");
                        try
                        {
                            await _webSocket.CloseAsync(WebSocketCloseStatus.NormalClosure, string.Empty, CancellationToken.None);
                            await Task.Delay(Delays.SystmOneErrorDelay, _cancellationToken);
                            return;
                        }
                        catch (WebSocketException wsEx) when (wsEx.ErrorCode != 502 && wsEx.ErrorCode != 503 && wsEx.ErrorCode != 504)
                        {
                            // WebSocket errors with codes 502, 503 or 504 are not caught here and
                            // fall to the outer catch; any other code is logged and the method
                            // returns.
                            _logger.LogError("WebSocket CloseAsync exception: {ex}", wsEx);
                            return;
                        }
                    }

                    try
                    {
                        // Not tied to the service token: a pending receive ends only when the
                        // socket itself closes or fails.
                        var result = await _webSocket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                        // ASCII decoding turns any byte above 0x7F into '?'.
                        var message = Encoding.ASCII.GetString(buffer, 0, result.Count);
                        _logger.LogDebug("Handle message {message}", message);
                        // Messages are handled one at a time; the next receive waits until this
                        // reply, including any retries, has been sent.
                        await ProcessMessage(_webSocket, message);
                    }
                    catch (WebSocketException wsEx) when (wsEx.ErrorCode != 502 && wsEx.ErrorCode != 503 && wsEx.ErrorCode != 504)
                    {
                        // Other WebSocket errors are logged and the loop goes on while the socket
                        // stays Open; 502, 503 and 504 reach the outer catch and end this
                        // connection.
                        _logger.LogError("WebSocket ReceiveAsync exception: {ex}", wsEx);
                    }
                }
            }
            else
            {
                _logger.LogDebug("Socket closed");
            }
        }
        catch (Exception exception)
        {
            _logger.LogError("Exception when starting Server: {ex}", exception);
        }
    }

    /// <summary>
    /// Sends a GetOrganisationMetaData request with a fixed RequestUID and builds the socket URI
    /// from the first Site's ID and Name and the first User's UserName, each empty when missing. An
    /// empty reply, or one containing "error" in any letter case, gives null. A null socketUrl
    /// leaves the string starting with '?', which the Uri constructor rejects as not absolute.
    /// </summary>
    private async Task<Uri?> GetSocketUriFromOrganizationData(string? socketUrl)
    {
        var organizationXml =
            $@"<?xml version=""1.0"" encoding=""UTF-8""?><ClientIntegrationRequest><APIKey>{_connector.APIKey}</APIKey><DeviceID>{DeviceId}</DeviceID><DeviceVersion></DeviceVersion><RequestUID>5A4B5FA5-0028-4EC0-9180-64747F1AC996</RequestUID><Function>GetOrganisationMetaData</Function><FunctionVersion>1.0</FunctionVersion><FunctionParameters><LoggedOnUserOnly></LoggedOnUserOnly></FunctionParameters></ClientIntegrationRequest>";
        var responceXml = await _connector.GetResponseFromSystmOne(organizationXml, 0);

        if (string.IsNullOrEmpty(responceXml) || responceXml.ToLower().Contains("error")) return null;

        var responseDocument = new XmlDocument();
        responseDocument.LoadXml(responceXml);

        var sites = responseDocument.GetElementsByTagName("Site");
        var ods = sites[0]?.SelectSingleNode("ID")?.InnerText;
        var siteName = sites[0]?.SelectSingleNode("Name")?.InnerText;

        var username = responseDocument.GetElementsByTagName("User")[0]?.SelectSingleNode("UserName")?.InnerText;

        // Values are escaped with Uri.EscapeDataString, so on machine PC1 device_name is
        // PC1-VelraTix and a space in a site name becomes %20; DeviceId alone goes in unescaped.
        var uri =
            new Uri($"{socketUrl}?device_id={DeviceId}&device_name={Uri.EscapeDataString(Environment.MachineName + "-VelraTix")}&ods={Uri.EscapeDataString(ods ?? string.Empty)}&org_name={Uri.EscapeDataString(siteName ?? string.Empty)}&user_name={Uri.EscapeDataString(username ?? string.Empty)}");
        return uri;
    }
    
    /// <summary>
    /// Handles one received message: a settings check and fileback verification may stop it;
    /// otherwise its XML goes to the connector and the reply envelope is sent back on the same
    /// socket.
    /// </summary>
    private async Task ProcessMessage(ClientWebSocket webSocket, string message)
    {
        SocketModel messageModel = _filebackService.BuildSocketModel(message);
        var messageType = _filebackService.GetMessageType(messageModel);

        // With colleague data entry disallowed, a file_back_without_notification message is
        // answered with an error envelope and goes no further.
        if (!VelraTix.Models.SystemSettingsData.AllowColleagueDataEntry && messageType == "file_back_without_notification")
        {
            // Decoded first because GetErrorData reads the RequestUID out of plain XML.
            messageModel.message.xml = Helpers.Base64Helper.Decode(messageModel.message.xml);
            string errorResponse = ResponseString + GetErrorData(messageModel.message,
                "File back blocked by user settings.") + "}";
            await SendMessageToJoy(webSocket, errorResponse);
            _logger.LogWarning("File back blocked by user settings for client id {Id}, device id {DeviceId}", messageModel.message.id, DeviceId);

            return;
        }

        try
        {
            // A "blocked" verdict ends handling without any reply.
            if (await _filebackService.VerifyFileback(message) == "blocked") return;
        }
        catch (Exception ex)
        {
            if (messageType == "file_back_without_notification" ||
                messageType == "file_back")
            {
                // A failed verification stops only fileback messages, with no reply; other types
                // carry on to the connector.
                _logger.LogError("File back verification failed for device id {DeviceId}: {ex}", DeviceId, ex);
                return;
            }
        }

        try
        {
            _logger.LogDebug("Handle message {message}", message);
            string? response = await GetSystmOneFormattedResponse(message);
            if (messageType == "file_back_without_notification" ||
                messageType == "file_back")
            {
                // For fileback messages the reply's XML is also decoded and passed, with the
                // original request model, to ParseS1Response before the reply is forwarded.
                if (response != null)
                {
                    S1ResponseModel responseModel = JsonConvert.DeserializeObject<S1ResponseModel>(response);
                    if (responseModel.message?.xml != null)
                        await _filebackService.ParseS1Response(
                            Helpers.Base64Helper.Decode(responseModel.message.xml), messageModel);
                }
            }

            // Only WebSocketException is caught below; any other exception escapes to
            // StartServer's outer catch and ends the current connection.
            await SendMessageToJoy(webSocket, response);
        }
        catch (WebSocketException webSocketException)
        {
            _logger.LogError("Socket exception during ProcessMessage");
            _logger.LogError(webSocketException.Message);
        }
    }

    /// <summary>
    /// Drops the message silently when it is null or empty or the socket is not Open; otherwise
    /// sends it ASCII-encoded as one complete text frame. A send failure raises
    /// InvalidSocketStateDetected and is logged rather than thrown.
    /// </summary>
    private async Task SendMessageToJoy(ClientWebSocket webSocket, string message)
    {
        try
        {
            if (string.IsNullOrEmpty(message) || webSocket.State != WebSocketState.Open)
            {
                return;
            }
            var bytes = Encoding.ASCII.GetBytes(message);
            await webSocket.SendAsync(bytes, WebSocketMessageType.Text, true, CancellationToken.None);
        }
        catch (WebSocketException we)
        {
            InvalidSocketStateDetected.Invoke(this, EventArgs.Empty);
            _logger.LogError("Socket exception during SendMessageToJoy");
            _logger.LogError(we.Message);
        }
    }
    
    /// <summary>
    /// Encapsulates the logic for retrieving a formatted response from SystmOne while enforcing resilience policies.
    /// </summary>
    internal async Task<string?> GetSystmOneFormattedResponse(string? message)
    {
        // Whether the breaker is open or any other exception escapes, the caller gets an envelope
        // with all-null data, identical to ResponseString + Empty_DataResponse + "}", so every
        // request still gets a reply.
        try
        {
            // Apply method-level circuit breaker to prevent cascading failures
            return await _messageProcessingCircuitBreaker.ExecuteAsync(
                operationName: "ProcessS1Message",
                operation: async () =>
                {
                    return await ProcessS1MessageInternal(message);
                });
        }
        catch (CircuitBreakerOpenException ex)
        {
            _logger.LogError("[S1ResilienceService::GetSystmOneFormattedResponse] {Message}", ex.Message);
            // When circuit is open, return empty response
            return
                @"{""command"": ""message"",""identifier"": ""{\""channel\"": \""SystmOneChannel\""}"", ""data"": ""{\""id\"": null, \""type\"": null, \""message\"": null, \""xml\"": null}""}";
        }
        catch (Exception ex)
        {
            _logger.LogError(ex,"[S1ResilienceService::GetSystmOneFormattedResponse] Unexpected exception: {Message}", ex.Message);
            // Return empty response to maintain proper message flow
            return
                @"{""command"": ""message"",""identifier"": ""{\""channel\"": \""SystmOneChannel\""}"", ""data"": ""{\""id\"": null, \""type\"": null, \""message\"": null, \""xml\"": null}""}";
        }
    }

    /// <summary>
    /// Builds the full reply envelope for one raw socket message. Only JSON holding a message
    /// object is handled: its Base64 xml is decoded and, if the result starts with '&lt;', sent to
    /// the connector. A payload that decodes to anything else leaves data at Empty_DataResponse,
    /// and a missing xml gets "Not valid xml!".
    /// </summary>
    private async Task<string?> ProcessS1MessageInternal(string? message)
    {
        string data = Empty_DataResponse;
        message = XmlHelper.ClearingXmlFromServer(message);
        try
        {
            if (message.Contains("\"message\":{") || message.Contains("\"message\": {"))
            {
                SocketModel? socketModel = JsonConvert.DeserializeObject<SocketModel>(message);
                if (socketModel != null)
                {
                    MessageModel? model = socketModel.message;
                    if (model?.xml != null)
                    {
                        model.xml = Helpers.Base64Helper.Decode(model.xml);
                        if (!string.IsNullOrEmpty(model.xml) && model.xml.TrimStart().StartsWith("<"))
                        {
                            string? response = String.Empty;

                            if (model.xml.Contains("<Function>GetPatientRecord</Function>"))
                            {
                                // The stamp is taken before the connector is called, so with a
                                // request at t=0 s, one at t=20 s is refused with an error reply
                                // and one at t=31 s goes through, even if the first one failed.
                                if ((DateTime.UtcNow - _lastGetPatientRecordRequestTime).TotalSeconds < 30)
                                {
                                    _logger.LogError(
                                        "GetPatientRecord can be requested only once per 30 seconds due to SystmOne api constraint");
                                    data = GetErrorData(model, "GetPatientRecord can be requested only once per 30 seconds due to SystmOne api constraint");
                                    return ResponseString + data + "}";
                                }
                                else
                                {
                                    _lastGetPatientRecordRequestTime = DateTime.UtcNow;
                                }
                            }

                            int counter = 0;
                            TimeSpan delay = RETRY_DELAY;
                            // Retries while IsValidResponse rejects the reply; after RETRY_COUNT
                            // failures the last reply is still used if it is non-empty. The delay
                            // also runs after the last attempt, and a cancelled token makes it
                            // throw into the catch below.
                            while (counter < RETRY_COUNT)
                            {
                                _logger.LogDebug("[S1ResilienceService::GetSystmOneFormattedResponse]->Loop entered with counter[{Counter}]", counter);
                                response = await _connector.GetResponseFromSystmOne(model.xml);

                                if (IsValidResponse(response))
                                {
                                    _logger.LogDebug(
                                        "[S1ResilienceService::GetSystmOneFormattedResponse]->Valid response, breaking out with counter[{Counter}]",
                                        counter);
                                    break;
                                }

                                counter++;

                                await Task.Delay(delay, _cancellationToken);
                                delay *= 2;
                            }

                            // An empty reply keeps data at Empty_DataResponse; otherwise the reply
                            // is cleaned for the server, Base64-encoded and marked "Successful!".
                            if (!string.IsNullOrEmpty(response))
                            {
                                response = XmlHelper.ClearingXmlForServer(response);
                                model.xml = Helpers.Base64Helper.Encode(response);
                                model.message = "Successful!";
                                data = string.Format(DataResponse_Template, model.id, model.type, model.message, model.xml);
                            }
                        }
                    }
                    else
                    {
                        // Reached when the message carries no xml value.
                        model.message = "Not valid xml!";
                        data = string.Format(DataResponse_Template, model.id, model.type, model.message, model.xml);
                    }
                }
            }
        }
        catch (Exception e)
        {
            // Every exception, including bad JSON and a cancelled retry delay, is logged and
            // answered with the empty data fragment instead of being thrown.
            _logger.LogError("Exception when processing message: {ex}", e.Message);
            _logger.LogInformation("Ignored");
        }

        return ResponseString + data + "}";
    }

    /// <summary>
    /// Only null, empty, or a reply that opens ClientIntegrationResponse without closing it counts
    /// as invalid, and that last case passes when it names UpdatePatientRecord. For example
    /// "&lt;ClientIntegrationResponse&gt;&lt;Response&gt;" is invalid, the same text with
    /// &lt;Function&gt;UpdatePatientRecord&lt;/Function&gt; is valid, and so is any text without
    /// the opening tag.
    /// </summary>
    internal bool IsValidResponse(string? response)
    {
        return response switch
        {
            null => false,
            "" => false,
            //a valid response is one that has a closing tag or change
            var x when x.Contains("<ClientIntegrationResponse>") && !x.Contains("</ClientIntegrationResponse>") && !x.Contains("<Function>UpdatePatientRecord</Function>") => false,
            _ => true
        };
    }

    /// <summary>
    /// Returns null unless the message holds a message object with non-empty xml that starts with
    /// '&lt;'; it then replaces xml with its decoded form and returns the model.
    /// </summary>
    private MessageModel GetMessageModel(string message)
    {
        if (!message.Contains("\"message\":{") && !message.Contains("\"message\": {"))
            return null;
        SocketModel? socketModel = JsonConvert.DeserializeObject<SocketModel>(message);
        if (socketModel == null) return null;

        MessageModel? model = socketModel.message;
        if (model == null) return null;

        if (string.IsNullOrEmpty(model.xml)) return null;
        if (!model.xml.TrimStart().StartsWith("<")) return null;

        model.xml = Helpers.Base64Helper.Decode(model.xml);

        return model;
    }

    /// <summary>
    /// Matches the request text by substring in a fixed order and keeps the first hit, so a request
    /// naming both GetDiary and GetPatientRecord is reported as GetDiary; with no match the details
    /// come back with no function set.
    /// </summary>
    private SystmOneFunctionDetails GetSystmOneFunctionDetails(string xmlRequest)
    {
        SystmOneFunctionDetails function = new SystmOneFunctionDetails();
        if (xmlRequest.Contains(GetAppointmentSlotsFunction))
        {
            function.ApiFunction = GetAppointmentSlotsFunction;
            function.IsGetAppointmentSlotsFunction = true;
        }
        else if (xmlRequest.Contains(GetDiaryFunction))
        {
            function.ApiFunction = GetDiaryFunction;
            function.IsGetDiaryFunction = true;
        }
        else if (xmlRequest.Contains(GetPatientRecordFunction))
        {
            function.ApiFunction = GetPatientRecordFunction;
            function.IsGetPatientRecordFunction = true;
        }
        else if (xmlRequest.Contains(UpdatePatientRecordFunction))
        {
            function.ApiFunction = UpdatePatientRecordFunction;
            function.IsUpdatePatientRecordFunction = true;
        }

        return function;
    }

    /// <summary>
    /// Needs model.xml as plain XML, since it reads the RequestUID from it. Overwrites model.xml
    /// with the Base64-encoded error response and returns a data fragment whose message text is
    /// "Successful!", with the error carried inside the XML.
    /// </summary>
    private string GetErrorData(MessageModel model, string errorMessage)
    {
        string requestUId = XmlHelper.ParseResponseByXML(model.xml, "ClientIntegrationRequest", "RequestUID");
        model.xml = string.Format(GetPatientRecord_ErrorResponse_Template, requestUId, errorMessage);
        model.xml = Helpers.Base64Helper.Encode(model.xml);
        return string.Format(DataResponse_Template, model.id, model.type, "Successful!", model.xml);
    }

    #endregion

    #region IDisposable Implementation

    /// <summary>
    /// Sets _disposed before calling Stop so the loop condition already sees it, and a second call
    /// returns at once; afterwards both handlers added in the constructor are removed.
    /// </summary>
    public void Dispose()
    {
        if (_disposed) return;
        _disposed = true;
        
        _logger.LogInformation("[S1ResilienceService] Disposing service");
        
        // Stop the service first
        Stop();
        
        // Unsubscribe from all events
        try
        {
            _connector.InstanceChanged -= S1Connector_OnInstanceChanged;
            _messageProcessingCircuitBreaker.StateChanged -= OnCircuitBreakerStateChanged;
        }
        catch (Exception ex)
        {
            _logger.LogWarning("[S1ResilienceService:Dispose] Exception unsubscribing events: {ex}", ex.Message);
        }
        
        GC.SuppressFinalize(this);
        _logger.LogInformation("[S1ResilienceService] Disposed successfully");
    }

    #endregion
}
