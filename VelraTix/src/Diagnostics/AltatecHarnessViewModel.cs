/*
 * Drives a test-harness window that lists the methods of one of two interfaces by reflection and
 * calls the chosen one by name. Toggling IsRawSurface rebuilds Methods and points _invoke at
 * either the dispatcher's or the service's InvokeAsync. The first method is then auto-selected,
 * which rebuilds Parameters from its parameter list, leaving out CancellationToken. InvokeAsync
 * asks for confirmation on names listed in Mutations, converts each parameter row into a
 * dictionary keyed by parameter name, awaits the delegate, and reports through SetResult and
 * AddHistory. HarnessResult turns the returned value into plain text, indented XML or indented
 * JSON, and the descriptor and history record types feed the checklist and history lists.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using VelraTix.Core.Common;
using VelraTix.Altatec.Bridge;
using VelraTix.Altatec.Contracts;

namespace VelraTix.Diagnostics
{
    /// <summary>
    /// ViewModel for the ALTATEC integration test harness window.
    ///
    /// Two surfaces, one switch: <see cref="IAltatecService"/> (the managed
    /// service) and <see cref="IAltatecDispatchApi"/> (the raw in-process
    /// transport). Selecting a method on either populates typed inputs from its
    /// parameter list and invokes it through the surface's own InvokeAsync.
    /// </summary>
    public sealed class AltatecHarnessViewModel : ObservableObject
    {
        /// <summary>
        /// Both collaborators are optional; InvokeCommand can only execute while IsAvailable is
        /// true, so the null-forgiving calls inside _invoke's lambdas only run once both are set.
        /// </summary>
        private readonly IAltatecService? _service;
        private readonly AltatecDispatchApiDispatcher? _dispatcher;
        /// <summary>
        /// Set by RebuildMethods to match the current surface; takes the method name, the
        /// name-keyed argument dictionary and a token.
        /// </summary>
        private Func<string, Dictionary<string, object?>, CancellationToken, Task<Result<object>>>? _invoke;
        private bool _isRawSurface;
        private AltatecMethodDescriptor? _selectedMethod;
        private bool _running;

        public bool IsAvailable { get; }
        public string? UnavailableReason { get; }

        public Visibility AvailableVisibility => IsAvailable ? Visibility.Visible : Visibility.Collapsed;
        public Visibility UnavailableVisibility => IsAvailable ? Visibility.Collapsed : Visibility.Visible;

        public ObservableCollection<AltatecMethodDescriptor> Methods { get; } = new();
        public ObservableCollection<MethodParameterViewModel> Parameters { get; } = new();
        public ObservableCollection<HarnessHistoryEntry> History { get; } = new();

        public IAsyncRelayCommand InvokeCommand { get; }

        public AltatecHarnessViewModel(
            IAltatecService? service,
            AltatecDispatchApiDispatcher? dispatcher,
            string? resolutionError = null)
        {
            _service = service;
            _dispatcher = dispatcher;

            // Availability needs both objects, so one missing collaborator disables the whole
            // harness.
            IsAvailable = service is not null && dispatcher is not null;
            if (!IsAvailable)
            {
                // A supplied resolutionError means construction failed; with no error the services
                // were simply not registered, so the two messages tell those cases apart.
                UnavailableReason = resolutionError is not null
                    ? $"ALTATEC services could not be constructed on this machine:\n\n{resolutionError}\n\n" +
                      "(ALTATEC Web / the COM interop is likely not present here.)"
                    : "ALTATEC services aren't registered in this run — start VelraTix with the new flow " +
                      "(ShowVelraTixWeb=true) so AddAltatec() runs.";
            }

            // The CanExecute predicate is re-evaluated only when NotifyCanExecuteChanged is
            // raised, which the SelectedMethod and Running setters do.
            InvokeCommand = new AsyncRelayCommand(InvokeAsync, () => IsAvailable && !Running && SelectedMethod is not null);

            // _isRawSurface starts false, so the managed service surface is listed first.
            if (IsAvailable)
                RebuildMethods();

            // Runs even when unavailable; a null _service makes the readout show "(none)".
            RefreshBoundReadout();
        }

        // ------------------------------------------------------------------
        // Surface / selection
        // ------------------------------------------------------------------

        /// <summary>
        /// True = raw IAltatecDispatchApi (transport), false = managed IAltatecService.
        /// Changing the surface rebuilds the checklist.
        /// </summary>
        public bool IsRawSurface
        {
            get => _isRawSurface;
            set
            {
                // SetProperty returns false when the value is unchanged, so re-setting the same
                // surface does not rebuild the list or drop the selection.
                if (SetProperty(ref _isRawSurface, value))
                {
                    OnPropertyChanged(nameof(IsServiceSurface));
                    RebuildMethods();
                }
            }
        }

        /// <summary>
        /// Inverse two-way alias for binding "is managed service" controls (radio,
        /// toggle) straight to the VM with no proxy.
        /// </summary>
        public bool IsServiceSurface
        {
            get => !_isRawSurface;
            set
            {
                // Setting false is ignored; only true switches surfaces, which suits radio-button
                // pairs where the other button sets its own property true.
                if (value)
                    IsRawSurface = false;
            }
        }

        public AltatecMethodDescriptor? SelectedMethod
        {
            get => _selectedMethod;
            set
            {
                // Any change rebuilds Parameters, discarding whatever values were typed for the
                // previous method.
                if (SetProperty(ref _selectedMethod, value))
                {
                    OnPropertyChanged(nameof(SelectedSignature));
                    OnPropertyChanged(nameof(IsMutationSelected));
                    RebuildParameters();
                    InvokeCommand.NotifyCanExecuteChanged();
                }
            }
        }

        public string SelectedSignature => SelectedMethod?.Signature ?? string.Empty;

        public bool IsMutationSelected => SelectedMethod?.IsMutation ?? false;

        // ------------------------------------------------------------------
        // Execution
        // ------------------------------------------------------------------

        public bool Running
        {
            get => _running;
            private set { if (SetProperty(ref _running, value)) InvokeCommand.NotifyCanExecuteChanged(); }
        }

        private string _resultText = string.Empty;
        public string ResultText
        {
            get => _resultText;
            private set => SetProperty(ref _resultText, value);
        }

        private string _statusText = "Ready.";
        public string StatusText
        {
            get => _statusText;
            private set => SetProperty(ref _statusText, value);
        }

        /// <summary>null = neutral, true = success, false = failure.</summary>
        private bool? _resultSuccess;
        public bool? ResultSuccess
        {
            get => _resultSuccess;
            private set => SetProperty(ref _resultSuccess, value);
        }

        private string _boundReadout = string.Empty;
        public string BoundReadout
        {
            get => _boundReadout;
            private set => SetProperty(ref _boundReadout, value);
        }

        private void RebuildMethods()
        {
            Methods.Clear();

            // Raw = reflect the dispatch interface (the transport's public surface).
            // Managed = reflect the service interface. Both go through InvokeAsync.
            var type = _isRawSurface ? typeof(IAltatecDispatchApi) : typeof(IAltatecService);
            // The lambdas read the fields at call time rather than capturing the objects now.
            _invoke = _isRawSurface
                ? (name, parameters, ct) => _dispatcher!.InvokeAsync(name, parameters, ct)
                : (name, parameters, ct) => _service!.InvokeAsync(name, parameters, ct);

            // IsSpecialName drops property and event accessors, and InvokeAsync itself is hidden
            // because it is the call path, not a target; ordinal sort puts "BookAppointment"
            // before "CancelAppointment" and uppercase before lowercase.
            var methods = type.GetMethods()
                .Where(m => !m.IsSpecialName && m.Name != nameof(IAltatecService.InvokeAsync))
                .OrderBy(m => m.Name, StringComparer.Ordinal);

            foreach (var m in methods)
                Methods.Add(new AltatecMethodDescriptor(m, Mutations.Contains(m.Name)));

            // Assigning through the property runs RebuildParameters and refreshes the command; an
            // empty list yields null and leaves Parameters empty.
            SelectedMethod = Methods.FirstOrDefault();
        }

        private void RebuildParameters()
        {
            Parameters.Clear();
            if (_selectedMethod is null) return;

            // Rows keep the declared parameter order.
            foreach (var p in _selectedMethod.Method.GetParameters())
            {
                // CancellationToken is ambient, not user input.
                if (p.ParameterType == typeof(CancellationToken))
                    continue;

                Parameters.Add(new MethodParameterViewModel(p));
            }
        }

        private async Task InvokeAsync()
        {
            if (_selectedMethod is null || _invoke is null)
                return;

            // Confirmation comes before argument conversion, so declining leaves status and
            // results untouched.
            if (_selectedMethod.IsMutation && !ConfirmMutation(_selectedMethod.Name))
                return;

            var args = new Dictionary<string, object?>();
            // The first row that fails conversion aborts the call: nothing is invoked, Running
            // never changes, no history entry is added, and the status reads "Failed — 0 ms".
            foreach (var param in Parameters)
            {
                if (!param.TryGetArgument(out var include, out var value, out var error))
                {
                    SetResult(success: false, error ?? "Parameter conversion failed.", 0);
                    return;
                }
                // Excluded rows are absent from the dictionary entirely, not present with a null
                // value.
                if (include)
                    args[param.Name] = value;
            }

            Running = true;
            var methodName = _selectedMethod.Name;
            StatusText = $"Invoking {methodName}…";
            var sw = System.Diagnostics.Stopwatch.StartNew();

            try
            {
                // CancellationToken.None means a started call cannot be cancelled from the
                // harness.
                var result = await _invoke(methodName, args, CancellationToken.None);
                sw.Stop();

                if (result.IsSuccess)
                {
                    SetResult(
                        success: true,
                        text: HarnessResult.Render(result.Value),
                        elapsedMs: sw.ElapsedMilliseconds);
                }
                else
                {
                    SetResult(
                        success: false,
                        text: result.Error?.Message ?? "Unknown error.",
                        elapsedMs: sw.ElapsedMilliseconds);
                }

                // History records every call that returned a Result, successful or not.
                AddHistory(methodName, result.IsSuccess, sw.ElapsedMilliseconds);
            }
            catch (Exception ex)
            {
                sw.Stop();
                // ex.ToString() is appended after the short form so the stack trace shows in the
                // result pane.
                SetResult(
                    success: false,
                    text: $"{ex.GetType().Name}: {ex.Message}\n\n{ex}",
                    elapsedMs: sw.ElapsedMilliseconds);
                AddHistory(methodName, false, sw.ElapsedMilliseconds);
            }
            finally
            {
                // Resetting in finally re-enables the command even after an exception; the readout
                // is re-read after every call so it reflects any change the call made.
                Running = false;
                RefreshBoundReadout();
            }
        }

        private void SetResult(bool success, string text, long elapsedMs)
        {
            ResultSuccess = success;
            ResultText = text;
            // For example, a successful call taking 42 ms shows "OK — 42 ms".
            StatusText = success ? $"OK — {elapsedMs} ms" : $"Failed — {elapsedMs} ms";
        }

        /// <summary>
        /// Inserting at index 0 keeps the newest call first; the timestamp is local time of day
        /// only.
        /// </summary>
        private void AddHistory(string label, bool success, long elapsedMs)
            => History.Insert(0, new HarnessHistoryEntry(DateTime.Now.ToString("HH:mm:ss"), label, success, elapsedMs));

        private void RefreshBoundReadout()
        {
            var cdb = _service?.BoundCdbNumber;
            // The property pattern matches any non-null value and binds it to n.
            BoundReadout = cdb is { } n
                ? $"Bound CDB: {n}"
                : "Bound CDB: (none)";
        }

        private static bool ConfirmMutation(string name)
            => MessageBox.Show(
                $"'{name}' writes to the live ALTATEC record.\n\nProceed?",
                "Confirm write",
                MessageBoxButton.YesNo,
                MessageBoxImage.Warning) == MessageBoxResult.Yes;

        /// <summary>
        /// Matched by exact, case-sensitive name against whichever surface is listed, so a method
        /// with one of these names on either interface is flagged.
        /// </summary>
        private static readonly HashSet<string> Mutations = new(StringComparer.Ordinal)
        {
            "FileRecord",
            "SwapPatient",
            "UpdateConsultationVisibility",
            "UpdateAttachment",
            // Appointment-book mutations.
            "BookAppointment",
            "CancelAppointment",
            "SetAppointmentStatus",
            "SetAppointmentStatusEx",
            "SetSlotType",
            "SetSlotNotes",
            "AddSlotComment",
            "ManageSessionHolders",
        };
    }

    /// <summary>
    /// One checklist entry — a method of the selected surface's interface,
    /// with a display signature that leaves out the CancellationToken.
    /// </summary>
    public sealed class AltatecMethodDescriptor
    {
        public MethodInfo Method { get; }
        public string Name => Method.Name;
        public string Signature { get; }
        public bool IsMutation { get; }

        /// <summary>
        /// The warning glyph marks entries that will trigger the confirmation dialog.
        /// </summary>
        public string DisplayName => IsMutation ? $"⚠ {Name}" : Name;

        public AltatecMethodDescriptor(MethodInfo method, bool isMutation)
        {
            Method = method;
            IsMutation = isMutation;

            // For a method Foo(int? x, CancellationToken ct) the signature becomes "Foo(int? x)".
            var args = method.GetParameters()
                .Where(p => p.ParameterType != typeof(CancellationToken))
                .Select(p => $"{Alias(p.ParameterType)} {p.Name}");
            Signature = $"{method.Name}({string.Join(", ", args)})";
        }

        private static string Alias(Type t)
        {
            // Nullable types recurse on their underlying type and add "?"; unlisted types fall
            // back to the bare CLR name.
            var under = Nullable.GetUnderlyingType(t);
            if (under is not null)
                return $"{Alias(under)}?";

            if (t == typeof(int)) return "int";
            if (t == typeof(long)) return "long";
            if (t == typeof(double)) return "double";
            if (t == typeof(bool)) return "bool";
            if (t == typeof(string)) return "string";
            if (t == typeof(Guid)) return "Guid";
            if (t == typeof(DateTimeOffset)) return "DateTimeOffset";
            return t.Name;
        }
    }

    public sealed record HarnessHistoryEntry(string Timestamp, string Label, bool Success, long ElapsedMs)
    {
        public string Glyph => Success ? "✓" : "✗";
        /// <summary>
        /// For example "14:03:07  ✓  FileRecord  (42 ms)".
        /// </summary>
        public string Display => $"{Timestamp}  {Glyph}  {Label}  ({ElapsedMs} ms)";
    }

    public static class HarnessResult
    {
        /// <summary>
        /// Indented output with no properties skipped, so null members still appear in the rendered
        /// result.
        /// </summary>
        private static readonly JsonSerializerOptions JsonOptions = new()
        {
            WriteIndented = true,
            DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.Never,
        };

        public static string Render(object? value)
        {
            if (value is null)
                return "(null)";

            // Strings are shown as-is rather than JSON-quoted, except XML-looking text, which is
            // re-indented.
            if (value is string s)
                return LooksLikeXml(s) ? PrettyXml(s) : s;

            try
            {
                // Any serialisation failure falls back to the value's ToString plus the error, so
                // rendering never throws.
                return JsonSerializer.Serialize(value, JsonOptions);
            }
            catch (Exception ex)
            {
                // Some returns are COM-backed or otherwise won't serialise —
                // fall back to ToString rather than failing the whole invoke.
                return $"{value} (could not serialise: {ex.Message})";
            }
        }

        public static string PrettyXml(string xml)
        {
            try
            {
                // Re-serialising through XDocument produces indented text; text that only starts
                // with "<" but fails to parse is returned unchanged.
                return System.Xml.Linq.XDocument.Parse(xml).ToString();
            }
            catch
            {
                return xml;
            }
        }

        /// <summary>
        /// Leading whitespace is skipped before checking for "&lt;"; this is only a cheap guess,
        /// and PrettyXml handles false positives.
        /// </summary>
        public static bool LooksLikeXml(string s) => s.TrimStart().StartsWith("<", StringComparison.Ordinal);
    }
}
