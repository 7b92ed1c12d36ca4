/*
 * Feeds pushed audio to the Azure Speech SDK and turns its callbacks into TranscriptionAvailable
 * events, keeping final results for later assembly. InitializeAsync reads settings, builds a push
 * stream and one engine, either a ConversationTranscriber or a SpeechRecognizer, and wires its
 * events to the private handlers; StartTranscriptionAsync calls it lazily, starts that engine and
 * sets isActive. While active, ProcessAudioChunkAsync writes audio into the push stream, and final
 * results land in a shared bag that GetCompleteTranscription sorts and formats.
 * TranscribeFileAsync builds its own recognizer for one WAV file and uses none of this state.
 * Dispose unhooks the handlers and releases the SDK objects.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using VelraTix.Providers.Abstract;
using VelraTix.Providers.Interfaces;
using Microsoft.CognitiveServices.Speech;
using Microsoft.CognitiveServices.Speech.Audio;
using Microsoft.CognitiveServices.Speech.Transcription;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json.Linq;

namespace VelraTix.Providers.Implementation;

/// <summary>
/// Azure Cognitive Services-based implementation of the transcription provider.
/// Supports real-time transcription with speaker identification capabilities.
/// </summary>
public class AzureTranscriptionProvider : IAzureTranscriptionProvider
{
    /// <summary>
    /// Lock object taken around the writes of isActive in StartTranscriptionAsync and
    /// StopTranscriptionAsync.
    /// </summary>
    private readonly object the_door = new object();
    private readonly IConfiguration configuration;
    /// <summary>
    /// Holds final results added from SDK callback threads; a concurrent bag lets those adds run
    /// while GetCompleteTranscription enumerates it. The bag keeps no order, so the Timestamp set
    /// at capture is what restores the sequence.
    /// </summary>
    private readonly ConcurrentBag<(string Text, DateTime Timestamp, string SpeakerId, bool IsFinal)> transcriptions = new();
    /// <summary>
    /// Built once by InitializeAsync and used by the push-stream engine; TranscribeFileAsync makes
    /// its own config instead.
    /// </summary>
    private SpeechConfig? speechConfig;
    /// <summary>
    /// Receives caller audio through ProcessAudioChunkAsync; while it is null, audio writes do
    /// nothing.
    /// </summary>
    private PushAudioInputStream? pushStream;
    private AudioConfig? audioConfig;
    /// <summary>
    /// InitializeAsync creates only one of these two engines, chosen by the
    /// UseSpeakerIdentification setting; start and stop check the transcriber first and fall back
    /// to the recognizer.
    /// </summary>
    private SpeechRecognizer? speechRecognizer;
    private ConversationTranscriber? conversationTranscriber;
    /// <summary>
    /// Set only after every SDK object is built and its handlers are attached, so a failed
    /// InitializeAsync leaves it false and a later call tries again.
    /// </summary>
    private bool isInitialized;
    /// <summary>
    /// True between a successful start and the next stop or Dispose; ProcessAudioChunkAsync drops
    /// audio whenever it is false.
    /// </summary>
    private bool isActive;
    
    /// <summary>
    /// Fixed values, independent of the UseSpeakerIdentification setting read in InitializeAsync.
    /// </summary>
    public bool SupportsRealTimeTranscription => true;
    public bool SupportsSpeakerIdentification => true;
    public bool IsActive => isActive;
    
    // Event that fires when new transcription is available
    public event EventHandler<TranscriptionEventArgs>? TranscriptionAvailable;
    
    /// <summary>
    /// Only stores the configuration; nothing is read from it until InitializeAsync or
    /// TranscribeFileAsync runs.
    /// </summary>
    public AzureTranscriptionProvider(IConfiguration configuration)
    {
        this.configuration = configuration;
    }
    
    /// <summary>
    /// Gets the complete transcription text
    /// </summary>
    /// <param name="includeTimestamps">Whether to include timestamps</param>
    /// <param name="includeSpeakerInfo">Whether to include speaker information</param>
    /// <returns>The complete transcription</returns>
    public string GetCompleteTranscription(bool includeTimestamps = false, bool includeSpeakerInfo = false)
    {
        // Only stored entries are used, and each Add in this class stores IsFinal as true, so
        // interim results never appear here. Sorting by capture time restores arrival order, which
        // the bag does not keep. Any failure is logged and yields an empty string rather than an
        // exception.
        try
        {
            // Get all final transcriptions in order
            var finalTranscriptions = transcriptions
                .Where(t => t.IsFinal)
                .OrderBy(t => t.Timestamp)
                .ToList();
                
            // Build the complete transcription text
            var builder = new StringBuilder();
            
            // With no stored results the loop does nothing and the method returns an empty string.
            foreach (var item in finalTranscriptions)
            {
                var text = item.Text;
                var timestamp = item.Timestamp;
                var speakerId = item.SpeakerId;
                
                // Four layouts chosen by the two flags; times are UTC, taken when the handler
                // stored the result. Example with both flags: "[14:03:07: unknown] Hello there";
                // speaker only: "[unknown] Hello there"; time only: "[14:03:07] Hello there".
                if (includeSpeakerInfo && includeTimestamps)
                {
                    builder.AppendLine($"[{timestamp:HH:mm:ss}: {speakerId}] {text}");
                }
                else if (includeSpeakerInfo)
                {
                    builder.AppendLine($"[{speakerId}] {text}");
                }
                else if (includeTimestamps)
                {
                    builder.AppendLine($"[{timestamp:HH:mm:ss}] {text}");
                }
                else
                {
                    builder.AppendLine(text);
                }
            }
            
            // Trim drops the line break left by the last AppendLine, along with any leading or
            // trailing whitespace of the first and last texts.
            return builder.ToString().Trim();
        }
        catch (Exception ex)
        {
            Serilog.Log.Error(ex, "[AzureTranscriptionProvider::GetCompleteTranscription] Error getting complete transcription: {Message}", ex.Message);
            return string.Empty;
        }
    }
    /// <summary>
    /// Reads settings, configures the SDK, and builds the push stream plus one recognition engine.
    /// A missing ApiKey or Region throws InvalidOperationException, which is logged and rethrown.
    /// </summary>
    public async Task InitializeAsync(CancellationToken cancellationToken)
    {
        // Returns without reading configuration again once a previous call has completed.
        if (isInitialized)
        {
            Serilog.Log.Debug("[AzureTranscriptionProvider::InitializeAsync] Already initialized");
            return;
        }
        
        try
        {
            Serilog.Log.Information("[AzureTranscriptionProvider::InitializeAsync] Initializing Azure transcription provider");
            
            // Get Azure Speech Service configuration
            var subscriptionKey = configuration["Azure.CognitiveServices.ApiKey"] ?? 
                throw new InvalidOperationException("Azure.CognitiveServices.ApiKey not configured");
            // Key and region are both required; the null-coalescing throw stops initialization
            // before any SDK object exists.
            var region = configuration["Azure.CognitiveServices.Region"] ?? 
                throw new InvalidOperationException("Azure.CognitiveServices.Region not configured");
            // Optional settings with defaults: recognition language en-US and an end-of-speech
            // silence timeout of 2000 milliseconds, passed to the SDK as a string.
            var language = configuration["Azure.CognitiveServices.Language"] ?? "en-US";
            var silenceTimeout = configuration["Azure.CognitiveServices.SilenceTimeout"] ?? "2000";
            
            // Configure Speech SDK
            speechConfig = SpeechConfig.FromSubscription(subscriptionKey, region);
            speechConfig.SpeechRecognitionLanguage = language;
            
            // Sets how long silence must last before the service ends an utterance, using the
            // configured or default value.
            speechConfig.SetProperty(PropertyId.SpeechServiceConnection_EndSilenceTimeoutMs, silenceTimeout);
            
            // Explicitly enable punctuation and capitalization
            speechConfig.SetProperty(PropertyId.SpeechServiceResponse_PostProcessingOption, "TrueText");
            // Requests word-level timing in results and speaker diarization of interim results, so
            // Transcribing events can already carry a speaker.
            speechConfig.SetProperty(PropertyId.SpeechServiceResponse_RequestWordLevelTimestamps, "true");
            speechConfig.SetProperty("ConversationTranscriptionInRoomAndOnline", "true");
            speechConfig.SetProperty(PropertyId.SpeechServiceResponse_DiarizeIntermediateResults, "true");

            // Create push stream for audio
            pushStream = AudioInputStream.CreatePushStream();
            // Audio reaches the engine only through this push stream, which ProcessAudioChunkAsync
            // writes to and Dispose closes.
            audioConfig = AudioConfig.FromStreamInput(pushStream);
            
            // Use ConversationTranscriber for speaker identification if enabled
            var useSpeakerIdentification = configuration.GetValue<bool>("Azure.CognitiveServices.UseSpeakerIdentification", true);
            
            // The setting defaults to true when absent. Both branches attach the shared
            // OnCanceled, OnSessionStarted and OnSessionStopped handlers; only the result handlers
            // differ.
            if (useSpeakerIdentification)
            {
                // ConversationTranscriber results carry a speaker and are handled by OnTranscribed
                // and OnTranscribing.
                conversationTranscriber = new ConversationTranscriber(speechConfig, audioConfig);
                
                // Register event handlers
                conversationTranscriber.Transcribed += OnTranscribed;
                conversationTranscriber.Transcribing += OnTranscribing;
                conversationTranscriber.Canceled += OnCanceled;
                conversationTranscriber.SessionStarted += OnSessionStarted;
                conversationTranscriber.SessionStopped += OnSessionStopped;
            }
            else
            {
                // SpeechRecognizer results carry no speaker, so OnRecognized and OnRecognizing
                // always report unknown.
                speechRecognizer = new SpeechRecognizer(speechConfig, audioConfig);
                
                // Register event handlers
                speechRecognizer.Recognized += OnRecognized;
                speechRecognizer.Recognizing += OnRecognizing;
                speechRecognizer.Canceled += OnCanceled;
                speechRecognizer.SessionStarted += OnSessionStarted;
                speechRecognizer.SessionStopped += OnSessionStopped;
            }
            
            // Set last, so any exception above leaves the provider uninitialized.
            isInitialized = true;
            Serilog.Log.Information("[AzureTranscriptionProvider::InitializeAsync] Azure transcription provider initialized successfully");
            
            // Everything above runs synchronously; this await only gives the async method
            // something to await and completes at once.
            await Task.CompletedTask;
        }
        catch (Exception ex)
        {
            Serilog.Log.Error(ex, "[AzureTranscriptionProvider::InitializeAsync] Error initializing Azure transcription provider: {Message}", ex.Message);
            // Rethrown after logging, so StartTranscriptionAsync also fails when it triggers
            // initialization.
            throw;
        }
    }
    
    /// <summary>
    /// When inactive or uninitialized, the chunk is dropped silently, and write failures are logged
    /// but never thrown to the caller.
    /// </summary>
    public async Task ProcessAudioChunkAsync(byte[] audioData, int offset, int count, CancellationToken cancellationToken)
    {
        if (!isActive || pushStream == null)
        {
            return;
        }
        try
        {
            // Write audio data to the push stream
            await Task.Run(() =>
            {
                try
                {
                    // The push stream write takes a buffer and a length from its start, so a
                    // non-zero offset needs a copy. Example: offset 100, count 320 copies bytes
                    // 100 to 419 into a new 320-byte array; offset 0 passes the original array,
                    // and its first 320 bytes are written.
                    var buffer = offset > 0 ? audioData.AsSpan(offset, count).ToArray() : audioData;
                    // Runs on a thread pool thread via Task.Run, so the caller does not wait on
                    // the SDK write itself.
                    pushStream.Write(buffer, count);
                }
                catch (Exception ex)
                {
                    Serilog.Log.Error(ex, "[AzureTranscriptionProvider::ProcessAudioChunkAsync] Error writing to push stream: {Message}", ex.Message);
                }
            }, cancellationToken);
        }
        catch (Exception ex)
        {
            // Reached, for example, when the token is already canceled before Task.Run starts the
            // work; the cancellation is logged rather than thrown.
            Serilog.Log.Error(ex, "[AzureTranscriptionProvider::ProcessAudioChunkAsync] Error processing audio chunk: {Message}", ex.Message);
        }
    }
    
    /// <summary>
    /// Initializes lazily, then starts whichever engine InitializeAsync built. A second call while
    /// active only logs a warning.
    /// </summary>
    public async Task StartTranscriptionAsync(CancellationToken cancellationToken)
    {
        // A failed initialization throws here, before the active check.
        if (!isInitialized)
        {
            await InitializeAsync(cancellationToken);
        }
        
        if (isActive)
        {
            Serilog.Log.Warning("[AzureTranscriptionProvider::StartTranscriptionAsync] Transcription already active");
            return;
        }
        
        try
        {
            Serilog.Log.Information("[AzureTranscriptionProvider::StartTranscriptionAsync] Starting Azure transcription");
            
            // Only one of the two engines is non-null after initialization, so only one start call
            // runs.
            if (conversationTranscriber != null)
            {
                await conversationTranscriber.StartTranscribingAsync();
            }
            else if (speechRecognizer != null)
            {
                await speechRecognizer.StartContinuousRecognitionAsync();
            }
            
            // isActive flips only after the SDK start succeeds, so a failed start leaves audio
            // writes disabled and the call can be retried.
            lock (the_door)
            {
                isActive = true;
            }
            
            Serilog.Log.Information("[AzureTranscriptionProvider::StartTranscriptionAsync] Azure transcription started successfully");
        }
        catch (Exception ex)
        {
            Serilog.Log.Error(ex, "[AzureTranscriptionProvider::StartTranscriptionAsync] Error starting Azure transcription: {Message}", ex.Message);
            // Start failures reach the caller after logging.
            throw;
        }
    }
    
    /// <summary>
    /// Mirrors start: a call while inactive only logs a warning, and isActive is cleared only after
    /// the engine stops without error.
    /// </summary>
    public async Task StopTranscriptionAsync(CancellationToken cancellationToken)
    {
        if (!isActive)
        {
            Serilog.Log.Warning("[AzureTranscriptionProvider::StopTranscriptionAsync] No active transcription to stop");
            return;
        }
        
        try
        {
            Serilog.Log.Information("[AzureTranscriptionProvider::StopTranscriptionAsync] Stopping Azure transcription");
            
            if (conversationTranscriber != null)
            {
                await conversationTranscriber.StopTranscribingAsync();
            }
            else if (speechRecognizer != null)
            {
                await speechRecognizer.StopContinuousRecognitionAsync();
            }
            
            // Cleared after the SDK stop, so audio chunks keep being written until the engine has
            // stopped.
            lock (the_door)
            {
                isActive = false;
            }
            
            Serilog.Log.Information("[AzureTranscriptionProvider::StopTranscriptionAsync] Azure transcription stopped successfully");
        }
        catch (Exception ex)
        {
            Serilog.Log.Error(ex, "[AzureTranscriptionProvider::StopTranscriptionAsync] Error stopping Azure transcription: {Message}", ex.Message);
            throw;
        }
    }
    
    /// <summary>
    /// Independent of the streaming session: builds its own config and recognizer for one WAV file,
    /// returns the recognized utterances joined by single spaces, and neither stores them nor
    /// raises TranscriptionAvailable. No recognized text yields an empty string with a warning; any
    /// exception is logged and rethrown.
    /// </summary>
    public async Task<string> TranscribeFileAsync(string audioFilePath, CancellationToken cancellationToken)
    {
        try
        {
            Serilog.Log.Information("[AzureTranscriptionProvider::TranscribeFileAsync] Transcribing file: {FilePath}", audioFilePath);
            
            // Create a temporary speech config for file transcription
            var tempConfig = SpeechConfig.FromSubscription(
                configuration["Azure.CognitiveServices.ApiKey"], 
                configuration["Azure.CognitiveServices.Region"]);
            // Only the language is set here; the silence timeout, post-processing and other
            // properties from InitializeAsync do not apply to file transcription.
            tempConfig.SpeechRecognitionLanguage = configuration["Azure.CognitiveServices.Language"] ?? "en-US";
            
            using (var audioInput = AudioConfig.FromWavFileInput(audioFilePath))
            using (var recognizer = new SpeechRecognizer(tempConfig, audioInput))
            {
                // Continuous recognition runs until the session stops, so every utterance in
                // the file is collected.
                var fileText = new StringBuilder();
                // Completes when recognition ends; asynchronous continuations keep the code after
                // the await off the SDK's event thread.
                var stopped = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                recognizer.Recognized += (s, e) =>
                {
                    // Skips results with other reasons and empty texts, so no stray separators
                    // appear. Example: utterances "Hello" and "world" give "Hello world".
                    if (e.Result.Reason == ResultReason.RecognizedSpeech && !string.IsNullOrEmpty(e.Result.Text))
                    {
                        fileText.Append(fileText.Length > 0 ? " " : string.Empty).Append(e.Result.Text);
                    }
                };
                // Either Canceled or SessionStopped can end the wait; TrySetResult makes whichever
                // comes second a no-op.
                recognizer.Canceled += (s, e) => stopped.TrySetResult(true);
                recognizer.SessionStopped += (s, e) => stopped.TrySetResult(true);
                
                await recognizer.StartContinuousRecognitionAsync();
                await stopped.Task;
                // Stops continuous recognition explicitly before the using blocks dispose the
                // recognizer.
                await recognizer.StopContinuousRecognitionAsync();
                
                // Non-zero only if at least one non-empty utterance was recognized.
                if (fileText.Length > 0)
                {
                    Serilog.Log.Information("[AzureTranscriptionProvider::TranscribeFileAsync] Transcription completed successfully");
                    return fileText.ToString();
                }
                else
                {
                    Serilog.Log.Warning("[AzureTranscriptionProvider::TranscribeFileAsync] Failed to recognize speech in file: {FilePath}", audioFilePath);
                    return string.Empty;
                }
            }
        }
        catch (Exception ex)
        {
            Serilog.Log.Error(ex, "[AzureTranscriptionProvider::TranscribeFileAsync] Error transcribing file: {Message}", ex.Message);
            throw;
        }
    }
    
    /// <summary>
    /// Clears isActive first so later ProcessAudioChunkAsync calls stop writing, then unhooks
    /// handlers before disposing so no SDK callback reaches this instance during teardown. Errors
    /// are logged and swallowed.
    /// </summary>
    public void Dispose()
    {
        try
        {
            isActive = false;
            
            // Unregister event handlers
            if (conversationTranscriber != null)
            {
                conversationTranscriber.Transcribed -= OnTranscribed;
                conversationTranscriber.Transcribing -= OnTranscribing;
                conversationTranscriber.Canceled -= OnCanceled;
                conversationTranscriber.SessionStarted -= OnSessionStarted;
                conversationTranscriber.SessionStopped -= OnSessionStopped;
            }
            
            if (speechRecognizer != null)
            {
                speechRecognizer.Recognized -= OnRecognized;
                speechRecognizer.Recognizing -= OnRecognizing;
                speechRecognizer.Canceled -= OnCanceled;
                speechRecognizer.SessionStarted -= OnSessionStarted;
                speechRecognizer.SessionStopped -= OnSessionStopped;
            }
            
            // Dispose resources
            pushStream?.Close();
            // The push stream is closed first, marking the end of audio input, before the audio
            // config and engines are released.
            audioConfig?.Dispose();
            speechRecognizer?.Dispose();
            conversationTranscriber?.Dispose();
            
            Serilog.Log.Information("[AzureTranscriptionProvider::Dispose] Resources disposed");
        }
        catch (Exception ex)
        {
            Serilog.Log.Error(ex, "[AzureTranscriptionProvider::Dispose] Error disposing resources: {Message}", ex.Message);
        }
        
        // Outside the try, so it runs even when disposal logged an error.
        GC.SuppressFinalize(this);
    }
    
    // Azure event handlers
    private void OnTranscribed(object? sender, ConversationTranscriptionEventArgs e)
    {
        // Handles final speaker-attributed results. The result enters the bag before the event is
        // raised, so a subscriber calling GetCompleteTranscription already sees it. The event runs
        // on the SDK callback thread, and an exception from a subscriber is caught and logged
        // here.
        try
        {
            if (e.Result.Reason == ResultReason.RecognizedSpeech)
            {
                var text = e.Result.Text;
                var speakerId = "unknown";
                var confidence = 1.0f;
                
                // Extract speaker information if available
                try
                {
                    // Speaker and confidence come from the top-level SpeakerId and Confidence
                    // fields of the raw JSON result; a missing field keeps the default, and a
                    // parse or conversion failure is ignored so the text is still delivered.
                    var speakerInfo = Newtonsoft.Json.Linq.JObject.Parse(e.Result.Properties.GetProperty(PropertyId.SpeechServiceResponse_JsonResult));
                    speakerId = speakerInfo["SpeakerId"]?.ToString() ?? "unknown";
                    confidence = speakerInfo["Confidence"]?.Value<float>() ?? 1.0f;
                }
                catch
                {
                    // If we can't parse speaker info, continue with default values
                }
                
                // Store result
                transcriptions.Add((text, DateTime.UtcNow, speakerId, true));
                
                // Fire event
                TranscriptionAvailable?.Invoke(this, new TranscriptionEventArgs(
                    text, 
                    true, 
                    speakerId, 
                    confidence));
                
                Serilog.Log.Debug("[AzureTranscriptionProvider::OnTranscribed] Final transcription: [{SpeakerId}] {Text}", speakerId, text);
            }
        }
        catch (Exception ex)
        {
            Serilog.Log.Error(ex, "[AzureTranscriptionProvider::OnTranscribed] Error handling transcription: {Message}", ex.Message);
        }
    }
    
    private void OnTranscribing(object? sender, ConversationTranscriptionEventArgs e)
    {
        try
        {
            // Interim results are raised with IsFinal false and never stored, so they never reach
            // GetCompleteTranscription.
            if (e.Result.Reason == ResultReason.RecognizingSpeech)
            {
                // This is a partial/interim result
                var text = e.Result.Text;
                var speakerId = "unknown";
                // A fixed value rather than one from the service; only the speaker is parsed for
                // interim results.
                var confidence = 0.5f; // Lower confidence for interim results
                
                // Extract speaker information if available
                try
                {
                    var speakerInfo = Newtonsoft.Json.Linq.JObject.Parse(e.Result.Properties.GetProperty(PropertyId.SpeechServiceResponse_JsonResult));
                    speakerId = speakerInfo["SpeakerId"]?.ToString() ?? "unknown";
                }
                catch
                {
                    // If we can't parse speaker info, continue with default values
                }
                
                // Fire event
                TranscriptionAvailable?.Invoke(this, new TranscriptionEventArgs(
                    text, 
                    false, 
                    speakerId, 
                    confidence));
                
                Serilog.Log.Debug("[AzureTranscriptionProvider::OnTranscribing] Interim transcription: [{SpeakerId}] {Text}", speakerId, text);
            }
        }
        catch (Exception ex)
        {
            Serilog.Log.Error(ex, "[AzureTranscriptionProvider::OnTranscribing] Error handling interim transcription: {Message}", ex.Message);
        }
    }
    
    private void OnRecognized(object? sender, SpeechRecognitionEventArgs e)
    {
        // Final results from SpeechRecognizer: confidence is parsed as in OnTranscribed, but the
        // speaker is always stored and reported as unknown.
        try
        {
            if (e.Result.Reason == ResultReason.RecognizedSpeech)
            {
                var text = e.Result.Text;
                var confidence = 1.0f;
                
                // Extract confidence if available
                try
                {
                    var resultInfo = Newtonsoft.Json.Linq.JObject.Parse(e.Result.Properties.GetProperty(PropertyId.SpeechServiceResponse_JsonResult));
                    confidence = resultInfo["Confidence"]?.Value<float>() ?? 1.0f;
                }
                catch
                {
                    // If we can't parse confidence info, continue with default values
                }
                
                // Store result
                transcriptions.Add((text, DateTime.UtcNow, "unknown", true));
                
                // Fire event
                TranscriptionAvailable?.Invoke(this, new TranscriptionEventArgs(
                    text, 
                    true, 
                    "unknown", 
                    confidence));
                
                Serilog.Log.Debug("[AzureTranscriptionProvider::OnRecognized] Final transcription: {Text}", text);
            }
        }
        catch (Exception ex)
        {
            Serilog.Log.Error(ex, "[AzureTranscriptionProvider::OnRecognized] Error handling recognition: {Message}", ex.Message);
        }
    }
    
    private void OnRecognizing(object? sender, SpeechRecognitionEventArgs e)
    {
        try
        {
            // Interim recognizer results get neither a parsed speaker nor a parsed confidence;
            // they are raised and not stored.
            if (e.Result.Reason == ResultReason.RecognizingSpeech)
            {
                // This is a partial/interim result
                var text = e.Result.Text;
                var confidence = 0.5f; // Lower confidence for interim results
                
                // Fire event
                TranscriptionAvailable?.Invoke(this, new TranscriptionEventArgs(
                    text, 
                    false, 
                    "unknown", 
                    confidence));
                
                Serilog.Log.Debug("[AzureTranscriptionProvider::OnRecognizing] Interim transcription: {Text}", text);
            }
        }
        catch (Exception ex)
        {
            Serilog.Log.Error(ex, "[AzureTranscriptionProvider::OnRecognizing] Error handling interim recognition: {Message}", ex.Message);
        }
    }
    
    /// <summary>
    /// Typed as object so one method can subscribe to the Canceled events of both engines; argument
    /// types other than the two checked are ignored. It only logs and leaves isActive unchanged.
    /// </summary>
    private void OnCanceled(object? sender, object e)
    {
        try
        {
            string? reason = null;
            
            // Get cancellation reason based on event type
            if (e is SpeechRecognitionCanceledEventArgs speechArgs)
            {
                reason = $"Recognition canceled: {speechArgs.Reason}, Error details: {speechArgs.ErrorDetails}";
            }
            else if (e is ConversationTranscriptionCanceledEventArgs convArgs)
            {
                reason = $"Transcription canceled: {convArgs.Reason}, Error details: {convArgs.ErrorDetails}";
            }
            
            if (reason != null)
            {
                Serilog.Log.Warning("[AzureTranscriptionProvider::OnCanceled] {Reason}", reason);
            }
        }
        catch (Exception ex)
        {
            Serilog.Log.Error(ex, "[AzureTranscriptionProvider::OnCanceled] Error handling cancellation: {Message}", ex.Message);
        }
    }
    
    /// <summary>
    /// The session handlers only log the SDK session id.
    /// </summary>
    private void OnSessionStarted(object? sender, SessionEventArgs e)
    {
        Serilog.Log.Information("[AzureTranscriptionProvider::OnSessionStarted] Session started: {SessionId}", e.SessionId);
    }
    
    private void OnSessionStopped(object? sender, SessionEventArgs e)
    {
        Serilog.Log.Information("[AzureTranscriptionProvider::OnSessionStopped] Session stopped: {SessionId}", e.SessionId);
    }
}
