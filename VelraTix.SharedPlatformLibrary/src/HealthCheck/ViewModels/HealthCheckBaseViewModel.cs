using System.ComponentModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using FluentValidation;
using VelraTix.Core.Abstract;
using VelraTix.Core.Models;

namespace VelraTix.SharedPlatformLibrary.HealthCheck.ViewModels;

/// <summary>
/// Base of the NHS Health Check page view models: the patient whose coded history is shown under
/// each field, and validation of the page's model.
/// </summary>
public abstract class HealthCheckBaseViewModel : ObservableObject
{
    private static readonly string[] AssignedDateFormats =
    [
        "dd/MM/yyyy", "d/M/yyyy", "dd/MM/yyyy HH:mm:ss", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss",
        "yyyy-MM-ddTHH:mm:ss.fff", "yyyy-MM-ddTHH:mm:ssK", "dd-MMM-yyyy", "d MMM yyyy", "yyyyMMdd"
    ];

    protected HealthCheckBaseViewModel(Patient patient)
    {
        Patient = patient;
    }

    public Patient Patient { get; }

    /// <summary>The latest coded entry for <paramref name="code"/> in the patient's problems, events and results.</summary>
    protected SnomedCode? FindProblemHistory(SnomedCode? code)
    {
        if (string.IsNullOrWhiteSpace(code?.Code) || Patient is null) return null;
        return CodedHistory()
            .Where(entry => string.Equals(entry.Code, code.Code, StringComparison.Ordinal))
            .OrderByDescending(entry => TryParseAssignedDate(entry.AssignedDate, out var date) ? date : DateTime.MinValue)
            .FirstOrDefault();
    }

    protected SnomedCodeHistory BuildHistory(SnomedCode? code) => ToHistory(FindProblemHistory(code));

    /// <summary>The latest coding of any of the options, so a field shows whichever was coded last.</summary>
    protected SnomedCodeHistory BuildHistoryFromList(IEnumerable<SnomedCode>? options)
    {
        var latest = (options ?? [])
            .Select(FindProblemHistory)
            .Where(entry => entry is not null)
            .OrderByDescending(entry => TryParseAssignedDate(entry!.AssignedDate, out var date) ? date : DateTime.MinValue)
            .FirstOrDefault();
        return ToHistory(latest);
    }

    protected static bool TryParseAssignedDate(string? value, out DateTime date)
        => DateTime.TryParseExact(value?.Trim(), AssignedDateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);

    /// <summary>Validates <paramref name="model"/> now and puts the errors on it, by property.</summary>
    protected void ValidateModel<TModel>(TModel model, IValidator<TModel> validator) where TModel : NotifiableObject
    {
        var result = validator.Validate(model);
        model.ApplyValidationErrors(result.Errors
            .GroupBy(error => error.PropertyName)
            .ToDictionary(group => group.Key, group => group.Select(error => error.ErrorMessage).ToList()));
    }

    /// <summary>
    /// Validates the model again once it has stopped changing for <paramref name="debounceMs"/>,
    /// on the thread that subscribed.
    /// </summary>
    protected void RevalidateWhenModelChanges<TModel>(TModel model, IValidator<TModel> validator, int debounceMs = 300) where TModel : NotifiableObject
    {
        var context = SynchronizationContext.Current;
        CancellationTokenSource? pending = null;
        ((INotifyPropertyChanged)model).PropertyChanged += async (_, _) =>
        {
            pending?.Cancel();
            var mine = pending = new CancellationTokenSource();
            try
            {
                await Task.Delay(debounceMs, mine.Token);
            }
            catch (TaskCanceledException)
            {
                return;
            }
            if (context is null) ValidateModel(model, validator);
            else context.Post(_ => ValidateModel(model, validator), null);
        };
    }

    private IEnumerable<SnomedCode> CodedHistory()
        => (Patient.Problems ?? []).Concat(Patient.ClinicalEvents ?? []).Concat(Patient.ExaminationResults ?? []);

    private static SnomedCodeHistory ToHistory(SnomedCode? entry)
    {
        if (entry is null) return SnomedCodeHistory.NoHistory();
        DateTime? date = TryParseAssignedDate(entry.AssignedDate, out var parsed) ? parsed : null;
        var term = entry.Title ?? entry.Term ?? string.Empty;
        if (!string.IsNullOrWhiteSpace(entry.Value))
            term = $"{term} {entry.Value}{(string.IsNullOrWhiteSpace(entry.Units) ? string.Empty : " " + entry.Units)}";
        var datePart = date?.ToString("dd-MMM-yyyy");
        return new SnomedCodeHistory(true, entry, date, string.IsNullOrWhiteSpace(datePart) ? term : datePart + " " + term);
    }
}
