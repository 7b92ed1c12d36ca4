/*
 * Base class for bindable objects. SetField stores a value and raises PropertyChanged only when
 * the value differs. A dictionary of error lists, keyed by property name, backs
 * INotifyDataErrorInfo. ApplyValidationErrors replaces the whole error set and
 * ClearValidationErrors empties it, and both raise ErrorsChanged for every property they touch.
 */
using System.ComponentModel;
using System.Collections;
using System.Linq;
using System.Runtime.CompilerServices;

namespace VelraTix.Core.Abstract;

public abstract class NotifiableObject : INotifyPropertyChanged, INotifyDataErrorInfo
{
    public event PropertyChangedEventHandler? PropertyChanged;
    public event EventHandler<DataErrorsChangedEventArgs>? ErrorsChanged;

    private readonly Dictionary<string, List<string>> _errors = new();

    protected NotifiableObject() { }

    /// <summary>
    /// This is true whenever any key is present, even when that key's list is empty.
    /// </summary>
    public bool HasErrors => _errors.Any();

    public IEnumerable GetErrors(string? propertyName)
    {
        // A null or empty name returns no errors, so object-level errors are never reported.
        if (string.IsNullOrEmpty(propertyName))
            return Enumerable.Empty<string>();

        return _errors.TryGetValue(propertyName, out List<string>? value)
            ? value
            : Enumerable.Empty<string>();
    }

    public void ApplyValidationErrors(Dictionary<string, List<string>> errors)
    {
        // Old and new keys are gathered before Clear so that properties which lost all their
        // errors still get ErrorsChanged and bindings drop stale messages.
        var allKeys = _errors.Keys.Union(errors.Keys).ToList();
        _errors.Clear();
        foreach (var kvp in errors)
        {
            // Each list is copied, so later changes to the caller's lists don't reach this object.
            _errors[kvp.Key] = new List<string>(kvp.Value);
        }
        // Events fire only after the dictionary is updated, so a handler that calls GetErrors sees
        // the new state.
        foreach (var key in allKeys)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(key));
        }
    }

    public void ClearValidationErrors()
    {
        var keys = _errors.Keys.ToList();
        _errors.Clear();
        foreach (var key in keys)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(key));
        }
    }

    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    protected bool SetField<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value))
            return false;

        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }
}
