using System.Collections.Concurrent;
using Rollbar;

namespace VelraTix.Core.Providers
{
    /// <summary>
    /// Shared front for Rollbar reports: custom fields set here ride along with every later
    /// report, e.g. <c>RollbarProvider.Instance.UpdateCustomField("ClinicalSystem", "SystmOne").Error(...)</c>.
    /// Reports go to the configured <see cref="RollbarLocator.RollbarInstance"/>.
    /// </summary>
    public sealed class RollbarProvider
    {
        private readonly ConcurrentDictionary<string, object> _customFields = new ConcurrentDictionary<string, object>();

        public static RollbarProvider Instance { get; } = new RollbarProvider();

        private RollbarProvider()
        {
        }

        public RollbarProvider UpdateCustomField(string key, object value)
        {
            _customFields[key] = value;
            return this;
        }

        public RollbarProvider Error(string message)
        {
            RollbarLocator.RollbarInstance.Error(message, CustomFields());
            return this;
        }

        /// <summary>
        /// The given fields are sent with the custom fields; on a shared key the given value wins
        /// for this report only.
        /// </summary>
        public RollbarProvider Error(string message, IDictionary<string, object> fields)
        {
            var all = CustomFields();
            foreach (var field in fields ?? new Dictionary<string, object>())
            {
                all[field.Key] = field.Value;
            }
            RollbarLocator.RollbarInstance.Error(message, all);
            return this;
        }

        public RollbarProvider Warning(string message)
        {
            RollbarLocator.RollbarInstance.Warning(message, CustomFields());
            return this;
        }

        public RollbarProvider Critical(string message)
        {
            RollbarLocator.RollbarInstance.Critical(message, CustomFields());
            return this;
        }

        public RollbarProvider Info(string message)
        {
            RollbarLocator.RollbarInstance.Info(message, CustomFields());
            return this;
        }

        /// <summary>
        /// Waits up to <paramref name="timeout"/> for the report to be sent, for use just before
        /// the process ends; a report that cannot be sent in time is dropped.
        /// </summary>
        public RollbarProvider CriticalBlocking(string message, TimeSpan timeout)
        {
            try
            {
                RollbarLocator.RollbarInstance.AsBlockingLogger(timeout).Critical(message, CustomFields());
            }
            catch (TimeoutException)
            {
            }
            return this;
        }

        private IDictionary<string, object> CustomFields() => new Dictionary<string, object>(_customFields);
    }
}
