// Stand-in for the Azure Speech SDK (namespace Microsoft.CognitiveServices.Speech.Audio): only the members VelraTix.Providers calls.
namespace Microsoft.CognitiveServices.Speech.Audio;

public abstract class AudioInputStream : IDisposable
{
    public static PushAudioInputStream CreatePushStream() => new();

    public virtual void Dispose() { }
}

/// <summary>Audio pushed by the caller; the bytes are kept until the stream is closed.</summary>
public sealed class PushAudioInputStream : AudioInputStream
{
    private readonly MemoryStream _buffer = new();
    private bool _closed;

    public void Write(byte[] dataBuffer, int size)
    {
        ArgumentNullException.ThrowIfNull(dataBuffer);
        ObjectDisposedException.ThrowIf(_closed, this);
        _buffer.Write(dataBuffer, 0, size);
    }

    public void Close()
    {
        _closed = true;
        _buffer.Dispose();
    }

    public override void Dispose() => Close();
}

public sealed class AudioConfig : IDisposable
{
    private AudioConfig(AudioInputStream stream, string wavFile)
    {
        Stream = stream;
        WavFile = wavFile;
    }

    internal AudioInputStream Stream { get; }
    internal string WavFile { get; }

    public static AudioConfig FromStreamInput(AudioInputStream audioStream)
    {
        ArgumentNullException.ThrowIfNull(audioStream);
        return new AudioConfig(audioStream, null);
    }

    /// <summary>Like the SDK, a missing file fails here.</summary>
    public static AudioConfig FromWavFileInput(string fileName)
    {
        if (!File.Exists(fileName))
            throw new FileNotFoundException("Audio file not found.", fileName);
        return new AudioConfig(null, fileName);
    }

    public void Dispose() { }
}
