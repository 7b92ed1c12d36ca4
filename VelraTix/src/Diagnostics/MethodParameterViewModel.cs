/*
 * Turns one reflected method parameter into an editable row and converts that row's input back
 * into a call argument. The constructor records the declared type, its Nullable-stripped type and
 * any default value, then seeds BoolValue or TextValue from that default. IsBoolean chooses
 * whether the checkbox or the text box is shown. At invoke time the harness calls TryGetArgument
 * on each row, which returns the converted value, whether the argument should be sent at all, or
 * an error message for the status pane.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using CommunityToolkit.Mvvm.ComponentModel;

namespace VelraTix.Diagnostics
{
    /// <summary>
    /// One row in the harness's parameter stack, built from a
    /// <see cref="ParameterInfo"/> — reflection is the data source, no
    /// hand-maintained method list to go stale.
    ///
    /// Conversion goes through <see cref="TryGetArgument"/> using the
    /// parameter's <em>declared</em> type.
    /// </summary>
    public sealed class MethodParameterViewModel : ObservableObject
    {
        public string Name { get; }
        public Type ParameterType { get; }
        public Type UnderlyingType { get; }
        public bool IsNullableValueType { get; }
        public bool HasDefault { get; }
        public object? DefaultValue { get; }
        public string TypeLabel { get; }
        public bool IsBoolean { get; }
        public Visibility TextBoxVisibility => IsBoolean ? Visibility.Collapsed : Visibility.Visible;
        public Visibility CheckBoxVisibility => IsBoolean ? Visibility.Visible : Visibility.Collapsed;

        private string _textValue = string.Empty;
        public string TextValue
        {
            get => _textValue;
            set => SetProperty(ref _textValue, value, nameof(TextValue));
        }

        private bool _boolValue;
        public bool BoolValue
        {
            get => _boolValue;
            set => SetProperty(ref _boolValue, value, nameof(BoolValue));
        }

        public MethodParameterViewModel(ParameterInfo p)
        {
            Name = p.Name ?? "arg";
            ParameterType = p.ParameterType;
            // Stripping Nullable lets int? parse as int; IsNullableValueType is true only for
            // Nullable value types, never for reference types.
            UnderlyingType = Nullable.GetUnderlyingType(p.ParameterType) ?? p.ParameterType;
            IsNullableValueType = Nullable.GetUnderlyingType(p.ParameterType) is not null;
            HasDefault = p.HasDefaultValue;
            DefaultValue = p.HasDefaultValue ? p.DefaultValue : null;
            IsBoolean = UnderlyingType == typeof(bool);
            TypeLabel = FormatTypeLabel(p.ParameterType);

            if (IsBoolean)
            {
                // The checkbox starts ticked only when the declared default is true; a bool?
                // defaulting to null starts unticked.
                BoolValue = DefaultValue is bool b && b;
            }
            else if (HasDefault && DefaultValue is not null)
            {
                // Invariant formatting keeps the seeded text parseable by the invariant parse
                // below, for example a default of 1.5 shows as "1.5" under any culture.
                TextValue = Convert.ToString(DefaultValue, CultureInfo.InvariantCulture) ?? string.Empty;
            }
        }

        /// <param name="include">False = omit from the call entirely, so the
        /// declared default applies rather than forcing a value the caller
        /// left blank.</param>
        public bool TryGetArgument(out bool include, out object? value, out string? error)
        {
            include = true;
            value = null;
            error = null;

            try
            {
                // Boolean rows are always sent, even with a declared default, so the checkbox
                // state overrides it, and a bool? parameter can never be sent as null.
                if (IsBoolean)
                {
                    value = BoolValue;
                    return true;
                }

                // String rows are neither trimmed nor omitted, so a blank box sends "" instead of
                // using the parameter's default.
                if (UnderlyingType == typeof(string))
                {
                    // An empty string is a real value for string params — don't
                    // conflate it with "left blank, use the default."
                    value = TextValue ?? string.Empty;
                    return true;
                }

                // Trimming means a whitespace-only box counts as blank.
                var raw = TextValue?.Trim() ?? string.Empty;
                if (raw.Length == 0)
                {
                    // The default check comes first: for int? x = 5, a blank box omits the
                    // argument rather than sending null.
                    if (HasDefault)
                    {
                        // Defer to the declared default so a blank box doesn't
                        // silently override it.
                        include = false;
                        return true;
                    }
                    if (IsNullableValueType)
                    {
                        value = null;
                        return true;
                    }

                    // Only non-nullable, non-string parameters without a default reach this error.
                    error = $"'{Name}' ({TypeLabel}) is required.";
                    return false;
                }

                var t = UnderlyingType;
                // Enums accept names case-insensitively or numeric text; other types go through
                // Convert.ChangeType, so "42" becomes an int and types it cannot convert throw
                // into the catch below.
                if (t == typeof(Guid))
                    value = Guid.Parse(raw);
                else if (t == typeof(DateTimeOffset))
                    value = DateTimeOffset.Parse(raw, CultureInfo.InvariantCulture);
                else if (t == typeof(DateTime))
                    value = DateTime.Parse(raw, CultureInfo.InvariantCulture);
                else if (t.IsEnum)
                    value = Enum.Parse(t, raw, ignoreCase: true);
                else
                    value = Convert.ChangeType(raw, t, CultureInfo.InvariantCulture);

                return true;
            }
            catch (Exception ex)
            {
                // The message quotes the untrimmed text exactly as the user typed it.
                error = $"'{Name}': cannot convert \"{TextValue}\" to {TypeLabel} — {ex.Message}";
                return false;
            }
        }

        private static string FormatTypeLabel(Type t)
        {
            var under = Nullable.GetUnderlyingType(t);
            if (under is not null)
                return $"{Alias(under)}?";

            return Alias(t);
        }

        private static string Alias(Type t)
        {
            if (t == typeof(int)) return "int";
            if (t == typeof(long)) return "long";
            if (t == typeof(double)) return "double";
            if (t == typeof(bool)) return "bool";
            if (t == typeof(string)) return "string";
            if (t == typeof(Guid)) return "Guid";
            if (t == typeof(DateTimeOffset)) return "DateTimeOffset";
            if (t == typeof(DateTime)) return "DateTime";
            return t.Name;
        }
    }
}
