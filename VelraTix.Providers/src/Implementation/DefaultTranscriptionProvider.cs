using System;
using System.Threading;
using System.Threading.Tasks;
using VelraTix.Providers.Abstract;
using VelraTix.Providers.Interfaces;

namespace VelraTix.Providers.Implementation;

/// <summary>
/// Default transcription provider that does nothing.
/// Used when no specific transcription provider is configured or enabled.
/// </summary>
public class DefaultTranscriptionProvider : IDefaultTranscriptionProvider
{
    public bool SupportsRealTimeTranscription => false;
    public bool SupportsSpeakerIdentification => false;
    /// <summary>
    /// Always false, even after StartTranscriptionAsync.
    /// </summary>
    public bool IsActive => false;
    
    // Event that fires when new transcription is available
#pragma warning disable CS0067 // Disable warning for the unused event
    public event EventHandler<TranscriptionEventArgs>? TranscriptionAvailable;
#pragma warning restore CS0067
    
    /// <summary>
    /// Gets the complete transcription text
    /// </summary>
    /// <param name="includeTimestamps">Whether to include timestamps</param>
    /// <param name="includeSpeakerInfo">Whether to include speaker information</param>
    /// <returns>The complete transcription (empty for default provider)</returns>
    public string GetCompleteTranscription(bool includeTimestamps = false, bool includeSpeakerInfo = false)
    {
        // There is never any stored text to return.
        return string.Empty;
    }
    
    /// <summary>
    /// Initializes the transcription provider (no-op)
    /// </summary>
    public Task InitializeAsync(CancellationToken cancellationToken)
    {
        Serilog.Log.Debug("[DefaultTranscriptionProvider::InitializeAsync] Default provider initialized (no-op)");
        return Task.CompletedTask;
    }
    
    /// <summary>
    /// Processes an audio chunk (no-op)
    /// </summary>
    public Task ProcessAudioChunkAsync(byte[] audioData, int offset, int count, CancellationToken cancellationToken)
    {
        // Audio is accepted and discarded without any check of its bounds.
        return Task.CompletedTask;
    }
    
    /// <summary>
    /// Starts the transcription process (no-op)
    /// </summary>
    public Task StartTranscriptionAsync(CancellationToken cancellationToken)
    {
        Serilog.Log.Debug("[DefaultTranscriptionProvider::StartTranscriptionAsync] Default provider started (no-op)");
        return Task.CompletedTask;
    }
    
    /// <summary>
    /// Stops the transcription process (no-op)
    /// </summary>
    public Task StopTranscriptionAsync(CancellationToken cancellationToken)
    {
        Serilog.Log.Debug("[DefaultTranscriptionProvider::StopTranscriptionAsync] Default provider stopped (no-op)");
        return Task.CompletedTask;
    }
    
    /// <summary>
    /// Transcribes an audio file (returns empty string)
    /// </summary>
    public Task<string> TranscribeFileAsync(string audioFilePath, CancellationToken cancellationToken)
    {
        Serilog.Log.Debug("[DefaultTranscriptionProvider::TranscribeFileAsync] Default provider transcribe file (no-op)");
        // Never touches the file, so a missing path raises no error.
        return Task.FromResult(string.Empty);
    }
    
    /// <summary>
    /// Disposes resources (no-op)
    /// </summary>
    public void Dispose()
    {
        // Nothing is held, so this only keeps the disposal pattern consistent.
        GC.SuppressFinalize(this);
    }
}
