/*
 * Prepares a chat activity for display. Assigning an activity sorts its event history newest first
 * by parsed timestamp, converts each message from HTML to plain text and updates the referral
 * message flag. ParseEventTime and ProcessHtmlString are used only by that setter.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;

namespace VelraTix.ViewModels
{
    public partial class JoyChatActivityDetailsVM : ObservableObject, IPageViewModel
    {
        [ObservableProperty]
        bool _referralMessageVisible;

        public JoyChatActivity _chatActivity;
        public JoyChatActivity ChatActivity
        {
            get
            {
                return _chatActivity;
            }
            set
            {
                // The incoming object is changed in place: EventHistory is replaced by a sorted
                // list and each Message is overwritten. Each Message must be non-null, because
                // Regex.Replace throws on null input.
                if (value?.EventHistory != null)
                {
                    value.EventHistory = value.EventHistory
                        .OrderByDescending(e => ParseEventTime(e.EventTime))
                        .ToList();
                    foreach (JoyChatHistory joyChat in value.EventHistory)
                    {
                        joyChat.Message = ProcessHtmlString(joyChat.Message);
                    }

                }

                // Set before SetProperty so the flag already holds its value when the ChatActivity
                // change fires.
                ReferralMessageVisible = !string.IsNullOrEmpty(value?.ReferralMessage);
                SetProperty(ref _chatActivity, value);
            }
        }

        private static DateTime ParseEventTime(string s)
        {
            // Blank times become DateTime.MinValue, which puts those events last in the descending
            // sort.
            if (string.IsNullOrWhiteSpace(s))
                return DateTime.MinValue;

            // Try the most expected formats first (T / offset), then fall back to common pieces
            var formats = new[]
            {
                // ISO-8601 with offset, variable fractional seconds (0–7 digits)
                "yyyy-MM-ddTHH:mm:ss.FFFFFFFK",
                "yyyy-MM-ddTHH:mm:ssK",
                // Common SQL/ODBC without offset
                "yyyy-MM-dd HH:mm:ss",
                "dd.MM.yy",
                "dd.MM.yyyy"
            };

            // Strings without an offset are read as local time, and all matches are then converted
            // to UTC, so offset and non-offset times compare on one basis.
            if (DateTime.TryParseExact(s, formats, CultureInfo.InvariantCulture,
                    DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeLocal, out var dt))
                return dt;

            // Last-resort fallback
            return DateTime.TryParse(s, CultureInfo.InvariantCulture,
                       DateTimeStyles.AssumeLocal, out dt)
                   ? dt
                   : DateTime.MinValue;
        }

        /// <summary>
        /// br tags become newlines before other tags are stripped, and entities are decoded only
        /// afterwards, so an encoded &amp;lt;b&amp;gt; survives as literal text. Example:
        /// "Hi&lt;br/&gt;&lt;b&gt;A &amp;amp; B&lt;/b&gt;" becomes "Hi", a newline, then "A &amp;
        /// B".
        /// </summary>
        private string ProcessHtmlString(string html) {
            string output = Regex.Replace(html, @"<br\s*\/?>", Environment.NewLine, RegexOptions.IgnoreCase);
            output = Regex.Replace(output, @"<.*?>", string.Empty);
            output = HttpUtility.HtmlDecode(output);
            // Because \s* also spans newlines, any run of blank lines collapses to one blank line;
            // then runs of spaces or tabs shrink to one space and the ends are trimmed.
            output = Regex.Replace(output, @"\r?\n\s*\r?\n", Environment.NewLine + Environment.NewLine);
            output = Regex.Replace(output, @"[ \t]+", " ").Trim();
            return output;
        }
    }
}
