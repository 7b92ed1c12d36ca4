using VelraTix.Core.Enums;

namespace VelraTix.SharedPlatformLibrary.ConsultationRecorder.Interfaces
{
    /// <summary>
    /// Records the consultation audio and turns it into the notes summary; raises SummaryCompleted
    /// when the summary is ready.
    /// </summary>
    public interface IConsultationRecorderService
    {
        event EventHandler<string> SummaryCompleted;

        /// <summary>Input level while recording, as a fraction of full scale (0 to 1).</summary>
        event EventHandler<double> VolumeChanged;

        RecordingState State { get; }

        /// <summary>Identifies the current (or last) recording.</summary>
        string RecordingUUID { get; }

        void StartRecording();
        void PauseRecording();
        void ResumeRecording();

        /// <summary>Ends the recording; with <paramref name="generateSummary"/> its summary is then produced.</summary>
        void StopRecording(bool generateSummary);
    }
}
