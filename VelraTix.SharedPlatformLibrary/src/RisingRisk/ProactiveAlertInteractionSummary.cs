using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Text.Json;


namespace VelraTix.SharedPlatformLibrary.RisingRisk
{
    /// <summary>
    /// Session-level rollup of one Rising Risk popup's interaction telemetry. The
    /// recorder sees every ProactiveAlert.Interaction event across the open
    /// (page_view ... terminal), so it can answer things the per-event log
    /// cannot — did anyone scroll to the table, how many were in the open, after
    /// how many seconds did someone first touch the card? — and emit ONE line
    /// when the card closes.
    /// </summary>
    public sealed class ProactiveAlertInteractionSummary
    {
        /// <summary>
        /// 0 until End runs, then 1 forever; swapped atomically so only one End call gets a
        /// summary.
        /// </summary>
        private int _emitted;
        /// <summary>
        /// Starts at construction; a page_view event restarts it, so time-on-card counts from the
        /// popup's own page view when one arrives.
        /// </summary>
        private readonly Stopwatch _open = Stopwatch.StartNew();
        /// <summary>
        /// Each timeline token is kept until End joins them, so memory grows with the number of
        /// events recorded in one open.
        /// </summary>
        private readonly List<string> _timeline = new();

        public int Events { get; private set; }
        public int? FirstTouchMs { get; private set; }
        public int ScrollDepth { get; private set; }
        public int MoreDetailsOpens { get; private set; }
        public int OtherServicesOpens { get; private set; }
        public int WhyServiceOpens { get; private set; }
        public int ServicesSelected { get; private set; }
        public int ReviewOpens { get; private set; }
        public int SubmitClicks { get; private set; }
        public bool PageViewed { get; private set; }
        public int OpenSeconds => (int)Math.Round(_open.Elapsed.TotalSeconds);
        /// <summary>Whether this open has already emitted — lets a caller tell
        /// "ended for the first time" (emit + dismiss) from a re-call echoed
        /// back by that dismissal (no-op).</summary>
        public bool Emitted => Volatile.Read(ref _emitted) == 1;

        /// <summary>
        /// Fold one interaction event into the rollup and return its compact
        /// timeline token (name + the one discriminator worth tabulating).
        /// </summary>
        public string Record(string name, int? msSinceOpen, JsonElement? payload = null)
        {
            Events++;
            string detail = "";

            switch (name)
            {
                case "page_view":
                    PageViewed = true;
                    // Time-on-card is measured from the popup's own page view.
                    _open.Restart();
                    break;
                case "first_interaction":
                    // Only the first touch counts; later first_interaction events keep the earlier
                    // value. A null msSinceOpen leaves it unset, so a later event with a time can
                    // still fill it.
                    FirstTouchMs ??= msSinceOpen;
                    detail = Read(payload, "first");
                    break;
                case "scroll_depth":
                    // Non-numeric or missing depth is ignored, and the event then carries no
                    // detail.
                    if (int.TryParse(Read(payload, "depth"), NumberStyles.Integer, CultureInfo.InvariantCulture, out var d))
                    {
                        // Keeps the deepest scroll seen, so scrolling back up never lowers it; for
                        // example, 40 then 75 then 30 gives 75.
                        ScrollDepth = Math.Max(ScrollDepth, d);
                        detail = d + "%";
                    }
                    break;
                case "more_details_toggled":
                    // Only opening counts; a close (open=false) is still written to the timeline
                    // as the detail.
                    if (Read(payload, "open") == "true")
                    {
                        // "which"=service counts as a why-service open, and anything else counts
                        // as more-details, matching the two dedicated toggle events below.
                        if (Read(payload, "which") == "service") WhyServiceOpens++; else MoreDetailsOpens++;
                    }
                    detail = Read(payload, "open");
                    break;
                case "why_patient_toggled":
                    if (Read(payload, "open") == "true") MoreDetailsOpens++;
                    detail = Read(payload, "open");
                    break;
                case "why_service_toggled":
                    if (Read(payload, "open") == "true") WhyServiceOpens++;
                    detail = Read(payload, "open");
                    break;
                case "other_services_expanded":
                    OtherServicesOpens++;
                    break;
                // Both names of the service selection event.
                case "service_selected":
                case "service_picked":
                    ServicesSelected++;
                    break;
                case "review_opened":
                    ReviewOpens++;
                    detail = Read(payload, "tab");
                    break;
                case "submit_clicked":
                    SubmitClicks++;
                    detail = Read(payload, "action");
                    break;
                case "skipped":
                    detail = Read(payload, "reason");
                    break;
                case "skip_clicked":
                case "close_clicked":
                case "delegate_to_joy":
                    detail = Read(payload, "source");
                    break;
            }

            // With a time, a token reads like "scroll_depth(75%)@1200ms" or "review_opened@900ms";
            // without one it is the bare name. Unknown event names still count and still land in
            // the timeline.
            var token = msSinceOpen is int ms
                ? string.IsNullOrEmpty(detail) ? $"{name}@{ms}ms" : $"{name}({detail})@{ms}ms"
                : name;
            _timeline.Add(token);
            return token;
        }

        /// <summary>
        /// The one closing line. Returns null when the open already emitted,
        /// so exactly one caller logs the summary. "ended_by" is why the
        /// card closed.
        /// </summary>
        public Fields? End(string endedBy)
        {
            // Returns null on the second and later calls, so the dismissal echoed back after the
            // first End logs nothing.
            if (Interlocked.Exchange(ref _emitted, 1) == 1) return null;
            return new Fields(
                endedBy,
                OpenSeconds,
                FirstTouchMs,
                ScrollDepth,
                MoreDetailsOpens,
                OtherServicesOpens,
                WhyServiceOpens,
                ServicesSelected,
                ReviewOpens,
                SubmitClicks,
                Events,
                string.Join(" ", _timeline));
        }

        private static string Read(JsonElement? payload, string property)
        {
            // A missing payload, a non-object payload or a missing property all read as "", which
            // the callers treat as no detail.
            if (payload is not { ValueKind: JsonValueKind.Object } el
                || !el.TryGetProperty(property, out var v))
                return "";
            return v.ValueKind switch
            {
                JsonValueKind.String => v.GetString() ?? "",
                JsonValueKind.Number => v.GetRawText(),
                JsonValueKind.True => "true",
                JsonValueKind.False => "false",
                _ => "",
            };
        }

        public sealed record Fields(
            string EndedBy,
            int OpenSeconds,
            int? FirstTouchMs,
            int ScrollDepth,
            int MoreDetailsOpens,
            int OtherServicesOpens,
            int WhyServiceOpens,
            int ServicesSelected,
            int ReviewOpens,
            int SubmitClicks,
            int Events,
            string Timeline)
        {
            /// <summary>
            /// If no touch was recorded, first_touch prints as "never" instead of being left out.
            /// </summary>
            public string LogLine =>
                $"ended_by={EndedBy} open={OpenSeconds}s first_touch={(FirstTouchMs is int f ? f + "ms" : "never")} " +
                $"scroll={ScrollDepth}% more_details={MoreDetailsOpens} other_services={OtherServicesOpens} why_service={WhyServiceOpens} " +
                $"selected={ServicesSelected} review_opens={ReviewOpens} submit_clicks={SubmitClicks} " +
                $"events={Events} timeline=[{Timeline}]";
        }
    }
}
