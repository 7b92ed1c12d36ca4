/*
 * Turns a health-check form into lists of coded entries, grouped by consultation section. Each
 * finding is stored in one of three ways: as a number or free text, as a chosen SnomedCode, or as
 * a true/false flag whose fixed code comes from a read-only property that builds a new SnomedCode
 * on every read. Most stored properties raise change notices through the inherited SetField. The
 * glucose units and visibility are worked out again from the chosen code on each read.
 * ToAltatecCategories reads all of this state in one fixed-order pass and returns a new dictionary
 * without changing the object.
 */
using VelraTix.Core.Abstract;
using VelraTix.Core.Converters;
using VelraTix.Core.Enums;
using System.Text.Json.Serialization;

namespace VelraTix.Core.Models
{
    /// <summary>
    /// This is the health-check form model. Each finding is either a user value, a selected
    /// SnomedCode, or a yes/no flag paired with a fixed code, and ToAltatecCategories turns the
    /// filled-in parts into coded entries per consultation section. Change notices come from
    /// NotifiableObject.SetField.
    /// </summary>
    public class HealthCheckExamination : NotifiableObject
    {
        /// <summary>
        /// Format for the pulse-rate AssignedDate: two-digit day, two-digit month, four-digit year.
        /// In .NET custom formats "/" stands for the current culture's date separator, so a culture
        /// that uses "." produces dots here.
        /// </summary>
        private const string DATEFORMAT_PATTERN = "dd/MM/yyyy";

        /// <summary>
        /// Builds a new SnomedCode on every read, so changes made to the returned object are lost.
        /// ToAltatecCategories copies only its Title, Term and Code, and takes Value and Units from
        /// the stored pulse properties.
        /// </summary>
        [JsonIgnore]
        public SnomedCode ManualPulseRateCode { get => new()
        {
            Title = "O/E - pulse rate",
            Term = "O/E - pulse rate",
            Code = "162986007",
            Units = "beats/min"
        };}

        /// <summary>
        /// Plain auto-property: it does not call SetField, so setting it raises no change notice. A
        /// value of zero or below produces no pulse entry.
        /// </summary>
        [JsonPropertyName("manual_pulse_rate_value")]
        public double ManualPulseRateValue { get; set; }

        /// <summary>
        /// Falls back to "beats/min" when the stored unit is null, empty or whitespace, so reads
        /// and serialized output never give a blank unit. The setter stores null as an empty
        /// string, which then reads back as the default.
        /// </summary>
        [JsonPropertyName("manual_pulse_rate_units")]
        public string ManualPulseRateUnits
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_manualPulseRateUnits))
                {
                    return "beats/min"; // default unit if none provided
                }

                return _manualPulseRateUnits;
            }
            set => SetField(ref _manualPulseRateUnits, value ?? string.Empty);
        }

        /// <summary>
        /// Optional. When set, it becomes the pulse entry's AssignedDate in DATEFORMAT_PATTERN;
        /// when null, AssignedDate is not touched.
        /// </summary>
        [JsonPropertyName("manual_pulse_rate_date")]
        public DateTime? ManualPulseRateDate { get; set; }

        /// <summary>
        /// Notes setters pass null straight to SetField, so these fields can hold null.
        /// ToAltatecCategories tests notes with IsNullOrWhiteSpace, so null and blank both mean no
        /// descriptive text.
        /// </summary>
        [JsonPropertyName("manual_pulse_rate_notes")]
        public string ManualPulseRateNotes { get => _manualPulseRateNotes; set => SetField(ref _manualPulseRateNotes, value); }

        /// <summary>
        /// A null assignment is replaced by an empty SnomedCode, so the IsValid call in
        /// ToAltatecCategories never meets null.
        /// </summary>
        [JsonPropertyName("pulse_rhythm")]
        public SnomedCode PulseRhythm { get => _pulseRhythm; set => SetField(ref _pulseRhythm, value ?? new()); }

        [JsonPropertyName("pulse_rhythm_notes")]
        public string PulseRhythmNotes { get => _pulseRhythmNotes; set => SetField(ref _pulseRhythmNotes, value); }

        /// <summary>
        /// New instance on each read that carries only Title, Term and Code, with no Units and no
        /// Value.
        /// </summary>
        [JsonIgnore]
        public SnomedCode BloodPressureReadingCode { get => new()
        {
            Title = "O/E - blood pressure reading",
            Term = "O/E - blood pressure reading",
            Code = "254063019"
        };}

        /// <summary>
        /// Plain auto-property with no change notice. Blood pressure is emitted only when both this
        /// and DiastolicBP are above zero.
        /// </summary>
        [JsonPropertyName("systolic_bp")]
        public int SystolicBP { get; set; }

        [JsonPropertyName("diastolic_bp")]
        public int DiastolicBP { get; set; }

        /// <summary>
        /// Worked out from SystolicBP on each read: Value is the integer as text when it is
        /// positive and empty otherwise, so 128 gives "128" with units "mmHg". ToAltatecCategories
        /// adds this new object directly.
        /// </summary>
        [JsonIgnore]
        public SnomedCode SystolicBPCode { get => new()
        {
            Title = "O/E - Systolic BP reading",
            Term = "O/E - Systolic BP reading",
            Code = "163030003",
            Units = "mmHg",
            Value = SystolicBP > 0 ? SystolicBP.ToString() : string.Empty
        };}

        [JsonIgnore]
        public SnomedCode DiastolicBPCode { get => new()
        {
            Title = "O/E - Diastolic BP reading",
            Term = "O/E - Diastolic BP reading",
            Code = "163031004",
            Units = "mmHg",
            Value = DiastolicBP > 0 ? DiastolicBP.ToString() : string.Empty
        };}

        /// <summary>
        /// When true, ToAltatecCategories puts an entry with
        /// BriefInterventionPhysicalActivityBPCode into the Additional section, with the matching
        /// notes as its text when they are not blank.
        /// </summary>
        [JsonPropertyName("brief_intervention_physical_activity_bp")]
        public bool BriefInterventionPhysicalActivityBP { get => _briefInterventionPhysicalActivityBP; set => SetField(ref _briefInterventionPhysicalActivityBP, value); }

        [JsonIgnore]
        public SnomedCode BriefInterventionPhysicalActivityBPCode { get => new()
        {
            Title = "Brief intervention for physical activity completed",
            Term = "Brief intervention for physical activity completed",
            Code = "1705541000006112"
        };}

        [JsonPropertyName("brief_intervention_physical_activity_bp_notes")]
        public string BriefInterventionPhysicalActivityBPNotes { get => _briefInterventionPhysicalActivityBPNotes; set => SetField(ref _briefInterventionPhysicalActivityBPNotes, value); }

        /// <summary>
        /// Unlike the other chosen codes, ToAltatecCategories adds this stored object itself rather
        /// than a new copy. Every field set on it therefore reaches the output, not only Title,
        /// Term and Code, and later edits to the object show through any list already returned.
        /// </summary>
        [JsonPropertyName("referral_hypertension_screen")]
        public SnomedCode ReferralHypertensionScreen { get => _referralHypertensionScreen; set => SetField(ref _referralHypertensionScreen, value ?? new SnomedCode()); }

        /// <summary>
        /// When true, an entry with ReferHealthWalksBPCode goes into Additional, and non-blank
        /// notes get a fixed label put in front of them.
        /// </summary>
        [JsonPropertyName("refer_health_walks_bp")]
        public bool ReferHealthWalksBP { get => _referHealthWalksBP; set => SetField(ref _referHealthWalksBP, value); }
        [JsonIgnore]
        public SnomedCode ReferHealthWalksBPCode { get => new()
        {
            Title = "Signposting to community exercise group",
            Term = "Signposting to community exercise group",
            Code = "2714461000000119"
        };}

        [JsonPropertyName("refer_health_walks_bp_notes")]
        public string ReferHealthWalksBPNotes { get => _referHealthWalksBPNotes; set => SetField(ref _referHealthWalksBPNotes, value); }

        /// <summary>
        /// Chosen ratio code. When IsValid accepts it, the entry's Value is taken from
        /// TotalCholesterolHDLRatioValue.
        /// </summary>
        [JsonPropertyName("total_cholesterol_hdl_ratio")]
        public SnomedCode TotalCholesterolHDLRatio { get => _totalCholesterolHDLRatio; set => SetField(ref _totalCholesterolHDLRatio, value ?? new()); }

        /// <summary>
        /// JSON reading and writing go through StringToDoubleConverter. There is no change notice,
        /// and a zero value is still emitted as "0" whenever the ratio code is valid.
        /// </summary>
        [JsonPropertyName("total_cholesterol_hdl_ratio_value")]
        [JsonConverter(typeof(StringToDoubleConverter))]
        public double TotalCholesterolHDLRatioValue { get; set; }

        /// <summary>
        /// The Title of this code drives ShowHbA1cOrGlucoseValue and the derived units. So when
        /// SetField reports a change, the setter also raises notices for both; without them, bound
        /// views would keep the old visibility and unit.
        /// </summary>
        [JsonPropertyName("hba1c_or_glucose")]
        public SnomedCode HbA1cOrGlucose
        {
            get => _hbA1cOrGlucose;
            set
            {
                if (SetField(ref _hbA1cOrGlucose, value ?? new()))
                {
                    OnPropertyChanged(nameof(ShowHbA1cOrGlucoseValue));
                    OnPropertyChanged(nameof(HbA1cOrGlucoseUnits));
                }
            }
        }

        /// <summary>
        /// Emitted as text whenever HbA1cOrGlucose is valid, including "0" when it was never set.
        /// </summary>
        [JsonPropertyName("hba1c_or_glucose_value")]
        [JsonConverter(typeof(StringToDoubleConverter))]
        public double HbA1cOrGlucoseValue { get; set; }

        /// <summary>
        /// An explicitly stored unit always wins. Otherwise the unit comes from a case-insensitive
        /// substring test on the chosen Title: a Title such as "Haemoglobin A1c level" gives
        /// "mmol/mol", one containing "plasma fasting" gives "mmol/L", and anything else gives "".
        /// "Haemoglobin" is tested first, so a Title containing both words gives "mmol/mol". Once a
        /// unit is stored, changing HbA1cOrGlucose no longer affects what this returns.
        /// </summary>
        [JsonPropertyName("hba1c_or_glucose_unit")]
        public string HbA1cOrGlucoseUnits
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(_hbA1cOrGlucoseUnits))
                {
                    return _hbA1cOrGlucoseUnits;
                }
                else if (HbA1cOrGlucose?.Title?.Contains("Haemoglobin", StringComparison.OrdinalIgnoreCase) == true)
                {
                    return "mmol/mol";
                }
                else if (HbA1cOrGlucose?.Title?.Contains("Plasma fasting", StringComparison.OrdinalIgnoreCase) == true)
                {
                    return "mmol/L";
                }
                return string.Empty;
            }
            set => SetField(ref _hbA1cOrGlucoseUnits, value ?? string.Empty);
        }

        /// <summary>
        /// True when the Title contains either of the same two substrings the unit fallback tests.
        /// Keeping the two tests matched means that, when no unit is stored, a shown value always
        /// has a derived unit.
        /// </summary>
        [JsonIgnore]
        public bool ShowHbA1cOrGlucoseValue
        {
            get
            {
                return HbA1cOrGlucose?.Title?.Contains("Haemoglobin", StringComparison.OrdinalIgnoreCase) == true ||
                HbA1cOrGlucose?.Title?.Contains("Plasma fasting", StringComparison.OrdinalIgnoreCase) == true;
            }
        }

        /// <summary>
        /// Fixed code built new on each read, carrying Title, Term and Code only and no Units or
        /// Value.
        /// </summary>
        [JsonIgnore]
        public SnomedCode FastingGlucoseCode
        {
            get => new()
            {
                Title = "Serum fasting glucose level",
                Term = "Serum fasting glucose level",
                Code = "259587012"
            };
        }

        [JsonIgnore]
        public SnomedCode SerumHDLCholesterolCode
        {
            get => new()
            {
                Title = "Serum high density lipoprotein cholesterol level",
                Term = "Serum high density lipoprotein cholesterol level",
                Code = "259232010"
            };
        }

        [JsonIgnore]
        public SnomedCode FastingBloodLipidsCode
        {
            get => new()
            {
                Title = "Fasting blood lipids",
                Term = "Fasting blood lipids",
                Code = "405414014"
            };
        }

        /// <summary>
        /// Same pattern: a new instance per read with only Title, Term and Code filled in.
        /// </summary>
        [JsonIgnore]
        public SnomedCode GFRCalculatedMDRDCode
        {
            get => new()
            {
                Title = "GFR (glomerular filtration rate) calculated by abbreviated Modification of Diet in Renal Disease Study Group calculation",
                Term = "GFR (glomerular filtration rate) calculated by abbreviated Modification of Diet in Renal Disease Study Group calculation",
                Code = "976481000006110"
            };
        }

        [JsonIgnore]
        public SnomedCode SerumCreatinineCode
        {
            get => new()
            {
                Title = "Serum creatinine level",
                Term = "Serum creatinine level",
                Code = "380389013"
            };
        }

        /// <summary>
        /// Cholesterol counterpart of the blood-pressure brief-intervention flag. It has the same
        /// code but its own flag and notes, so both can add identical codes to the Additional list.
        /// </summary>
        [JsonPropertyName("brief_intervention_physical_activity_cholesterol")]
        public bool BriefInterventionPhysicalActivityCholesterol { get => _briefInterventionPhysicalActivityCholesterol; set => SetField(ref _briefInterventionPhysicalActivityCholesterol, value); }

        [JsonIgnore]
        public SnomedCode BriefInterventionPhysicalActivityCholesterolCode { get => new()
        {
            Title = "Brief intervention for physical activity completed",
            Term = "Brief intervention for physical activity completed",
            Code = "1705541000006112"
        };}

        [JsonPropertyName("brief_intervention_physical_activity_cholesterol_notes")]
        public string BriefInterventionPhysicalActivityCholesterolNotes { get => _briefInterventionPhysicalActivityCholesterolNotes; set => SetField(ref _briefInterventionPhysicalActivityCholesterolNotes, value); }

        /// <summary>
        /// When IsValid accepts it, only Title, Term and Code are copied into the output, together
        /// with ReferralCholesterolNotes if those are not blank.
        /// </summary>
        [JsonPropertyName("referral_cholesterol")]
        public SnomedCode ReferralCholesterol { get => _referralCholesterol; set => SetField(ref _referralCholesterol, value ?? new()); }

        [JsonPropertyName("referral_cholesterol_notes")]
        public string ReferralCholesterolNotes { get => _referralCholesterolNotes; set => SetField(ref _referralCholesterolNotes, value); }

        /// <summary>
        /// When true, adds ReferHealthWalksCholesterolCode to Additional. Unlike the blood-pressure
        /// variant, its notes are used as they are, with no label in front.
        /// </summary>
        [JsonPropertyName("refer_health_walks_cholesterol")]
        public bool ReferHealthWalksCholesterol { get => _referHealthWalksCholesterol; set => SetField(ref _referHealthWalksCholesterol, value); }   
        
        [JsonIgnore]
        public SnomedCode ReferHealthWalksCholesterolCode { get => new()
        {
            Title = "Signposting to community exercise group",
            Term = "Signposting to community exercise group",
            Code = "2714461000000119"
        };}

        [JsonPropertyName("refer_health_walks_cholesterol_notes")]
        public string ReferHealthWalksCholesterolNotes { get => _referHealthWalksCholesterolNotes; set => SetField(ref _referHealthWalksCholesterolNotes, value); }

        /// <summary>
        /// Risk code used when UseQRisk3 is false. Its "%" units are copied into the output entry.
        /// </summary>
        [JsonIgnore]
        public SnomedCode QRisk2CVDRiskCode { get => new()
        {
            Title = "QRISK2 cardiovascular disease 10 year risk score",
            Term = "QRISK2 cardiovascular disease 10 year risk score",
            Code = "3311118014",
            Units = "%"
        };}
        [JsonIgnore] 
        public SnomedCode QRisk3CVDRiskCode { get => new()
        {
            Title = "QRISK3 cardiovascular disease 10 year risk score",
            Term = "QRISK3 cardiovascular disease 10 year risk score",
            Code = "1085871000000105",
            Units = "%"
        };}

        /// <summary>
        /// Free text placed unchanged in the risk entry's Value. Any non-blank string, numeric or
        /// not, produces an entry.
        /// </summary>
        [JsonPropertyName("qrisk_cvd_risk_value")]
        public string QRiskCVDRiskValue { get => _qRiskCVDRiskValue; set => SetField(ref _qRiskCVDRiskValue, value); }

        [JsonPropertyName("qrisk_cvd_risk_notes")]
        public string QRiskCVDRiskNotes { get => _qriskCVDRiskNotes; set => SetField(ref _qriskCVDRiskNotes, value); }

        /// <summary>
        /// This flag controls both the risk code and the heart-age code in ToAltatecCategories.
        /// </summary>
        [JsonPropertyName("use_qrisk3")]
        public bool UseQRisk3 { get => _useQRisk3; set => SetField(ref _useQRisk3, value); }

        [JsonIgnore]
        public SnomedCode QRisk2CalculatedHeartAgeCode { get => new()
        {
            Title = "QRISK2 calculated heart age",
            Term = "QRISK2 calculated heart age",
            Code = "2115691000000116"
        };}

        [JsonIgnore]
        public SnomedCode QRisk3CalculatedHeartAgeCode { get => new()
        {
            Title = "QRISK3 Healthy Heart Age",
            Term = "QRISK3 Healthy Heart Age",
            Code = "1325531000000102"
        };}

        /// <summary>
        /// This one value feeds whichever heart-age code UseQRisk3 selects, always with units
        /// "years". Zero or below produces no entry.
        /// </summary>
        [JsonPropertyName("qrisk_calculated_heart_age_value")]
        public int QRisk2CalculatedHeartAgeValue { get => _qrisk2CalculatedHeartAgeValue; set => SetField(ref _qrisk2CalculatedHeartAgeValue, value); }

        [JsonPropertyName("qrisk_calculated_heart_age_notes")]
        public string QRisk2CalculatedHeartAgeNotes { get => _qrisk2CalculatedHeartAgeNotes; set => SetField(ref _qrisk2CalculatedHeartAgeNotes, value); }

        /// <summary>
        /// When true, emits CVDRiskScoreExplainedCode to Additional, with non-blank notes behind a
        /// fixed label.
        /// </summary>
        [JsonPropertyName("cvd_risk_score_explained")]
        public bool CVDRiskScoreExplained { get => _cvdRiskScoreExplained; set => SetField(ref _cvdRiskScoreExplained, value); }
        
        [JsonIgnore]
        public SnomedCode CVDRiskScoreExplainedCode { get => new()
        {
            Title = "Cardiovascular disease health education",
            Term = "Cardiovascular disease health education",
            Code = "7108671000006119"
        };}

        [JsonPropertyName("cvd_risk_score_explained_notes")]
        public string CVDRiskScoreExplainedNotes { get => _cvdRiskScoreExplainedNotes; set => SetField(ref _cvdRiskScoreExplainedNotes, value); }

        /// <summary>
        /// When true, emits AverageQRiskForAgeCode to the Result section. Non-blank notes are
        /// wrapped in a label with a "%" suffix, so notes of "12" become "Average QRisk for Age:
        /// 12%".
        /// </summary>
        [JsonPropertyName("average_qrisk_for_age")]
        public bool AverageQRiskForAge { get => _averageQRiskForAge; set => SetField(ref _averageQRiskForAge, value); }

        [JsonIgnore]
        public SnomedCode AverageQRiskForAgeCode { get => new()
        {
            Title = "Heart disease screening",
            Term = "Heart disease screening",
            Code = "818561000006118"
        };}

        [JsonPropertyName("average_qrisk_for_age_notes")]
        public string AverageQRiskForAgeNotes { get => _averageQRiskForAgeNotes; set => SetField(ref _averageQRiskForAgeNotes, value); }

        /// <summary>
        /// Treated like ReferralCholesterol: only Title, Term and Code are copied, with optional
        /// notes.
        /// </summary>
        [JsonPropertyName("referral_qrisk")]
        public SnomedCode ReferralQRisk { get => _referralQRisk; set => SetField(ref _referralQRisk, value ?? new()); }

        [JsonPropertyName("referral_qrisk_notes")]
        public string ReferralQRiskNotes { get => _referralQRiskNotes; set => SetField(ref _referralQRiskNotes, value); }

        [JsonPropertyName("brief_intervention_physical_activity_qrisk")]
        public bool BriefInterventionPhysicalActivityQRisk { get => _briefInterventionPhysicalActivityQRisk; set => SetField(ref _briefInterventionPhysicalActivityQRisk, value); }

        [JsonIgnore]
        public SnomedCode BriefInterventionPhysicalActivityQRiskCode { get => new()
        {
            Title = "Brief intervention for physical activity completed",
            Term = "Brief intervention for physical activity completed",
            Code = "1705541000006112"
        };}

        [JsonPropertyName("brief_intervention_physical_activity_qrisk_notes")]
        public string BriefInterventionPhysicalActivityQRiskNotes { get => _briefInterventionPhysicalActivityQRiskNotes; set => SetField(ref _briefInterventionPhysicalActivityQRiskNotes, value); }

        /// <summary>
        /// Same copy pattern, with ReferralExerciseQRiskNotes as the optional text.
        /// </summary>
        [JsonPropertyName("referral_exercise_qrisk")]
        public SnomedCode ReferralExerciseQRisk { get => _referralExerciseQRisk; set => SetField(ref _referralExerciseQRisk, value ?? new()); }

        [JsonPropertyName("referral_exercise_qrisk_notes")]
        public string ReferralExerciseQRiskNotes { get => _referralExerciseQRiskNotes; set => SetField(ref _referralExerciseQRiskNotes, value); }

        /// <summary>
        /// Third flag that uses the same walks code, this time for the risk section, and its notes
        /// have no label in front.
        /// </summary>
        [JsonPropertyName("referred_health_walks_qrisk")]
        public bool ReferredHealthWalksQRisk { get => _referredHealthWalksQRisk; set => SetField(ref _referredHealthWalksQRisk, value); }

        [JsonIgnore]
        public SnomedCode ReferredHealthWalksQRiskCode { get => new()
        {
            Title = "Signposting to community exercise group",
            Term = "Signposting to community exercise group",
            Code = "2714461000000119"
        };}

        [JsonPropertyName("referred_health_walks_qrisk_notes")]
        public string ReferredHealthWalksQRiskNotes 
        { 
            get => _referredHealthWalksQRiskNotes; 
            set => SetField(ref _referredHealthWalksQRiskNotes, value); 
        }

        /// <summary>
        /// Backing fields. Every SnomedCode field starts as an empty instance and most strings
        /// start empty, so reads and IsValid calls never meet null before any setter runs.
        /// </summary>
        private string _manualPulseRateNotes = string.Empty;
        private SnomedCode _pulseRhythm = new SnomedCode();
        private string _pulseRhythmNotes = string.Empty;
        private SnomedCode _referralHypertensionScreen = new SnomedCode();
        private string _briefInterventionPhysicalActivityBPNotes = string.Empty;
        private string _referHealthWalksBPNotes = string.Empty;
        private SnomedCode _totalCholesterolHDLRatio = new SnomedCode();
        private SnomedCode _hbA1cOrGlucose = new SnomedCode();
        private string _hbA1cOrGlucoseUnits = string.Empty;
        private string _briefInterventionPhysicalActivityCholesterolNotes = string.Empty;
        private SnomedCode _referralCholesterol = new SnomedCode();
        private string _referralCholesterolNotes = string.Empty;
        private string _referHealthWalksCholesterolNotes = string.Empty;
        private string _qRiskCVDRiskValue = string.Empty;
        private string _qriskCVDRiskNotes = string.Empty;
        private int _qrisk2CalculatedHeartAgeValue;
        private string _qrisk2CalculatedHeartAgeNotes = string.Empty;
        private bool _cvdRiskScoreExplained;
        private string _cvdRiskScoreExplainedNotes = string.Empty;
        private bool _averageQRiskForAge;
        private string _averageQRiskForAgeNotes = string.Empty;
        private SnomedCode _referralQRisk = new SnomedCode();
        private string _referralQRiskNotes = string.Empty;
        private bool _briefInterventionPhysicalActivityQRisk;
        private string _briefInterventionPhysicalActivityQRiskNotes = string.Empty;
        private SnomedCode _referralExerciseQRisk = new SnomedCode();
        private string _referralExerciseQRiskNotes = string.Empty;
        private bool _referredHealthWalksQRisk;
        private string _referredHealthWalksQRiskNotes = string.Empty;
        private string _manualPulseRateUnits = string.Empty;
        private bool _briefInterventionPhysicalActivityBP;
        private bool _referHealthWalksBP;
        private bool _briefInterventionPhysicalActivityCholesterol;
        private bool _referHealthWalksCholesterol;
        private bool _useQRisk3;

        /// <summary>
        /// Empty; defaults come from the field initializers. When System.Text.Json uses this
        /// constructor, it then assigns through the setters, which apply their null replacements.
        /// </summary>
        public HealthCheckExamination()
        {
        }

        /// <summary>
        /// Each finding is tested on its own, so any mix can appear, and each list keeps the order
        /// in which the checks below run. A flag builds its entry from its fixed code property,
        /// while a chosen code is copied field by field, except ReferralHypertensionScreen, which
        /// is added as the stored object.
        /// </summary>
        public Dictionary<ConsultationHeaders, List<SnomedCode>> ToAltatecCategories()
        {
            // All four keys are created up front, so every Add below finds its list and callers
            // always receive every section, even an empty one. No branch below adds to Plan, so
            // that list comes back empty.
            Dictionary<ConsultationHeaders, List<SnomedCode>> payload = new()
            {
                { ConsultationHeaders.Examination, new List<SnomedCode>() },
                { ConsultationHeaders.Additional, new List<SnomedCode>() },
                { ConsultationHeaders.Plan, new List<SnomedCode>() },   
                { ConsultationHeaders.Result, new List<SnomedCode>() }
            };

            // Examination
            if (ManualPulseRateValue > 0)
            {
                // Value comes from double.ToString with the current culture, so 72.5 may appear as
                // "72,5" under a culture that uses a decimal comma. Units comes from the
                // defaulting getter, so it is never blank.
                SnomedCode manualPulseCode = new()
                {
                    Title = ManualPulseRateCode.Title,
                    Term = ManualPulseRateCode.Term,
                    Code = ManualPulseRateCode.Code,
                    Value = ManualPulseRateValue.ToString(),
                    Units = ManualPulseRateUnits,
                };

                if (ManualPulseRateDate.HasValue)
                {
                    manualPulseCode.AssignedDate = ManualPulseRateDate.Value.ToString(DATEFORMAT_PATTERN);
                }

                if (!string.IsNullOrWhiteSpace(ManualPulseRateNotes))
                {
                    manualPulseCode.DescriptiveText = ManualPulseRateNotes;
                }

                payload[ConsultationHeaders.Examination].Add(manualPulseCode);
            }

            // The output keeps only Title, Term and Code of the chosen rhythm plus optional notes;
            // other fields of the chosen code are dropped.
            if (PulseRhythm.IsValid())
            {
                SnomedCode pulseRhythmCode = new()
                {
                    Title= PulseRhythm.Title,
                    Term = PulseRhythm.Term,
                    Code = PulseRhythm.Code,
                };
                if (!string.IsNullOrWhiteSpace(PulseRhythmNotes))
                {
                    pulseRhythmCode.DescriptiveText = PulseRhythmNotes;
                }

                payload[ConsultationHeaders.Examination].Add(pulseRhythmCode);
            }

            // Both readings must be positive; a single positive reading adds neither. Systolic is
            // added first, then diastolic, each a new object whose Value is already filled in by
            // its getter.
            if (SystolicBP > 0 && DiastolicBP > 0)
            {
                payload[ConsultationHeaders.Examination].Add(SystolicBPCode);
                payload[ConsultationHeaders.Examination].Add(DiastolicBPCode);
            }

            // Additional
            if (BriefInterventionPhysicalActivityBP)
            {
                SnomedCode briefIntCode = new()
                {
                    Title = BriefInterventionPhysicalActivityBPCode.Title,
                    Term = BriefInterventionPhysicalActivityBPCode.Term,
                    Code = BriefInterventionPhysicalActivityBPCode.Code
                };
                if(!string.IsNullOrWhiteSpace(BriefInterventionPhysicalActivityBPNotes))
                {
                    briefIntCode.DescriptiveText = BriefInterventionPhysicalActivityBPNotes;
                }
                payload[ConsultationHeaders.Additional].Add(briefIntCode);
            }

            if (ReferralHypertensionScreen.IsValid())
            {
                payload[ConsultationHeaders.Additional].Add(ReferralHypertensionScreen);
            }

            if (ReferHealthWalksBP)
            {
                SnomedCode referWalksCode = new()
                {
                    Title = ReferHealthWalksBPCode.Title,
                    Term = ReferHealthWalksBPCode.Term,
                    Code = ReferHealthWalksBPCode.Code,
                };
                if (!string.IsNullOrWhiteSpace(ReferHealthWalksBPNotes))
                {
                    // Non-blank notes are prefixed with a fixed label before being stored as
                    // descriptive text.
                    referWalksCode.DescriptiveText = $"Harrow Health Walks: {ReferHealthWalksBPNotes}";
                }
                payload[ConsultationHeaders.Additional].Add(referWalksCode);
            }

            if (TotalCholesterolHDLRatio.IsValid())
            {
                // Value is always set, so a never-entered ratio value appears as "0", formatted
                // with the current culture.
                SnomedCode totalCholRatio = new()
                {
                    Title = TotalCholesterolHDLRatio.Title,
                    Term = TotalCholesterolHDLRatio.Term,
                    Code = TotalCholesterolHDLRatio.Code,
                    Value = TotalCholesterolHDLRatioValue.ToString()
                };
                payload[ConsultationHeaders.Additional].Add(totalCholRatio);
            }

            if (HbA1cOrGlucose.IsValid())
            {
                // Units goes through the HbA1cOrGlucoseUnits getter, so the unit derived from the
                // Title applies when none was stored.
                SnomedCode hba1cOrGlucoseCode = new()
                {
                    Title = HbA1cOrGlucose.Title,
                    Term = HbA1cOrGlucose.Term,
                    Code = HbA1cOrGlucose.Code,
                    Units = HbA1cOrGlucoseUnits,
                    Value = HbA1cOrGlucoseValue.ToString()
                };
                payload[ConsultationHeaders.Additional].Add(hba1cOrGlucoseCode);
            }

            if (BriefInterventionPhysicalActivityCholesterol)
            {
                SnomedCode briefIntCode = new()
                {
                    Title = BriefInterventionPhysicalActivityCholesterolCode.Title,
                    Term = BriefInterventionPhysicalActivityCholesterolCode.Term,
                    Code = BriefInterventionPhysicalActivityCholesterolCode.Code
                };
                if (!string.IsNullOrWhiteSpace(BriefInterventionPhysicalActivityCholesterolNotes))
                {
                    briefIntCode.DescriptiveText = BriefInterventionPhysicalActivityCholesterolNotes;
                }
                payload[ConsultationHeaders.Additional].Add(briefIntCode);
            }

            if (ReferralCholesterol.IsValid())
            {
                SnomedCode referralCholCode = new()
                {
                    Title = ReferralCholesterol.Title,
                    Term = ReferralCholesterol.Term,
                    Code = ReferralCholesterol.Code,
                };
                if(!string.IsNullOrWhiteSpace(ReferralCholesterolNotes))
                {
                    referralCholCode.DescriptiveText = ReferralCholesterolNotes;
                }

                payload[ConsultationHeaders.Additional].Add(referralCholCode);
            }

            if (ReferHealthWalksCholesterol)
            {
                SnomedCode referWalksCode = new()
                {
                    Title = ReferHealthWalksCholesterolCode.Title,
                    Term = ReferHealthWalksCholesterolCode.Term,
                    Code = ReferHealthWalksCholesterolCode.Code,
                };
                if (!string.IsNullOrWhiteSpace(ReferHealthWalksCholesterolNotes))
                {
                    referWalksCode.DescriptiveText = ReferHealthWalksCholesterolNotes;
                }
                payload[ConsultationHeaders.Additional].Add(referWalksCode);
            }

            //QRisk
            if (!string.IsNullOrWhiteSpace(QRiskCVDRiskValue))
            {
                // UseQRisk3 picks which of the two risk codes to use; for example, true selects
                // the QRISK3 code with its "%" units. This entry goes into the Examination list,
                // after the pulse and blood-pressure entries.
                SnomedCode qRiskCvdCode = UseQRisk3 ?  QRisk3CVDRiskCode : QRisk2CVDRiskCode;
                SnomedCode qRiskCvdCodePayload = new()
                {
                    Title = qRiskCvdCode.Title,
                    Term = qRiskCvdCode.Term,
                    Code = qRiskCvdCode.Code,
                    Value = QRiskCVDRiskValue,
                    Units = qRiskCvdCode.Units,
                };
                if(!string.IsNullOrWhiteSpace(QRiskCVDRiskNotes))
                {
                    qRiskCvdCodePayload.DescriptiveText = QRiskCVDRiskNotes;
                }
                payload[ConsultationHeaders.Examination].Add(qRiskCvdCodePayload);
            }

            if (QRisk2CalculatedHeartAgeValue > 0)
            {
                // The same flag selects the heart-age code, so the risk and heart-age entries
                // always come from the same version. Unlike the risk entry, this one goes into
                // Additional.
                SnomedCode qRiskHeartAgeCode = UseQRisk3 ? QRisk3CalculatedHeartAgeCode : QRisk2CalculatedHeartAgeCode;
                SnomedCode qRiskCodePayload = new()
                {
                    Title = qRiskHeartAgeCode.Title,
                    Term = qRiskHeartAgeCode.Term,
                    Code = qRiskHeartAgeCode.Code,
                    Value = QRisk2CalculatedHeartAgeValue.ToString(),
                    Units = "years",
                };
                if (!string.IsNullOrWhiteSpace(QRisk2CalculatedHeartAgeNotes))
                {
                    qRiskCodePayload.DescriptiveText = QRisk2CalculatedHeartAgeNotes ;
                }
                payload[ConsultationHeaders.Additional].Add(qRiskCodePayload);
            }

            if (CVDRiskScoreExplained)
            {
                SnomedCode cvdRiskCode = new()
                {
                    Title = CVDRiskScoreExplainedCode.Title,
                    Term = CVDRiskScoreExplainedCode.Term,
                    Code = CVDRiskScoreExplainedCode.Code,
                };
                if (!string.IsNullOrWhiteSpace(CVDRiskScoreExplainedNotes))
                {
                    // Non-blank notes get a fixed "CVD Risk Scored Explained: " prefix.
                    cvdRiskCode.DescriptiveText = $"CVD Risk Scored Explained: {CVDRiskScoreExplainedNotes}";
                }
                payload[ConsultationHeaders.Additional].Add(cvdRiskCode);
            }

            if (AverageQRiskForAge)
            {
                SnomedCode avgRiskCode = new()
                {
                    Title = AverageQRiskForAgeCode.Title,
                    Term = AverageQRiskForAgeCode.Term,
                    Code = AverageQRiskForAgeCode.Code,
                };
                if(!string.IsNullOrWhiteSpace(AverageQRiskForAgeNotes))
                {
                    avgRiskCode.DescriptiveText = $"Average QRisk for Age: {AverageQRiskForAgeNotes}%";
                }

                // This is the only branch that writes to the Result section.
                payload[ConsultationHeaders.Result].Add(avgRiskCode);
            }

            if (ReferralQRisk.IsValid())
            {
                SnomedCode referralQRiskCode = new()
                {
                    Title = ReferralQRisk.Title,
                    Term = ReferralQRisk.Term,
                    Code = ReferralQRisk.Code
                };
                if (!string.IsNullOrWhiteSpace(ReferralQRiskNotes))
                {
                    referralQRiskCode.DescriptiveText = ReferralQRiskNotes;
                }

                // Added after the heart-age, explanation and average-risk checks, so in Additional
                // it follows those entries when they are present.
                payload[ConsultationHeaders.Additional].Add(referralQRiskCode);
            }

            if (BriefInterventionPhysicalActivityQRisk)
            {
                SnomedCode briefIntCode = new()
                {
                    Title = BriefInterventionPhysicalActivityQRiskCode.Title,
                    Term = BriefInterventionPhysicalActivityQRiskCode.Term,
                    Code = BriefInterventionPhysicalActivityQRiskCode.Code
                };
                if (!string.IsNullOrWhiteSpace(BriefInterventionPhysicalActivityQRiskNotes))
                {
                    briefIntCode.DescriptiveText = BriefInterventionPhysicalActivityQRiskNotes;
                }
                payload[ConsultationHeaders.Additional].Add(briefIntCode);
            }

            if (ReferralExerciseQRisk.IsValid())
            {
                SnomedCode referralExerciseCode = new()
                {
                    Title= ReferralExerciseQRisk.Title,
                    Term = ReferralExerciseQRisk.Term,
                    Code = ReferralExerciseQRisk.Code,
                };
                if (!string.IsNullOrWhiteSpace(ReferralExerciseQRiskNotes))
                {
                    referralExerciseCode.DescriptiveText = ReferralExerciseQRiskNotes;
                }
                payload[ConsultationHeaders.Additional].Add(referralExerciseCode);
            }

            // The last check, so when true its entry is the final one in the Additional list.
            if (ReferredHealthWalksQRisk)
            {
                SnomedCode referredWalksCode = new()
                {
                    Title = ReferredHealthWalksQRiskCode.Title,
                    Term = ReferredHealthWalksQRiskCode.Term,
                    Code = ReferredHealthWalksQRiskCode.Code,
                };
                if (!string.IsNullOrWhiteSpace(ReferredHealthWalksQRiskNotes))
                {
                    referredWalksCode.DescriptiveText = ReferredHealthWalksQRiskNotes;
                }
                payload[ConsultationHeaders.Additional].Add(referredWalksCode);
            }

            return payload;
        }
    }
}
