// Stand-in for the Azure Speech SDK (namespace Microsoft.CognitiveServices.Speech.Transcription): only the members VelraTix.Providers calls.
using Microsoft.CognitiveServices.Speech.Audio;

namespace Microsoft.CognitiveServices.Speech.Transcription;

public class ConversationTranscriptionResult : RecognitionResult
{
    internal ConversationTranscriptionResult(ResultReason reason, string text) : base(reason, text) { }
}

public class ConversationTranscriptionEventArgs : SessionEventArgs
{
    internal ConversationTranscriptionEventArgs(string sessionId, ConversationTranscriptionResult result) : base(sessionId) => Result = result;

    public ConversationTranscriptionResult Result { get; }
}

public class ConversationTranscriptionCanceledEventArgs : ConversationTranscriptionEventArgs
{
    internal ConversationTranscriptionCanceledEventArgs(string sessionId, CancellationReason reason, string errorDetails)
        : base(sessionId, new ConversationTranscriptionResult(ResultReason.Canceled, string.Empty))
    {
        Reason = reason;
        ErrorDetails = errorDetails;
    }

    public CancellationReason Reason { get; }
    public string ErrorDetails { get; }
}

/// <summary>
/// Transcriber with speaker labels. No speech service is reachable, so nothing is transcribed:
/// starting raises SessionStarted and stopping raises SessionStopped.
/// </summary>
public sealed class ConversationTranscriber : IDisposable
{
    private readonly SpeechSession _session;

    public ConversationTranscriber(SpeechConfig speechConfig, AudioConfig audioConfig)
    {
        ArgumentNullException.ThrowIfNull(speechConfig);
        ArgumentNullException.ThrowIfNull(audioConfig);
        _session = new SpeechSession();
    }

#pragma warning disable CS0067 // no speech is ever transcribed here
    public event EventHandler<ConversationTranscriptionEventArgs> Transcribed;
    public event EventHandler<ConversationTranscriptionEventArgs> Transcribing;
    public event EventHandler<ConversationTranscriptionCanceledEventArgs> Canceled;
#pragma warning restore CS0067
    public event EventHandler<SessionEventArgs> SessionStarted;
    public event EventHandler<SessionEventArgs> SessionStopped;

    public Task StartTranscribingAsync()
    {
        if (_session.Start())
            SessionStarted?.Invoke(this, new SessionEventArgs(_session.Id));
        return Task.CompletedTask;
    }

    public Task StopTranscribingAsync()
    {
        if (_session.Stop())
            SessionStopped?.Invoke(this, new SessionEventArgs(_session.Id));
        return Task.CompletedTask;
    }

    public void Dispose() => _session.Stop();
}
