/*
 * Holds the follow-up choices made after a health check and turns them into clinical codes for a
 * consultation record. Most advice or screening options are a boolean flag paired with a fixed
 * SnomedCode property, and usually with a free-text notes field. Three options are instead
 * SnomedCode values chosen elsewhere and assigned whole. System.Text.Json attributes name the
 * serialized keys, and every fixed-code property is JsonIgnore, so only flags, notes and referral
 * codes round-trip. ToAltatecCategories checks the options in a fixed order and gathers each
 * selected one into a single list under the Additional header.
 */
using System.Text.Json.Serialization;
using VelraTix.Core.Abstract;

namespace VelraTix.Core.Models;

/// <summary>
/// Form model for health-check follow-up actions: each flag, or each referral code that passes
/// IsValid, becomes one clinical code in ToAltatecCategories. Most setters go through SetField, so
/// they raise change notifications.
/// </summary>
public class HealthCheckManagement : NotifiableObject
{
    /// <summary>
    /// Backing fields default to false, so a new form, or one whose JSON omits these keys, selects
    /// nothing, and ToAltatecCategories then returns an empty list.
    /// </summary>
    private bool _generalLifestyleAdvice;
    [JsonPropertyName("general_lifestyle_advice")]
    public bool GeneralLifestyleAdvice
    {
        get => _generalLifestyleAdvice;
        // SetField receives the backing field by ref so it can store the value itself. Writing the
        // backing field directly would bypass SetField and its notification.
        set => SetField(ref _generalLifestyleAdvice, value);
    }

    /// <summary>
    /// Expression-bodied, so every read builds a new SnomedCode. Changing the returned object
    /// alters nothing stored, and ToAltatecCategories reads this property three times to copy
    /// Title, Term and Code. Title and Term hold the same text in this and every other fixed code.
    /// </summary>
    [JsonIgnore]
    public SnomedCode GeneralLifestyleAdviceCode => new SnomedCode { Title = "Intervention for risk to health associated with overweight and obesity, general advice on healthy weight and lifestyle", Term = "Intervention for risk to health associated with overweight and obesity, general advice on healthy weight and lifestyle", Code = "1753311000006112" };

    /// <summary>
    /// Notes start empty rather than null. ToAltatecCategories attaches them only when they hold
    /// non-whitespace text.
    /// </summary>
    private string _generalLifestyleAdviceNotes = String.Empty;
    [JsonPropertyName("general_lifestyle_advice_notes")]
    public string GeneralLifestyleAdviceNotes
    {
        get => _generalLifestyleAdviceNotes;
        set => SetField(ref _generalLifestyleAdviceNotes, value);
    }

    private bool _adviceAboutWeightManagement;
    [JsonPropertyName("advice_about_weight_management")]
    public bool AdviceAboutWeightManagement
    {
        get => _adviceAboutWeightManagement;
        set => SetField(ref _adviceAboutWeightManagement, value);
    }

    /// <summary>
    /// Same Code value as VeryBriefAdviceWeightCode. With both flags set, ToAltatecCategories emits
    /// two entries that share that code, each with its own notes.
    /// </summary>
    [JsonIgnore]
    public SnomedCode AdviceAboutWeightManagementCode => new SnomedCode { Title = "Weight control education", Term = "Weight control education", Code = "839191000006115" };

    private string _adviceAboutWeightManagementNotes = String.Empty;
    [JsonPropertyName("advice_about_weight_management_notes")]
    public string AdviceAboutWeightManagementNotes
    {
        get => _adviceAboutWeightManagementNotes;
        set => SetField(ref _adviceAboutWeightManagementNotes, value);
    }

    private bool _briefInterventionPhysicalActivityPathway;
    [JsonPropertyName("brief_intervention_physical_activity_pathway")]
    public bool BriefInterventionPhysicalActivityPathway
    {
        get => _briefInterventionPhysicalActivityPathway;
        set => SetField(ref _briefInterventionPhysicalActivityPathway, value);
    }

    [JsonIgnore]
    public SnomedCode BriefInterventionPhysicalActivityPathwayCode => new SnomedCode { Title = "Brief intervention for physical activity completed", Term = "Brief intervention for physical activity completed", Code = "1705541000006112" };

    private string _briefInterventionPhysicalActivityPathwayNotes = String.Empty;
    [JsonPropertyName("brief_intervention_physical_activity_pathway_notes")]
    public string BriefInterventionPhysicalActivityPathwayNotes
    {
        get => _briefInterventionPhysicalActivityPathwayNotes;
        set => SetField(ref _briefInterventionPhysicalActivityPathwayNotes, value);
    }

    private bool _veryBriefAdviceWeight;
    [JsonPropertyName("very_brief_advice_weight")]
    public bool VeryBriefAdviceWeight
    {
        get => _veryBriefAdviceWeight;
        set => SetField(ref _veryBriefAdviceWeight, value);
    }

    [JsonIgnore]
    public SnomedCode VeryBriefAdviceWeightCode => new SnomedCode { Title = "Weight control education", Term = "Weight control education", Code = "839191000006115" };

    private string _veryBriefAdviceWeightNotes = String.Empty;
    [JsonPropertyName("very_brief_advice_weight_notes")]
    public string VeryBriefAdviceWeightNotes
    {
        get => _veryBriefAdviceWeightNotes;
        set => SetField(ref _veryBriefAdviceWeightNotes, value);
    }

    private bool _recommendHealthWalksManagement;
    [JsonPropertyName("recommend_health_walks_management")]
    public bool RecommendHealthWalksManagement
    {
        get => _recommendHealthWalksManagement;
        set => SetField(ref _recommendHealthWalksManagement, value);
    }

    [JsonIgnore]
    public SnomedCode RecommendHealthWalksManagementCode => new SnomedCode { Title = "Signposting to community exercise group", Term = "Signposting to community exercise group", Code = "2714461000000119" };

    private string _recommendHealthWalksManagementNotes = String.Empty;
    [JsonPropertyName("recommend_health_walks_management_notes")]
    public string RecommendHealthWalksManagementNotes
    {
        get => _recommendHealthWalksManagementNotes;
        set => SetField(ref _recommendHealthWalksManagementNotes, value);
    }

    /// <summary>
    /// Starts as an empty SnomedCode rather than null. Unlike the flag options, the code itself
    /// comes from the caller or the JSON, and ToAltatecCategories includes it only when IsValid()
    /// returns true.
    /// </summary>
    private SnomedCode _referralExerciseReferral = new SnomedCode();
    [JsonPropertyName("referral_exercise_referral")]
    public SnomedCode ReferralExerciseReferral
    {
        get => _referralExerciseReferral;
        // A null from the deserializer or a caller is replaced with an empty code, so
        // ToAltatecCategories can call IsValid() without a null check.
        set => SetField(ref _referralExerciseReferral, value ?? new SnomedCode());
    }

    /// <summary>
    /// Used only together with the exercise referral. Notes on their own add nothing when the
    /// referral code fails IsValid(), just as flag notes add nothing while their flag is false.
    /// </summary>
    private string _referralExerciseReferralNotes = String.Empty;
    [JsonPropertyName("referral_exercise_referral_notes")]
    public string ReferralExerciseReferralNotes
    {
        get => _referralExerciseReferralNotes;
        set => SetField(ref _referralExerciseReferralNotes, value);
    }

    /// <summary>
    /// Unlike the other referral codes, this one has no notes field, and ToAltatecCategories adds this
    /// same instance rather than a copy.
    /// </summary>
    private SnomedCode _referralGPPharmacist = new SnomedCode();
    /// <summary>
    /// The setter swaps null for an empty code, like the other referral setters. Because no notes
    /// field exists, any descriptive text has to be on the SnomedCode that is assigned here.
    /// </summary>
    [JsonPropertyName("referral_gp_pharmacist")]
    public SnomedCode ReferralGPPharmacist
    {
        get => _referralGPPharmacist;
        set => SetField(ref _referralGPPharmacist, value ?? new SnomedCode());
    }

    private SnomedCode _smokingCessationAdviceReferral = new SnomedCode();
    [JsonPropertyName("smoking_cessation_advice_referral")]
    public SnomedCode SmokingCessationAdviceReferral
    {
        get => _smokingCessationAdviceReferral;
        set => SetField(ref _smokingCessationAdviceReferral, value ?? new SnomedCode());
    }

    private string _smokingCessationAdviceReferralNotes = String.Empty;
    [JsonPropertyName("smoking_cessation_advice_referral_notes")]
    public string SmokingCessationAdviceReferralNotes
    {
        get => _smokingCessationAdviceReferralNotes;
        set => SetField(ref _smokingCessationAdviceReferralNotes, value);
    }

    /// <summary>
    /// This is an auto-property, not SetField-backed, so changing it raises no change notification;
    /// the same holds for ReferralImpairedGlucoseTolerance, NHSHealthCheckCompleted and
    /// NHSHealthCheckCarePlan. None of these four has a notes field, so their codes are always
    /// emitted without DescriptiveText.
    /// </summary>
    [JsonPropertyName("statin_declined")]
    public bool StatinDeclined { get; set; }

    [JsonIgnore]
    public SnomedCode StatinDeclinedCode => new SnomedCode { Title = "Statin declined", Term = "Statin declined", Code = "216202016" };

    private bool _furtherScreeningDiabetes;
    [JsonPropertyName("further_screening_diabetes")]
    public bool FurtherScreeningDiabetes
    {
        get => _furtherScreeningDiabetes;
        set => SetField(ref _furtherScreeningDiabetes, value);
    }

    [JsonIgnore]
    public SnomedCode FurtherScreeningDiabetesCode => new SnomedCode { Title = "Diabetes mellitus screening", Term = "Diabetes mellitus screening", Code = "616341000006117" };

    private string _furtherScreeningDiabetesNotes = String.Empty;
    [JsonPropertyName("further_screening_diabetes_notes")]
    public string FurtherScreeningDiabetesNotes
    {
        get => _furtherScreeningDiabetesNotes;
        set => SetField(ref _furtherScreeningDiabetesNotes, value);
    }

    private bool _hypertensionScreening;
    [JsonPropertyName("hypertension_screening")]
    public bool HypertensionScreening
    {
        get => _hypertensionScreening;
        set => SetField(ref _hypertensionScreening, value);
    }

    [JsonIgnore]
    public SnomedCode HypertensionScreeningCode => new SnomedCode { Title = "Hypertension screening", Term = "Hypertension screening", Code = "790141000006111" };

    private string _hypertensionScreeningNotes = String.Empty;
    [JsonPropertyName("hypertension_screening_notes")]
    public string HypertensionScreeningNotes
    {
        get => _hypertensionScreeningNotes;
        set => SetField(ref _hypertensionScreeningNotes, value);
    }

    /// <summary>
    /// Another plain auto-property with no notes. Selecting it emits the impaired-glucose-tolerance
    /// referral code with no DescriptiveText.
    /// </summary>
    [JsonPropertyName("referral_impaired_glucose_tolerance")]
    public bool ReferralImpairedGlucoseTolerance { get; set; }

    [JsonIgnore]
    public SnomedCode ReferralImpairedGlucoseToleranceCode => new SnomedCode { Title = "Referral for management of impaired glucose tolerance", Term = "Referral for management of impaired glucose tolerance", Code = "1709761000000112" };

    private bool _nhsHealthCheckDementiaAwareness;
    [JsonPropertyName("nhs_health_check_dementia_awareness")]
    public bool NHSHealthCheckDementiaAwareness
    {
        get => _nhsHealthCheckDementiaAwareness;
        set => SetField(ref _nhsHealthCheckDementiaAwareness, value);
    }

    [JsonIgnore]
    public SnomedCode NHSHealthCheckDementiaAwarenessCode => new SnomedCode { Title = "NHS Health Check raising awareness about dementia and memory clinics", Term = "NHS Health Check raising awareness about dementia and memory clinics", Code = "1867041000006112" };

    private string _nhsHealthCheckDementiaAwarenessNotes = String.Empty;
    [JsonPropertyName("nhs_health_check_dementia_awareness_notes")]
    public string NHSHealthCheckDementiaAwarenessNotes
    {
        get => _nhsHealthCheckDementiaAwarenessNotes;
        set => SetField(ref _nhsHealthCheckDementiaAwarenessNotes, value);
    }

    /// <summary>
    /// Plain auto-property like StatinDeclined. ToAltatecCategories adds its code near the end of
    /// the list, after the dementia-awareness entry.
    /// </summary>
    [JsonPropertyName("nhs_health_check_completed")]
    public bool NHSHealthCheckCompleted { get; set; }

    [JsonIgnore]
    public SnomedCode NHSHealthCheckCompletedCode => new SnomedCode { Title = "NHS Health Check completed", Term = "NHS Health Check completed", Code = "1168281000000114" };

    /// <summary>
    /// This is the last option ToAltatecCategories checks, so when selected its code is always the
    /// final entry in the list.
    /// </summary>
    [JsonPropertyName("nhs_health_check_care_plan")]
    public bool NHSHealthCheckCarePlan { get; set; }

    [JsonIgnore]
    public SnomedCode NHSHealthCheckCarePlanCode => new SnomedCode { Title = "NHS Health Check care plan", Term = "NHS Health Check care plan", Code = "1948791000006116" };

    /// <summary>
    /// Builds a new dictionary on each call in one pass over the options, in declaration order.
    /// Example: GeneralLifestyleAdvice is true with notes "  ", HypertensionScreening is true with
    /// notes "Recheck in 3 months", everything else is off and every referral code fails IsValid().
    /// The result has one key, Additional, whose list holds the lifestyle code with no
    /// DescriptiveText (blank notes are skipped), followed by the hypertension code carrying that
    /// note.
    /// </summary>
    public Dictionary<Enums.ConsultationHeaders, List<SnomedCode>> ToAltatecCategories()
    {
        // The Additional key is added up front with an empty list. The result therefore always has
        // exactly this one key, even when nothing is selected, and the Add calls below never need
        // to create it.
        var Result = new Dictionary<Enums.ConsultationHeaders, List<SnomedCode>>
        {
            { Enums.ConsultationHeaders.Additional, new List<SnomedCode>{} },
        };
        if (this.GeneralLifestyleAdvice)
        {
            // A fresh SnomedCode is built from the fixed code's Title, Term and Code, so setting
            // DescriptiveText changes no shared object. Every selected option below follows this
            // copy-then-annotate pattern, except the GP pharmacist referral.
            var snomedCodeModel = new SnomedCode
            {
                Title = this.GeneralLifestyleAdviceCode.Title,
                Term = this.GeneralLifestyleAdviceCode.Term,
                Code = this.GeneralLifestyleAdviceCode.Code
            };
            // IsNullOrWhiteSpace also covers a null note, which the notes setters do not replace.
            // In that case DescriptiveText keeps whatever SnomedCode itself defaults to.
            if (!String.IsNullOrWhiteSpace(this.GeneralLifestyleAdviceNotes))
            {
                snomedCodeModel.DescriptiveText = this.GeneralLifestyleAdviceNotes;
            }
            // Entries are appended in the order of these if blocks. That order fixes the list
            // order, whatever order the flags were set in.
            Result[Enums.ConsultationHeaders.Additional].Add(snomedCodeModel);
        }
        if (this.AdviceAboutWeightManagement)
        {
            var snomedCodeModel = new SnomedCode
            {
                Title = this.AdviceAboutWeightManagementCode.Title,
                Term = this.AdviceAboutWeightManagementCode.Term,
                Code = this.AdviceAboutWeightManagementCode.Code
            };
            if (!String.IsNullOrWhiteSpace(this.AdviceAboutWeightManagementNotes))
            {
                snomedCodeModel.DescriptiveText = this.AdviceAboutWeightManagementNotes;
            }
            Result[Enums.ConsultationHeaders.Additional].Add(snomedCodeModel);
        }
        if (this.BriefInterventionPhysicalActivityPathway)
        {
            var snomedCodeModel = new SnomedCode
            {
                Title = this.BriefInterventionPhysicalActivityPathwayCode.Title,
                Term = this.BriefInterventionPhysicalActivityPathwayCode.Term,
                Code = this.BriefInterventionPhysicalActivityPathwayCode.Code
            };
            if (!String.IsNullOrWhiteSpace(this.BriefInterventionPhysicalActivityPathwayNotes))
            {
                snomedCodeModel.DescriptiveText = this.BriefInterventionPhysicalActivityPathwayNotes;
            }
            Result[Enums.ConsultationHeaders.Additional].Add(snomedCodeModel);
        }
        if (this.VeryBriefAdviceWeight)
        {
            var snomedCodeModel = new SnomedCode
            {
                Title = this.VeryBriefAdviceWeightCode.Title,
                Term = this.VeryBriefAdviceWeightCode.Term,
                Code = this.VeryBriefAdviceWeightCode.Code
            };
            if (!String.IsNullOrWhiteSpace(this.VeryBriefAdviceWeightNotes))
            {
                snomedCodeModel.DescriptiveText = this.VeryBriefAdviceWeightNotes;
            }
            Result[Enums.ConsultationHeaders.Additional].Add(snomedCodeModel);
        }
        if (this.RecommendHealthWalksManagement)
        {
            var snomedCodeModel = new SnomedCode
            {
                Title = this.RecommendHealthWalksManagementCode.Title,
                Term = this.RecommendHealthWalksManagementCode.Term,
                Code = this.RecommendHealthWalksManagementCode.Code
            };
            if (!String.IsNullOrWhiteSpace(this.RecommendHealthWalksManagementNotes))
            {
                snomedCodeModel.DescriptiveText = this.RecommendHealthWalksManagementNotes;
            }
            Result[Enums.ConsultationHeaders.Additional].Add(snomedCodeModel);
        }
        // Referral codes are tested with IsValid() instead of a flag, so a referral is selected by
        // assigning a code rather than a boolean. An empty SnomedCode, left by the initializer or
        // by a null assignment, goes through the same test.
        if (this.ReferralExerciseReferral.IsValid())
        {
            // Only Title, Term and Code are copied from the chosen referral. Any other data on it,
            // including its DescriptiveText, is dropped; the notes field fills DescriptiveText or
            // it stays unset.
            var snomedCodeModel = new SnomedCode
            {
                Title = this.ReferralExerciseReferral.Title,
                Term = this.ReferralExerciseReferral.Term,
                Code = this.ReferralExerciseReferral.Code
            };
            if (!String.IsNullOrWhiteSpace(this.ReferralExerciseReferralNotes))
            {
                snomedCodeModel.DescriptiveText = this.ReferralExerciseReferralNotes;
            }
            Result[Enums.ConsultationHeaders.Additional].Add(snomedCodeModel);
        }
        // Added as is, with no copy and no notes step. The entry keeps every field of the stored
        // code, and edits to the returned entry show up in ReferralGPPharmacist.
        if (this.ReferralGPPharmacist.IsValid())
        {
            Result[Enums.ConsultationHeaders.Additional].Add(this.ReferralGPPharmacist);
        }
        if (this.SmokingCessationAdviceReferral.IsValid())
        {
            var snomedCodeModel = new SnomedCode
            {
                Title = this.SmokingCessationAdviceReferral.Title,
                Term = this.SmokingCessationAdviceReferral.Term,
                Code = this.SmokingCessationAdviceReferral.Code
            };
            if (!String.IsNullOrWhiteSpace(this.SmokingCessationAdviceReferralNotes))
            {
                snomedCodeModel.DescriptiveText = this.SmokingCessationAdviceReferralNotes;
            }
            Result[Enums.ConsultationHeaders.Additional].Add(snomedCodeModel);
        }
        if (this.StatinDeclined)
        {
            var snomedCodeModel = new SnomedCode
            {
                Title = this.StatinDeclinedCode.Title,
                Term = this.StatinDeclinedCode.Term,
                Code = this.StatinDeclinedCode.Code
            };
            Result[Enums.ConsultationHeaders.Additional].Add(snomedCodeModel);
        }
        if (this.FurtherScreeningDiabetes)
        {
            var snomedCodeModel = new SnomedCode
            {
                Title = this.FurtherScreeningDiabetesCode.Title,
                Term = this.FurtherScreeningDiabetesCode.Term,
                Code = this.FurtherScreeningDiabetesCode.Code
            };
            if (!String.IsNullOrWhiteSpace(this.FurtherScreeningDiabetesNotes))
            {
                snomedCodeModel.DescriptiveText = this.FurtherScreeningDiabetesNotes;
            }
            Result[Enums.ConsultationHeaders.Additional].Add(snomedCodeModel);
        }
        if (this.HypertensionScreening)
        {
            var snomedCodeModel = new SnomedCode
            {
                Title = this.HypertensionScreeningCode.Title,
                Term = this.HypertensionScreeningCode.Term,
                Code = this.HypertensionScreeningCode.Code
            };
            if (!String.IsNullOrWhiteSpace(this.HypertensionScreeningNotes))
            {
                snomedCodeModel.DescriptiveText = this.HypertensionScreeningNotes;
            }
            Result[Enums.ConsultationHeaders.Additional].Add(snomedCodeModel);
        }
        if (this.ReferralImpairedGlucoseTolerance)
        {
            var snomedCodeModel = new SnomedCode
            {
                Title = this.ReferralImpairedGlucoseToleranceCode.Title,
                Term = this.ReferralImpairedGlucoseToleranceCode.Term,
                Code = this.ReferralImpairedGlucoseToleranceCode.Code
            };
            Result[Enums.ConsultationHeaders.Additional].Add(snomedCodeModel);
        }
        if (this.NHSHealthCheckDementiaAwareness)
        {
            var snomedCodeModel = new SnomedCode
            {
                Title = this.NHSHealthCheckDementiaAwarenessCode.Title,
                Term = this.NHSHealthCheckDementiaAwarenessCode.Term,
                Code = this.NHSHealthCheckDementiaAwarenessCode.Code
            };
            if (!String.IsNullOrWhiteSpace(this.NHSHealthCheckDementiaAwarenessNotes))
            {
                snomedCodeModel.DescriptiveText = this.NHSHealthCheckDementiaAwarenessNotes;
            }
            Result[Enums.ConsultationHeaders.Additional].Add(snomedCodeModel);
        }
        if (this.NHSHealthCheckCompleted)
        {
            var snomedCodeModel = new SnomedCode
            {
                Title = this.NHSHealthCheckCompletedCode.Title,
                Term = this.NHSHealthCheckCompletedCode.Term,
                Code = this.NHSHealthCheckCompletedCode.Code
            };
            Result[Enums.ConsultationHeaders.Additional].Add(snomedCodeModel);
        }
        if (this.NHSHealthCheckCarePlan)
        {
            var snomedCodeModel = new SnomedCode
            {
                Title = this.NHSHealthCheckCarePlanCode.Title,
                Term = this.NHSHealthCheckCarePlanCode.Term,
                Code = this.NHSHealthCheckCarePlanCode.Code
            };
            Result[Enums.ConsultationHeaders.Additional].Add(snomedCodeModel);
        }
        return Result;
    }
}
