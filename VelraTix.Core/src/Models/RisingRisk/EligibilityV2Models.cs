using Newtonsoft.Json;

namespace VelraTix.Core.Models.RisingRisk
{
    /// <summary>
    /// Response model for POST /patient/rising-risk/eligibility/v2 (Core20Plus5)
    /// Returns keyed-scoring payload with attribution indices and metadata.
    /// </summary>
    public class EligibilityV2Response
    {
        // Patient identification
        [JsonProperty("id")]
        public string? Id { get; set; }

        /// <summary>
        /// Identity and location fields are nullable because the scoring service may omit them.
        /// </summary>
        [JsonProperty("nhs_number")]
        public string? NhsNumber { get; set; }

        [JsonProperty("age")]
        public int? Age { get; set; }

        [JsonProperty("gender_clean")]
        public string? GenderClean { get; set; }

        [JsonProperty("post_code")]
        public string? PostCode { get; set; }

        [JsonProperty("lsoa")]
        public string? Lsoa { get; set; }

        /// <summary>
        /// Missing deprivation values stay null rather than defaulting to zero.
        /// </summary>
        [JsonProperty("imd_decile")]
        public int? ImdDecile { get; set; }

        [JsonProperty("imd_score")]
        public double? ImdScore { get; set; }

        // EFI and frailty flags
        [JsonProperty("has_efi")]
        public bool HasEfi { get; set; }

        [JsonProperty("has_severe_frailty")]
        public bool HasSevereFrailty { get; set; }

        [JsonProperty("has_mild_frailty")]
        public bool HasMildFrailty { get; set; }

        [JsonProperty("has_any_frailty")]
        public bool HasAnyFrailty { get; set; }

        [JsonProperty("efi_score")]
        public double EfiScore { get; set; }

        [JsonProperty("efi_index")]
        public double EfiIndex { get; set; }

        [JsonProperty("efi_band")]
        public string? EfiBand { get; set; }

        // GP encounter counts (time buckets)
        [JsonProperty("total_gp")]
        public int TotalGp { get; set; }

        /// <summary>
        /// The dated buckets, the undated count and the older buckets are kept separately. They are
        /// not checked against the total here.
        /// </summary>
        [JsonProperty("gp_0_3m")]
        public int Gp0To3m { get; set; }

        [JsonProperty("gp_3_6m")]
        public int Gp3To6m { get; set; }

        [JsonProperty("gp_6_12m")]
        public int Gp6To12m { get; set; }

        [JsonProperty("gp_12_24m")]
        public int Gp12To24m { get; set; }

        [JsonProperty("gp_24m_plus")]
        public int Gp24mPlus { get; set; }

        [JsonProperty("gp_undated")]
        public int GpUndated { get; set; }

        /// <summary>
        /// Reported by the service as its own value and not recomputed from the buckets here.
        /// </summary>
        [JsonProperty("gp_recent_0_6")]
        public int GpRecent0To6 { get; set; }

        [JsonProperty("gp_trend_slope")]
        public double GpTrendSlope { get; set; }

        [JsonProperty("gp_weighted_avg")]
        public double GpWeightedAvg { get; set; }

        // Referral counts (time buckets)
        [JsonProperty("ref_total")]
        public int RefTotal { get; set; }

        [JsonProperty("ref_0_3m")]
        public int Ref0To3m { get; set; }

        [JsonProperty("ref_3_6m")]
        public int Ref3To6m { get; set; }

        [JsonProperty("ref_6_12m")]
        public int Ref6To12m { get; set; }

        [JsonProperty("ref_12_24m")]
        public int Ref12To24m { get; set; }

        [JsonProperty("ref_24m_plus")]
        public int Ref24mPlus { get; set; }

        [JsonProperty("ref_trend_slope")]
        public double RefTrendSlope { get; set; }

        [JsonProperty("ref_weighted_avg")]
        public double RefWeightedAvg { get; set; }

        // Plan C specific counts
        [JsonProperty("referral_24m_matches")]
        public int Referral24mMatches { get; set; }

        /// <summary>
        /// A plain count of matches; zero means none were found or the key was missing.
        /// </summary>
        [JsonProperty("dna_12m_matches")]
        public int Dna12mMatches { get; set; }

        // RR scoring and status
        [JsonProperty("rr_total_score")]
        public int RrTotalScore { get; set; }

        [JsonProperty("rr_max_score")]
        public int RrMaxScore { get; set; }

        /// <summary>
        /// Reported alongside the raw score and maximum rather than computed here. For example, a
        /// score of 30 out of 50 would correspond to 60.
        /// </summary>
        [JsonProperty("rr_score_percent")]
        public double RrScorePercent { get; set; }

        /// <summary>
        /// The validator accepts only "True", "False" or "DQ", in any case.
        /// </summary>
        [JsonProperty("rr_status")]
        public string? RrStatus { get; set; }

        [JsonProperty("rr_status_expanded")]
        public string? RrStatusExpanded { get; set; }

        // Disqualification flags
        [JsonProperty("rr_dq_low_gp")]
        public bool RrDqLowGp { get; set; }

        [JsonProperty("rr_dq_recent_referrals_12m")]
        public bool RrDqRecentReferrals12m { get; set; }

        [JsonProperty("rr_dq_efi")]
        public bool RrDqEfi { get; set; }

        [JsonProperty("rr_dq_severe_frailty")]
        public bool RrDqSevereFrailty { get; set; }

        // Nested objects: keyed scoring detail and metadata
        [JsonProperty("rising_risk_components")]
        public EligibilityV2Components? RisingRiskComponents { get; set; }

        [JsonProperty("metadata")]
        public EligibilityV2Metadata? Metadata { get; set; }

        /// <summary>
        /// Determines if patient is eligible for Core20Plus5.
        /// Returns true if status is "True".
        /// </summary>
        [JsonIgnore]
        public bool IsSuitable => string.Equals(RrStatus, "True", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Detailed scoring breakdown including key-level scores and disqualification reasons.
    /// </summary>
    public class EligibilityV2Components
    {
        [JsonProperty("status_intro")]
        public string? StatusIntro { get; set; }

        [JsonProperty("score_components")]
        public List<EligibilityV2ScoreComponent>? ScoreComponents { get; set; }

        [JsonProperty("dq_reasons")]
        public List<EligibilityV2DqReason>? DqReasons { get; set; }

        [JsonProperty("eFI_scoring")]
        public EligibilityV2EfiScoring? EfiScoring { get; set; }

        /// <summary>
        /// Maps a flag name to an integer value. A duplicate key in the JSON is handled by
        /// Newtonsoft, not by this model.
        /// </summary>
        [JsonProperty("clinical_flags")]
        public Dictionary<string, int>? ClinicalFlags { get; set; }
    }

    /// <summary>
    /// Individual scoring key contribution (e.g., "over_65": 10).
    /// Sums to total RrTotalScore.
    /// </summary>
    public class EligibilityV2ScoreComponent
    {
        [JsonProperty("key")]
        public string? Key { get; set; }

        /// <summary>
        /// The summary says components add up to RrTotalScore, but that total is not enforced here.
        /// </summary>
        [JsonProperty("score")]
        public int Score { get; set; }

        [JsonProperty("message")]
        public string? Message { get; set; }
    }

    /// <summary>
    /// Disqualification reason for system rule violations.
    /// </summary>
    public class EligibilityV2DqReason
    {
        [JsonProperty("reason")]
        public string? Reason { get; set; }

        [JsonProperty("message")]
        public string? Message { get; set; }
    }

    /// <summary>
    /// Enhanced Frailty Index (eFI) scoring breakdown with deficit attribution.
    /// </summary>
    public class EligibilityV2EfiScoring
    {
        [JsonProperty("version")]
        public int Version { get; set; }

        [JsonProperty("max_score")]
        public int MaxScore { get; set; }

        [JsonProperty("score")]
        public int Score { get; set; }

        /// <summary>
        /// Reported separately from score and max_score. For example, 12 out of 36 would correspond
        /// to about 0.33.
        /// </summary>
        [JsonProperty("index")]
        public double Index { get; set; }

        [JsonProperty("band")]
        public string? Band { get; set; }

        [JsonProperty("deficits")]
        public Dictionary<string, int>? Deficits { get; set; }
    }

    /// <summary>
    /// Processing metadata including event counts, conditions detected, and config thresholds.
    /// </summary>
    public class EligibilityV2Metadata
    {
        [JsonProperty("phase")]
        public string? Phase { get; set; }

        [JsonProperty("processing_time_ms")]
        public double ProcessingTimeMs { get; set; }

        [JsonProperty("total_events_processed")]
        public int TotalEventsProcessed { get; set; }

        [JsonProperty("gp_events_identified")]
        public int GpEventsIdentified { get; set; }

        [JsonProperty("referral_events_identified")]
        public int ReferralEventsIdentified { get; set; }

        [JsonProperty("clinical_conditions_detected")]
        public int ClinicalConditionsDetected { get; set; }

        [JsonProperty("condition_names")]
        public List<string>? ConditionNames { get; set; }

        /// <summary>
        /// The threshold in force for this run, echoed back so a result can be explained later.
        /// </summary>
        [JsonProperty("config_threshold_percent")]
        public double ConfigThresholdPercent { get; set; }

        [JsonProperty("allow_dq")]
        public bool AllowDq { get; set; }

        [JsonProperty("dq_gp_min_threshold")]
        public int DqGpMinThreshold { get; set; }
    }
}
