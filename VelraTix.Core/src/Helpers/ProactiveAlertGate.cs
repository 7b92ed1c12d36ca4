/*
 * Decides whether a new alert is held back: once an alert has been recorded, later ones stay
 * suppressed until the cron schedule's first occurrence after that alert has been reached.
 */
using Cronos;

namespace VelraTix.Core.Helpers;

/// <summary>
/// Schedule gate for alerts: after an alert, further alerts are suppressed
/// until the next occurrence of the cron schedule.
/// </summary>
public static class ProactiveAlertGate
{
  static readonly CronExpression FallbackDailyMidnightUtc = CronExpression.Parse("0 0 * * *");

  public static bool IsSuppressed(DateTime? lastAlertUtc, string? cronSchedule, DateTime utcNow)
  {
    if (lastAlertUtc is null)
      return false;

    var (expression, zone) = Resolve(cronSchedule);
    var previous = DateTime.SpecifyKind(lastAlertUtc.Value, DateTimeKind.Utc);
    var next = expression.GetNextOccurrence(previous, zone);
    // With no later occurrence, alerts stay suppressed. For the midnight fallback, an alert at
    // 10:00 UTC blocks others until 00:00 UTC the next day, where next equals utcNow and the gate
    // opens.
    return next is null || next > utcNow;
  }

  static (CronExpression Expression, TimeZoneInfo Zone) Resolve(string? cronSchedule)
  {
    if (string.IsNullOrWhiteSpace(cronSchedule))
      return (FallbackDailyMidnightUtc, TimeZoneInfo.Utc);

    try
    {
      // Custom schedules are evaluated in the zone from GetUkTimeZone, which is UTC if that id is
      // not found; blank or unparsable schedules use the midnight expression in UTC.
      return (
        CronExpression.Parse(cronSchedule),
        GetUkTimeZone());
    }
    catch (CronFormatException)
    {
      return (FallbackDailyMidnightUtc, TimeZoneInfo.Utc);
    }
  }

  static TimeZoneInfo GetUkTimeZone()
  {
    try
    {
      return TimeZoneInfo.FindSystemTimeZoneById("GMT Standard Time");
    }
    catch (TimeZoneNotFoundException)
    {
      return TimeZoneInfo.Utc;
    }
  }
}
