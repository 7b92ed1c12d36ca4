using System.IO;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using NAudio.Wave;
using VelraTix.AIService.Interfaces;
using VelraTix.ConsultationManager.Interface;
using VelraTix.Core.Enums;
using VelraTix.Core.Models;
using VelraTix.Data.Settings;
using VelraTix.Providers.Interfaces;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary.ConsultationRecorder.Interfaces;

namespace VelraTix.SharedPlatformLibrary.ConsultationRecorder
{
    /// <summary>
    /// Records the consultation from the default microphone to a WAV file under
    /// %LOCALAPPDATA%\VelraTix\Recordings (purged at start-up by the log sweeper). When the recording
    /// ends with a summary wanted, the file is transcribed, the AI service writes the structured
    /// notes for the clinical system in use, and the result becomes the consultation summary.
    /// </summary>
    public sealed class ConsultationRecorderService : IConsultationRecorderService, IDisposable
    {
        private static readonly WaveFormat Format = new(16000, 16, 1);

        private readonly ITranscriptionProviderFactory _transcription;
        private readonly IAIService _ai;
        private readonly IConsultationManager _consultations;
        private readonly IClinicalManager _clinicalManager;
        private readonly ILogger<ConsultationRecorderService> _logger;
        private readonly object _gate = new();
        private WaveInEvent? _waveIn;
        private WaveFileWriter? _writer;
        private string? _path;

        public ConsultationRecorderService(ITranscriptionProviderFactory transcription, IAIService ai,
            IConsultationManager consultations, IClinicalManager clinicalManager, ILogger<ConsultationRecorderService> logger)
        {
            _transcription = transcription;
            _ai = ai;
            _consultations = consultations;
            _clinicalManager = clinicalManager;
            _logger = logger;
        }

        public event EventHandler<string>? SummaryCompleted;
        public event EventHandler<double>? VolumeChanged;

        public RecordingState State { get; private set; } = RecordingState.None;

        public string RecordingUUID { get; private set; } = string.Empty;

        public void StartRecording()
        {
            lock (_gate)
            {
                if (State != RecordingState.None) return;
                RecordingUUID = Guid.NewGuid().ToString();
                var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VelraTix", "Recordings");
                Directory.CreateDirectory(folder);
                _path = Path.Combine(folder, RecordingUUID + ".wav");
                _writer = new WaveFileWriter(_path, Format);
                _waveIn = new WaveInEvent { WaveFormat = Format };
                _waveIn.DataAvailable += OnDataAvailable;
                _waveIn.StartRecording();
                State = RecordingState.InProgress;
            }
            _logger.LogInformation("[ConsultationRecorderService] recording {RecordingUUID} started", RecordingUUID);
        }

        public void PauseRecording()
        {
            lock (_gate)
            {
                if (State != RecordingState.InProgress) return;
                _waveIn?.StopRecording();
                State = RecordingState.Paused;
            }
            VolumeChanged?.Invoke(this, 0);
        }

        public void ResumeRecording()
        {
            lock (_gate)
            {
                if (State != RecordingState.Paused) return;
                _waveIn?.StartRecording();
                State = RecordingState.InProgress;
            }
        }

        public void StopRecording(bool generateSummary)
        {
            string? path;
            lock (_gate)
            {
                if (State == RecordingState.None) return;
                State = RecordingState.None;
                if (_waveIn is not null)
                {
                    _waveIn.DataAvailable -= OnDataAvailable;
                    _waveIn.StopRecording();
                    _waveIn.Dispose();
                    _waveIn = null;
                }
                _writer?.Dispose();
                _writer = null;
                path = _path;
                _path = null;
            }
            VolumeChanged?.Invoke(this, 0);
            _logger.LogInformation("[ConsultationRecorderService] recording {RecordingUUID} stopped, summary={Summary}", RecordingUUID, generateSummary);
            if (path is null) return;
            if (generateSummary) _ = SummariseAsync(path);
            else TryDelete(path);
        }

        private void OnDataAvailable(object? sender, WaveInEventArgs e)
        {
            double peak = 0;
            lock (_gate)
            {
                if (State != RecordingState.InProgress || _writer is null) return;
                _writer.Write(e.Buffer, 0, e.BytesRecorded);
            }
            for (var i = 0; i + 1 < e.BytesRecorded; i += 2)
                peak = Math.Max(peak, Math.Abs((double)BitConverter.ToInt16(e.Buffer, i)));
            VolumeChanged?.Invoke(this, peak / short.MaxValue);
        }

        private async Task SummariseAsync(string path)
        {
            var message = "Summary generated";
            try
            {
                using var provider = _transcription.CreateProvider();
                var transcript = await provider.TranscribeFileAsync(path, CancellationToken.None);
                var role = UserDataSettings.SpecialtyRole;
                var notes = _clinicalManager.ClinicalSystem == ClinicalSystem.ALTATEC
                    ? await _ai.GetALTATECConsultationResponse(transcript, role)
                    : await _ai.GetS1ConsultationResponse(transcript, role);
                var summary = ParseSummary(notes);
                summary.WiderDeterminesOfHealth = ParseReasons(await _ai.GetWiderDeterminesOfHealth(transcript, role));
                _consultations.UpdateSummary(summary);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[ConsultationRecorderService] summary for recording {RecordingUUID} failed", RecordingUUID);
                message = "Summary failed: " + ex.Message;
            }
            finally
            {
                TryDelete(path);
            }
            SummaryCompleted?.Invoke(this, message);
        }

        /// <summary>
        /// Reads the AI's notes: one object per section ("Problem", "History", "FamilyHistory", …)
        /// with a Summary and its SNOMED Codes. Sections that name no ConsultationHeaders member
        /// are skipped.
        /// </summary>
        internal static ConsultationObject ParseSummary(string? json)
        {
            var summary = new ConsultationObject();
            if (string.IsNullOrWhiteSpace(json)) return summary;
            using var document = JsonDocument.Parse(json);
            if (document.RootElement.ValueKind != JsonValueKind.Object) return summary;
            foreach (var section in document.RootElement.EnumerateObject())
            {
                if (!TryHeader(section.Name, out var header) || section.Value.ValueKind != JsonValueKind.Object) continue;
                var item = new ConsultationItem { Message = Text(section.Value, "Summary") ?? string.Empty };
                if (section.Value.TryGetProperty("Codes", out var codes) && codes.ValueKind == JsonValueKind.Array)
                {
                    foreach (var code in codes.EnumerateArray().Where(c => c.ValueKind == JsonValueKind.Object))
                    {
                        var term = Text(code, "snomedTerm") ?? string.Empty;
                        item.Codes.Add(new SnomedCode(term, Text(code, "snomedCode") ?? string.Empty, term)
                        {
                            Value = Text(code, "value"),
                            Units = Text(code, "units"),
                        });
                    }
                }
                summary.ConsultationItems[header] = item;
            }
            return summary;
        }

        /// <summary>The "Reasons" list of the wider-determinants answer; anything else gives none.</summary>
        internal static List<string> ParseReasons(string? json)
        {
            if (string.IsNullOrWhiteSpace(json)) return new List<string>();
            using var document = JsonDocument.Parse(json);
            return document.RootElement.ValueKind == JsonValueKind.Object
                   && document.RootElement.TryGetProperty("Reasons", out var reasons) && reasons.ValueKind == JsonValueKind.Array
                ? reasons.EnumerateArray().Where(r => r.ValueKind == JsonValueKind.String).Select(r => r.GetString()!).Where(r => r.Length > 0).ToList()
                : new List<string>();
        }

        private static bool TryHeader(string name, out ConsultationHeaders header)
        {
            var folded = name.Replace("_", "").Replace(" ", "");
            foreach (var value in Enum.GetValues<ConsultationHeaders>())
            {
                if (string.Equals(value.ToString().Replace("_", ""), folded, StringComparison.OrdinalIgnoreCase))
                {
                    header = value;
                    return true;
                }
            }
            header = default;
            return false;
        }

        private static string? Text(JsonElement element, string name)
            => element.TryGetProperty(name, out var value) && value.ValueKind is JsonValueKind.String or JsonValueKind.Number
                ? value.ToString()
                : null;

        private void TryDelete(string path)
        {
            try { File.Delete(path); }
            catch (Exception ex) when (ex is IOException or UnauthorizedAccessException) { _logger.LogWarning(ex, "[ConsultationRecorderService] could not delete {Path}", path); }
        }

        public void Dispose() => StopRecording(false);
    }
}
