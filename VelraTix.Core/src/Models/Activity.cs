/*
 * Newtonsoft.Json models for three kinds of Activity. JoyChatActivity maps a chat referral's JSON
 * and turns its engagement status string into boolean flags. HealthCheckActivity and
 * WhatsappSignpostActivity each supply their own StatusText, taken from a linked health-check item
 * or from the base Status string.
 */
using Newtonsoft.Json;
using System;


namespace VelraTix.Core.Models;

public class JoyChatActivity : Activity
{
    /// <summary>
    /// Each flag is an exact, case-sensitive comparison with EngagementStatus, so "pending" makes
    /// all six false; at most one flag can be true at a time.
    /// </summary>
    public bool IsPending { get { return String.Equals(EngagementStatus, "Pending"); } }
    public bool IsContacted { get { return String.Equals(EngagementStatus, "Contacted"); } }
    public bool IsUnresponsive { get { return String.Equals(EngagementStatus, "Unresponsive"); } }
    public bool IsAccepted { get { return String.Equals(EngagementStatus, "Accepted"); } }
    public bool IsDeclined { get { return String.Equals(EngagementStatus, "Declined"); } }
    public bool IsNotDelivered { get { return String.Equals(EngagementStatus, "Not Delivered"); } }
    [JsonProperty("id")]
    public string chatID { get; set; } = "";
    [JsonProperty("date_created")]
    public string ReferredDate { get; set; } = "";
    [JsonProperty("category")]
    public string Category { get; set; } = "";
    [JsonProperty("practitioner_message")]
    public string ReferralMessage { get; set; } = "";
    [JsonProperty("events")]
    public List<JoyChatHistory> EventHistory { get; set; } = new List<JoyChatHistory> { };
    [JsonProperty("engagement_status")]
    public string EngagementStatus { get; set; } = string.Empty;

}
public class JoyChatHistory
{
    [JsonProperty("date_created")]
    public string EventTime { get; set; } = "01.01.01";
    [JsonProperty("event_description")]
    public string Message { get; set; } = "Placeholder message";
}

public class HealthCheckActivity : Activity
{
    public HealthCheckItem? HealthCheckItem { get; set; }
    /// <summary>
    /// Declared with new, so it hides the base property rather than overriding it, and code holding
    /// the object as a plain Activity gets base.StatusText. With no linked item it falls back to
    /// the base text, and any status other than the two listed gives "Unknown".
    /// </summary>
    public new string StatusText
    {
        get
        {
            if (this.HealthCheckItem == null)
            {
                return base.StatusText;
            }
            return this.HealthCheckItem.Status switch
            {
                Enums.HealthCheckStatus.InProgress => "In Progress",
                Enums.HealthCheckStatus.Completed => "Completed",
                _ => "Unknown",
            };
        }
    }
}

public class WhatsappSignpostActivity : Activity
{
    /// <summary>
    /// Also hides the base StatusText. Matching against Status is case-sensitive: "Pending" is
    /// capitalised and the other three are lower case, so "Read" or "sent" yields an empty string.
    /// </summary>
    public string StatusText
    {
        get
        {
            string text = string.Empty;
            if (this.Status == "Pending")
            {
                text = "Pending";
            }
            if (this.Status == "failed")
            {
                text = "Failed";
            }
            if (this.Status == "delivered")
            {
                text = "Delivered";
            }
            if (this.Status == "read")
            {
                text = "Read";
            }
            return text;
        }
    }
}
