// Stand-in for the Azure Speech SDK (namespace Microsoft.CognitiveServices.Speech): only the members VelraTix.Providers calls.
using Microsoft.CognitiveServices.Speech.Audio;

namespace Microsoft.CognitiveServices.Speech;

public enum PropertyId
{
    SpeechServiceConnection_EndSilenceTimeoutMs,
    SpeechServiceResponse_PostProcessingOption,
    SpeechServiceResponse_RequestWordLevelTimestamps,
    SpeechServiceResponse_DiarizeIntermediateResults,
    SpeechServiceResponse_JsonResult,
}

public enum ResultReason
{
    NoMatch,
    Canceled,
    RecognizingSpeech,
    RecognizedSpeech,
}

public enum CancellationReason
{
    Error,
    EndOfStream,
}

public class PropertyCollection
{
    private readonly Dictionary<string, string> _values = new();

    public string GetProperty(PropertyId id) => GetProperty(id.ToString());

    public string GetProperty(string name) => _values.TryGetValue(name, out var value) ? value : string.Empty;

    public void SetProperty(PropertyId id, string value) => _values[id.ToString()] = value;

    public void SetProperty(string name, string value) => _values[name] = value;
}

public class SpeechConfig
{
    private SpeechConfig(string subscriptionKey, string region)
    {
        SubscriptionKey = subscriptionKey;
        Region = region;
    }

    public string SubscriptionKey { get; }
    public string Region { get; }
    public string SpeechRecognitionLanguage { get; set; }
    public PropertyCollection Properties { get; } = new();

    public static SpeechConfig FromSubscription(string subscriptionKey, string region)
    {
        ArgumentException.ThrowIfNullOrEmpty(subscriptionKey);
        ArgumentException.ThrowIfNullOrEmpty(region);
        return new SpeechConfig(subscriptionKey, region);
    }

    public void SetProperty(PropertyId id, string value) => Properties.SetProperty(id, value);

    public void SetProperty(string name, string value) => Properties.SetProperty(name, value);
}

public class RecognitionResult
{
    internal RecognitionResult(ResultReason reason, string text)
    {
        Reason = reason;
        Text = text;
    }

    public ResultReason Reason { get; }
    public string Text { get; }
    public PropertyCollection Properties { get; } = new();
}

public class SpeechRecognitionResult : RecognitionResult
{
    internal SpeechRecognitionResult(ResultReason reason, string text) : base(reason, text) { }
}

public class SessionEventArgs : EventArgs
{
    internal SessionEventArgs(string sessionId) => SessionId = sessionId;

    public string SessionId { get; }
}

public class SpeechRecognitionEventArgs : SessionEventArgs
{
    internal SpeechRecognitionEventArgs(string sessionId, SpeechRecognitionResult result) : base(sessionId) => Result = result;

    public SpeechRecognitionResult Result { get; }
}

public class SpeechRecognitionCanceledEventArgs : SpeechRecognitionEventArgs
{
    internal SpeechRecognitionCanceledEventArgs(string sessionId, CancellationReason reason, string errorDetails)
        : base(sessionId, new SpeechRecognitionResult(ResultReason.Canceled, string.Empty))
    {
        Reason = reason;
        ErrorDetails = errorDetails;
    }

    public CancellationReason Reason { get; }
    public string ErrorDetails { get; }
}

/// <summary>
/// Recogniser over an audio input. No speech service is reachable, so no speech is recognised:
/// starting raises SessionStarted, stopping raises SessionStopped, a single recognition ends in NoMatch.
/// </summary>
public sealed class SpeechRecognizer : IDisposable
{
    private readonly SpeechSession _session;

    public SpeechRecognizer(SpeechConfig speechConfig, AudioConfig audioConfig)
    {
        ArgumentNullException.ThrowIfNull(speechConfig);
        ArgumentNullException.ThrowIfNull(audioConfig);
        _session = new SpeechSession();
    }

#pragma warning disable CS0067 // no speech is ever recognised here
    public event EventHandler<SpeechRecognitionEventArgs> Recognized;
    public event EventHandler<SpeechRecognitionEventArgs> Recognizing;
    public event EventHandler<SpeechRecognitionCanceledEventArgs> Canceled;
#pragma warning restore CS0067
    public event EventHandler<SessionEventArgs> SessionStarted;
    public event EventHandler<SessionEventArgs> SessionStopped;

    public Task StartContinuousRecognitionAsync()
    {
        if (_session.Start())
            SessionStarted?.Invoke(this, new SessionEventArgs(_session.Id));
        return Task.CompletedTask;
    }

    public Task StopContinuousRecognitionAsync()
    {
        if (_session.Stop())
            SessionStopped?.Invoke(this, new SessionEventArgs(_session.Id));
        return Task.CompletedTask;
    }

    public async Task<SpeechRecognitionResult> RecognizeOnceAsync()
    {
        await StartContinuousRecognitionAsync();
        await StopContinuousRecognitionAsync();
        return new SpeechRecognitionResult(ResultReason.NoMatch, string.Empty);
    }

    public void Dispose() => _session.Stop();
}

/// <summary>Session state shared by the recogniser and the transcriber.</summary>
internal sealed class SpeechSession
{
    private int _running;

    public string Id { get; private set; } = string.Empty;

    public bool Start()
    {
        if (Interlocked.Exchange(ref _running, 1) == 1)
            return false;
        Id = Guid.NewGuid().ToString("N");
        return true;
    }

    public bool Stop() => Interlocked.Exchange(ref _running, 0) == 1;
}
