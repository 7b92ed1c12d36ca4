using System;

namespace VelraTix.Providers.Abstract;

/// <summary>
/// Event arguments for transcription events
/// </summary>
public class TranscriptionEventArgs : EventArgs
{
    /// <summary>
    /// The transcribed text
    /// </summary>
    public string Text { get; }
    
    /// <summary>
    /// Whether the transcript is final or interim
    /// </summary>
    public bool IsFinal { get; }
    
    /// <summary>
    /// Speaker identifier (if available)
    /// </summary>
    public string SpeakerId { get; }
    
    /// <summary>
    /// Timestamp of the transcript
    /// </summary>
    public DateTime Timestamp { get; }
    
    /// <summary>
    /// Confidence score (0.0-1.0)
    /// </summary>
    public float Confidence { get; }
    
    /// <summary>
    /// Creates a new transcription event instance
    /// </summary>
    public TranscriptionEventArgs(string text, bool isFinal, string speakerId = "unknown", float confidence = 1.0f)
    {
        Text = text;
        IsFinal = isFinal;
        SpeakerId = speakerId;
        // Set when the args are created, so it is the time the event was raised, not the time of
        // the speech.
        Timestamp = DateTime.UtcNow;
        Confidence = confidence;
    }
}
