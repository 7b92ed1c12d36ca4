using System.Text.Json;
using VelraTix.Core.ProactiveCare;

namespace VelraTix.Tests.Core;

public class PatientLoadJournalTests
{
    private static JsonElement Line(string json) => JsonDocument.Parse(json).RootElement;

    [Fact]
    public void A_load_is_journalled_from_start_to_finish_under_one_load_id()
    {
        var lines = new List<string>();
        var journal = new PatientLoadJournal(lines.Add);

        var trace = PatientLoadTrace.Begin("modern_altatec", journal);
        trace.Progress("clinical_record_loaded");
        trace.Complete("assessed", "published_to_joy");
        trace.Complete("failed", "unexpected_failure");

        Assert.Equal(3, lines.Count);
        var started = Line(lines[0]);
        var finished = Line(lines[2]);
        Assert.Equal("load_started", started.GetProperty("event").GetString());
        Assert.Equal("modern_altatec", started.GetProperty("source").GetString());
        Assert.Equal("load_finished", finished.GetProperty("event").GetString());
        Assert.Equal("assessed", finished.GetProperty("outcome").GetString());
        Assert.Equal(trace.LoadId, finished.GetProperty("load_id").GetString());
        Assert.True(trace.IsTerminal);
        Assert.True(journal.IsHealthy);
    }

    [Fact]
    public void Unknown_sources_and_reasons_are_written_as_unclassified()
    {
        var lines = new List<string>();
        var trace = PatientLoadTrace.Begin("someone_else", new PatientLoadJournal(lines.Add));
        trace.Complete("assessed", "free text reason");

        var finished = Line(lines[^1]);
        Assert.Equal("unclassified", finished.GetProperty("source").GetString());
        Assert.Equal("unclassified", finished.GetProperty("reason").GetString());
    }

    [Fact]
    public void A_failed_write_is_counted_and_reported_by_a_loss_marker_on_the_next_write()
    {
        var lines = new List<string>();
        var failNext = true;
        var journal = new PatientLoadJournal(line =>
        {
            if (failNext)
            {
                failNext = false;
                throw new IOException("disk full");
            }
            lines.Add(line);
        });

        var trace = PatientLoadTrace.Begin("host", journal);
        Assert.False(journal.IsHealthy);
        Assert.Equal(1, journal.FailedWriteCount);
        Assert.True(journal.HasUnreportedLoss);

        trace.Complete("assessed", "published_to_joy");

        Assert.Equal(2, lines.Count);
        var marker = Line(lines[0]);
        Assert.Equal("audit_loss", marker.GetProperty("event").GetString());
        Assert.Equal(1, marker.GetProperty("lost_event_count").GetInt64());
        Assert.Equal("load_finished", Line(lines[1]).GetProperty("event").GetString());
        Assert.False(journal.HasUnreportedLoss);
    }
}
