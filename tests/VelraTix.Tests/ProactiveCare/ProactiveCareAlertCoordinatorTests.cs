using System.Collections.Concurrent;
using System.Reactive.Subjects;
using Microsoft.Extensions.DependencyInjection;
using VelraTix.ProactiveCareAlert;
using VelraTix.ProactiveCareAlert.Ports;

namespace VelraTix.Tests.ProactiveCare;

public class ProactiveCareAlertCoordinatorTests
{
    private const string Qualifies = "9434765919";
    private const string DoesNotQualify = "9434765870";

    /// <summary>Evaluator port double: answers per NHS number, optionally held open or failing.</summary>
    private sealed class ScriptedEvaluator : IProactiveAlertEvaluator
    {
        public readonly ConcurrentQueue<string> Calls = new();
        public readonly ConcurrentDictionary<string, TaskCompletionSource> Holds = new();
        public readonly HashSet<string> Failing = [];

        public async Task<ProactiveAlertDecision> EvaluateAsync(PatientEvaluationContext context, CancellationToken cancellationToken = default)
        {
            Calls.Enqueue(context.NhsNumber);
            if (Holds.TryGetValue(context.NhsNumber, out var hold))
                await hold.Task;
            if (Failing.Contains(context.NhsNumber))
                throw new HttpRequestException("analytics unreachable");
            return context.NhsNumber == Qualifies
                ? ProactiveAlertDecision.Show(new { nhs = context.NhsNumber })
                : ProactiveAlertDecision.NoShow;
        }
    }

    /// <summary>Presenter port double: records every completed decision; shows only ShouldShow ones.</summary>
    private sealed class RecordingPresenter : IProactiveAlertPresenter
    {
        public readonly ConcurrentQueue<(string Nhs, ProactiveAlertDecision Decision)> Completed = new();
        public readonly HashSet<string> Refused = [];
        private readonly SemaphoreSlim _completions = new(0);

        public IEnumerable<string> Presented => Completed.Where(c => c.Decision.ShouldShow).Select(c => c.Nhs);

        public Task<bool> PrepareAsync(PatientEvaluationContext context, CancellationToken cancellationToken = default)
            => Task.FromResult(!Refused.Contains(context.NhsNumber));

        public Task CompleteAsync(PatientEvaluationContext context, ProactiveAlertDecision decision, CancellationToken cancellationToken = default)
        {
            Completed.Enqueue((context.NhsNumber, decision));
            _completions.Release();
            return Task.CompletedTask;
        }

        public async Task WaitForCompletionsAsync(int count)
        {
            for (var i = 0; i < count; i++)
                Assert.True(await _completions.WaitAsync(TimeSpan.FromSeconds(5)), $"completion {i + 1} of {count} never came");
        }
    }

    private static (ProactiveCareAlertCoordinator Coordinator, ScriptedEvaluator Evaluator, RecordingPresenter Presenter) Build()
    {
        var evaluator = new ScriptedEvaluator();
        var presenter = new RecordingPresenter();
        var services = new ServiceCollection()
            .AddLogging()
            .AddSingleton<IProactiveAlertEvaluator>(evaluator)
            .AddSingleton<IProactiveAlertPresenter>(presenter)
            .AddProactiveCareAlert();
        var provider = services.BuildServiceProvider();
        return (provider.GetRequiredService<ProactiveCareAlertCoordinator>(), evaluator, presenter);
    }

    private static PatientEvaluationContext Opened(string nhs) => new(nhs);

    [Fact]
    public async Task Patient_stream_presents_once_for_a_qualifying_patient_and_not_for_a_repeat_or_a_non_qualifying_one()
    {
        var (coordinator, evaluator, presenter) = Build();
        var opened = new Subject<PatientEvaluationContext>();
        coordinator.Attach(opened);

        opened.OnNext(Opened(Qualifies));
        opened.OnNext(Opened(" " + Qualifies + " ")); // same patient notified again
        opened.OnNext(Opened(DoesNotQualify));
        await presenter.WaitForCompletionsAsync(2);

        Assert.Equal([Qualifies, DoesNotQualify], evaluator.Calls);
        Assert.Equal([Qualifies], presenter.Presented);
        Assert.False(presenter.Completed.Single(c => c.Nhs == DoesNotQualify).Decision.IsFailure);
        coordinator.Dispose();
    }

    [Fact]
    public async Task A_patient_still_being_evaluated_is_not_evaluated_again_until_its_result_is_complete()
    {
        var (coordinator, evaluator, presenter) = Build();
        var hold = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        evaluator.Holds[Qualifies] = hold;
        var opened = new Subject<PatientEvaluationContext>();
        coordinator.Attach(opened);

        opened.OnNext(Opened(Qualifies));
        opened.OnNext(Opened(DoesNotQualify));
        opened.OnNext(Opened(Qualifies)); // not adjacent, but the first is still in flight
        hold.SetResult();
        await presenter.WaitForCompletionsAsync(2);

        // After completion the reservation is released, so a later visit is evaluated again.
        opened.OnNext(Opened(DoesNotQualify));
        opened.OnNext(Opened(Qualifies));
        await presenter.WaitForCompletionsAsync(2);

        Assert.Equal([Qualifies, DoesNotQualify, DoesNotQualify, Qualifies], evaluator.Calls);
        Assert.Equal([Qualifies, Qualifies], presenter.Presented);
        coordinator.Dispose();
    }

    [Fact]
    public async Task An_evaluator_failure_completes_as_a_failure_without_presenting_and_frees_the_patient()
    {
        var (coordinator, evaluator, presenter) = Build();
        evaluator.Failing.Add(Qualifies);
        var opened = new Subject<PatientEvaluationContext>();
        coordinator.Attach(opened);

        opened.OnNext(Opened(Qualifies));
        await presenter.WaitForCompletionsAsync(1);

        var (_, decision) = Assert.Single(presenter.Completed);
        Assert.False(decision.ShouldShow);
        Assert.Equal("evaluation_unexpected_failure", decision.FailureReason);
        Assert.Empty(presenter.Presented);

        // The stream keeps running and the failed patient can be evaluated again.
        evaluator.Failing.Clear();
        opened.OnNext(Opened(DoesNotQualify));
        opened.OnNext(Opened(Qualifies));
        await presenter.WaitForCompletionsAsync(2);
        Assert.Equal([Qualifies], presenter.Presented);
        coordinator.Dispose();
    }

    [Fact]
    public async Task A_presenter_that_refuses_preparation_stops_the_evaluation()
    {
        var (coordinator, evaluator, presenter) = Build();
        presenter.Refused.Add(Qualifies);
        var opened = new Subject<PatientEvaluationContext>();
        coordinator.Attach(opened);

        opened.OnNext(Opened(Qualifies));
        opened.OnNext(Opened(DoesNotQualify));
        await presenter.WaitForCompletionsAsync(1);

        Assert.Equal([DoesNotQualify], evaluator.Calls);
        Assert.DoesNotContain(presenter.Completed, c => c.Nhs == Qualifies);
        coordinator.Dispose();
    }
}
