using System;
using System.Threading;
using System.Threading.Tasks;
using VelraTix.Providers.Abstract;

namespace VelraTix.Providers.Interfaces;

/// <summary>
/// A speech-to-text provider: live audio is pushed in chunks between Start and Stop, and
/// results arrive through <see cref="TranscriptionAvailable"/>.
/// </summary>
public interface ITranscriptionProvider : IDisposable
{
    bool SupportsRealTimeTranscription { get; }
    bool SupportsSpeakerIdentification { get; }
    bool IsActive { get; }

    event EventHandler<TranscriptionEventArgs>? TranscriptionAvailable;

    string GetCompleteTranscription(bool includeTimestamps = false, bool includeSpeakerInfo = false);
    Task InitializeAsync(CancellationToken cancellationToken);
    Task ProcessAudioChunkAsync(byte[] audioData, int offset, int count, CancellationToken cancellationToken);
    Task StartTranscriptionAsync(CancellationToken cancellationToken);
    Task StopTranscriptionAsync(CancellationToken cancellationToken);
    Task<string> TranscribeFileAsync(string audioFilePath, CancellationToken cancellationToken);
}

/// <summary>Chooses the transcription provider from the feature flags.</summary>
public interface ITranscriptionProviderFactory
{
    ITranscriptionProvider CreateProvider();
}

public interface IDefaultTranscriptionProvider : ITranscriptionProvider { }

public interface IAzureTranscriptionProvider : ITranscriptionProvider { }

public interface IJoyTranscriptionProvider : ITranscriptionProvider { }

public interface IAWSTranscriptionProvider : ITranscriptionProvider { }

public interface IClearNotesTranscriptionProvider : ITranscriptionProvider { }
