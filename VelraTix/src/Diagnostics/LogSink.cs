using System;
using System.Collections.ObjectModel;
using Serilog.Core;
using Serilog.Events;
using WinApp = System.Windows.Application;

namespace VelraTix.Diagnostics
{
    /// <summary>One captured log event, in display order.</summary>
    public sealed class LogEntry
    {
        public DateTimeOffset Timestamp { get; init; }
        public LogEventLevel Level { get; init; }

        /// <summary>
        /// The logger's category, the last segment of its <c>SourceContext</c>
        /// property. Empty for the root logger.
        /// </summary>
        public string Category { get; init; } = string.Empty;

        public string Message { get; init; } = string.Empty;
        public string? Exception { get; init; }

        public string LevelShort => Level switch
        {
            LogEventLevel.Verbose => "VRB",
            LogEventLevel.Debug => "DBG",
            LogEventLevel.Information => "INF",
            LogEventLevel.Warning => "WRN",
            LogEventLevel.Error => "ERR",
            LogEventLevel.Fatal => "FTL",
            _ => "???",
        };
    }

    /// <summary>
    /// A Serilog sink that funnels events into an in-memory, WPF-bindable
    /// list — the foundation the log panel is built on.
    ///
    /// Serilog emits from whatever thread happened to do the logging
    /// (frequently a worker, not the UI thread), so <see cref="Emit"/>
    /// marshals onto the Dispatcher before touching the collection. If it
    /// did not, every ObservableCollection bound to it would need to handle
    /// NotifyCollectionChanged arriving off-thread.
    /// </summary>
    public sealed class InMemoryLogSink : ILogEventSink
    {
        /// <summary>
        /// Ring-buffer bound. Past this, the oldest entries are dropped rather
        /// than grown without limit.
        /// </summary>
        private const int MaxEntries = 2_000;

        /// <summary>
        /// Bound to the log panel's ListBox. The sink is the only thing that
        /// ever writes it, and only from the UI thread.
        /// </summary>
        public static readonly ObservableCollection<LogEntry> Entries = new();

        /// <summary>
        /// Raised on the UI thread once each event has been added.
        /// </summary>
        public static event EventHandler? EntryAdded;

        /// <inheritdoc />
        public void Emit(LogEvent logEvent)
        {
            // Pull the category out of Serilog's well-known SourceContext
            // property and trim a fully-qualified type name down to its leaf
            // for display — the panel is narrow and the namespace adds no signal.
            var category = string.Empty;
            if (logEvent.Properties.TryGetValue("SourceContext", out var sourceContext))
            {
                // The property value renders as a quoted scalar, so the quotes are stripped before
                // splitting.
                category = sourceContext.ToString().Trim('"');
                var dot = category.LastIndexOf('.');
                // A trailing dot leaves the name whole rather than producing an empty category;
                // e.g. "A.B.Foo" becomes "Foo".
                if (dot >= 0 && dot < category.Length - 1)
                    category = category[(dot + 1)..];
            }

            var entry = new LogEntry
            {
                Timestamp = logEvent.Timestamp,
                Level = logEvent.Level,
                Category = category,
                Message = logEvent.RenderMessage(),
                // Exception.ToString() includes the stack trace — far more
                // useful in a log panel than Exception.Message alone.
                Exception = logEvent.Exception?.ToString(),
            };

            // Serilog can invoke this off the UI thread, and ObservableCollection
            // must only be mutated on the Dispatcher thread.
            var dispatcher = WinApp.Current?.Dispatcher;
            // With no Application, e.g. in tests or during shutdown, the event is dropped
            // silently. BeginInvoke keeps the logging thread from blocking on the UI.
            dispatcher?.BeginInvoke(new Action(() =>
            {
                // Ring-buffer bound: drop the oldest entry once full.
                if (Entries.Count >= MaxEntries)
                    Entries.RemoveAt(0);

                Entries.Add(entry);
                // The sender is null because the event is static.
                EntryAdded?.Invoke(null, EventArgs.Empty);
            }));
        }
    }
}
