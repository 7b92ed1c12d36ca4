/*
 * Holds the answers of one health check and turns them into coded entries for six consultation
 * sections. Most coded answers are SnomedCode objects that their setters never leave null. Each
 * checkbox answer pairs a bool with a fixed code that is built fresh on each read. Numbers use 0
 * or -1 to mean "not entered". A few setters do more than store: the IHD and diabetes setters
 * recompute a show flag and may empty a relatives list, and the smoking status setter announces
 * two computed properties. ToAltatecCategories only reads this state and copies most answers into
 * new objects.
 */
using VelraTix.Core.Abstract;
using VelraTix.Core.Converters;
using VelraTix.Core.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;


namespace VelraTix.Core.Models
{
    /// <summary>
    /// Bindable model for one health check. Setters go through SetField so screens get change
    /// notices, and ToAltatecCategories turns the answers into coded entries grouped by consultation
    /// section.
    /// </summary>
    public class HealthCheckInformation : NotifiableObject
    {
        /// <summary>
        /// The identity fields are plain auto-properties with no change notice. The Patient
        /// constructor and JSON fill them, and ToAltatecCategories never reads them, so none of
        /// them reaches the coded output. A JSON null is stored as null here, because no setter
        /// replaces it.
        /// </summary>
        [JsonPropertyName("first_name")]
        public string FirstName { get; set; } = "";
        [JsonPropertyName("last_name")]
        public string LastName { get; set; } = "";

        /// <summary>
        /// Kept exactly as the text it was given. No date parsing or formatting is applied to it
        /// anywhere in this class.
        /// </summary>
        [JsonPropertyName("date_of_birth")]
        public string DateOfBirth { get; set; } = "";
        [JsonPropertyName("nhs_number")]
        public string NHSNumber { get; set; } = "";
        /// <summary>
        /// The Patient constructor copies LongGender as it is, so unlike the other identity fields
        /// this one can be null after construction.
        /// </summary>
        [JsonPropertyName("gender")]
        public string Gender { get; set; } = "";


        /// <summary>
        /// SnomedCode-typed fields start as empty instances, and their setters turn null into a new
        /// instance. ToAltatecCategories relies on this when it calls IsValid() on them without a null
        /// check.
        /// </summary>
        private SnomedCode _ethnicity = new SnomedCode();
        /// <summary>
        /// Filled by the Patient constructor through MatchEthnicityToSnomedCode, or by JSON. When
        /// valid it becomes the first entry in the Additional section, with EthnicityNotes as
        /// descriptive text when those notes are not blank.
        /// </summary>
        [JsonPropertyName("ethnicity")]
        public SnomedCode Ethnicity
        {
            get => _ethnicity;
            // Null becomes an empty code rather than being stored, so a JSON null or a cleared
            // combo box leaves a valid object behind.
            set => SetField(ref _ethnicity, value ?? new SnomedCode());
        }

        /// <summary>
        /// Notes setters store the value as given, null included. ToAltatecCategories tests every
        /// notes field it reads with IsNullOrWhiteSpace, so null, empty and blank notes all leave
        /// DescriptiveText unset on the entry.
        /// </summary>
        private string _ethnicityNotes = string.Empty;
        [JsonPropertyName("ethnicity_notes")]
        public string EthnicityNotes
        {
            get => _ethnicityNotes;
            set => SetField(ref _ethnicityNotes, value);
        }

        /// <summary>
        /// When valid, written to Additional straight after Ethnicity, with OccupationNotes when
        /// they are not blank.
        /// </summary>
        private SnomedCode _occupation = new SnomedCode();
        [JsonPropertyName("occupation")]
        public SnomedCode Occupation
        {
            get => _occupation;
            set => SetField(ref _occupation, value ?? new SnomedCode());
        }

        private string _occupationNotes = string.Empty;
        [JsonPropertyName("occupation_notes")]
        public string OccupationNotes
        {
            get => _occupationNotes;
            set => SetField(ref _occupationNotes, value);
        }

        /// <summary>
        /// The show flag is not serialized. It is rebuilt by the IHD1stDegree setter whenever that
        /// code changes, including during deserialization.
        /// </summary>
        private SnomedCode _ihd1stDegree = new SnomedCode();
        /// <summary>
        /// Starts false, so a new object hides the IHD relatives list until a code with a
        /// qualifying title is assigned through the setter.
        /// </summary>
        bool _ihd1stDegreeShowFH;

        /// <summary>
        /// Example of how this rule differs from the diabetes rule: a title with no "FH:" in it at
        /// all still shows the relatives list here, while the same title would hide it under
        /// DiabetesMelitus. A title containing "No FH:" hides the list and empties it under both
        /// rules.
        /// </summary>
        [JsonPropertyName("ihd_1st_degree")]
        public SnomedCode IHD1stDegree
        {
            get => _ihd1stDegree;
            set
            {
                // The null fallback runs before SetField, so the stored code and the Title tested
                // below are the same non-null object.
                var new_value = value ?? new SnomedCode();
                // The side effects run only when SetField reports a real change. Assigning the
                // same instance again leaves the flag and the relatives list untouched.
                if (SetField(ref _ihd1stDegree, new_value))
                {
                    // The relatives list is shown only for a chosen code whose title does not
                    // contain "No FH:". An empty title, meaning nothing chosen, also hides it.
                    IHD1stDegreeShowFH = !string.IsNullOrEmpty(new_value.Title) && !new_value.Title.Contains("No FH:");
                    // Hiding the list also empties it, so relatives picked under an earlier answer
                    // cannot leak into the output. This depends on JSON order: if
                    // "ihd_1st_degree_fh" is read before "ihd_1st_degree" and the code hides the
                    // list, the loaded relatives are discarded.
                    if (!IHD1stDegreeShowFH)
                    {
                        // A new list is assigned rather than calling Clear(), so SetField sees a
                        // different reference and raises a change notice for the bound list.
                        IHD1stDegreeFH = new List<SnomedCode>();
                    }
                }
            }
        }

        /// <summary>
        /// Public and settable on its own. Setting it directly changes only the flag and does not
        /// empty or restore IHD1stDegreeFH. ToAltatecCategories reads this flag to decide whether
        /// the relatives become qualifiers.
        /// </summary>
        [JsonIgnore]
        public bool IHD1stDegreeShowFH
        {
            get => _ihd1stDegreeShowFH;
            set => SetField(ref _ihd1stDegreeShowFH, value);
        }

        /// <summary>
        /// Starts as an empty list owned by this object. Adding items to the list in place raises
        /// no notice from this class. Only assigning a whole new list goes through SetField.
        /// </summary>
        private List<SnomedCode> _ihd1stDegreeFH = new List<SnomedCode>();
        /// <summary>
        /// The family-history lists use a custom converter for both reading and writing, so the
        /// JSON shape of these arrays is set by SnomedCodeFamilyHistoryConverter.
        /// </summary>
        [JsonPropertyName("ihd_1st_degree_fh")]
        [JsonConverter(typeof(SnomedCodeFamilyHistoryConverter))]
        public List<SnomedCode> IHD1stDegreeFH
        {
            get => _ihd1stDegreeFH;
            // Null becomes an empty list, so the Count checks in ToAltatecCategories do not depend on
            // the null-conditional operator alone.
            set => SetField(ref _ihd1stDegreeFH, value ?? new List<SnomedCode>());
        }

        /// <summary>
        /// Unlike IHD1stDegree, this code has no show flag and no list-emptying rule. Its relatives
        /// list is kept whatever code is chosen, and it is read whenever the code is valid.
        /// </summary>
        private SnomedCode _ihdAdditional = new SnomedCode();
        [JsonPropertyName("ihd_additional")]
        public SnomedCode IHDAddtional
        {
            get => _ihdAdditional;
            set => SetField(ref _ihdAdditional, value ?? new SnomedCode());
        }

        /// <summary>
        /// Nothing in this class empties this list. It changes only through its setter or by
        /// in-place edits, so relatives stay attached across changes of IHDAddtional.
        /// </summary>
        private List<SnomedCode> _ihdAdditionalFH = new List<SnomedCode>();
        [JsonPropertyName("ihd_additional_fh")]
        [JsonConverter(typeof(SnomedCodeFamilyHistoryConverter))]
        public List<SnomedCode> IHDAdditionalFH
        {
            get => _ihdAdditionalFH;
            set => SetField(ref _ihdAdditionalFH, value ?? new List<SnomedCode>());
        }

        private SnomedCode _diabetesMelitus = new SnomedCode();
        /// <summary>
        /// Starts false, so the diabetes relatives list is hidden for a new object until a
        /// qualifying code is assigned.
        /// </summary>
        private bool _diabetesMelitusShowFH;

        [JsonPropertyName("diabetes_melitus")]
        public SnomedCode DiabetesMelitus
        {
            get => _diabetesMelitus;
            set
            {
                var new_value = value ?? new SnomedCode();
                // This follows the same change-only pattern as IHD1stDegree. The rule is
                // different, though: the relatives list shows only when the title contains "FH:"
                // but not "No FH:", and an empty title hides it.
                if (SetField(ref _diabetesMelitus, new_value))
                {
                    // Examples: a title "FH: diabetes" passes all three tests and shows the list.
                    // "No FH: diabetes" contains "FH:" but also "No FH:", so it hides the list.
                    // "Diabetes" lacks "FH:" and hides it. string.Contains is ordinal and
                    // case-sensitive here, so "fh:" in lower case does not count.
                    DiabetesMelitusShowFH = !string.IsNullOrEmpty(new_value.Title) && new_value.Title.Contains("FH:") && !new_value.Title.Contains("No FH:");
                    // When the list is hidden it is replaced with an empty one. The same JSON
                    // ordering caveat as for IHD1stDegree applies.
                    if (!DiabetesMelitusShowFH)
                    {
                        DiabetesMelitusFH = new List<SnomedCode>();
                    }
                }
            }
        }

        /// <summary>
        /// Like IHD1stDegreeShowFH, this flag can be set directly, but doing so does not empty or
        /// refill DiabetesMelitusFH.
        /// </summary>
        [JsonIgnore]
        public bool DiabetesMelitusShowFH
        {
            get => _diabetesMelitusShowFH;
            set => SetField(ref _diabetesMelitusShowFH, value);
        }

        /// <summary>
        /// Replaced with an empty list by the DiabetesMelitus setter after any real change of code
        /// that leaves the flag false. Otherwise it keeps its items.
        /// </summary>
        private List<SnomedCode> _diabetesMelitusFH = new List<SnomedCode>();
        [JsonPropertyName("diabetes_melitus_fh")]
        [JsonConverter(typeof(SnomedCodeFamilyHistoryConverter))]
        public List<SnomedCode> DiabetesMelitusFH
        {
            get => _diabetesMelitusFH;
            set => SetField(ref _diabetesMelitusFH, value ?? new List<SnomedCode>());
        }

        /// <summary>
        /// Attached to the diabetes entry whether or not relatives are written, but only when the
        /// diabetes code itself is valid.
        /// </summary>
        private string _diabetesMelitusNotes = string.Empty;
        [JsonPropertyName("diabetes_melitus_notes")]
        public string DiabetesMelitusNotes
        {
            get => _diabetesMelitusNotes;
            set => SetField(ref _diabetesMelitusNotes, value);
        }


        /// <summary>
        /// This checkbox alone decides whether the hypercholesterolaemia entry is written. Clearing
        /// it leaves the code, date, notes and relatives list in place, and they are simply not
        /// read.
        /// </summary>
        private bool _familialHypercholesterolaemia;
        [JsonPropertyName("familial_hypercholesterolaemia")]
        public bool FamilialHypercholesterolaemia
        {
            get => _familialHypercholesterolaemia;
            set => SetField(ref _familialHypercholesterolaemia, value);
        }

        /// <summary>
        /// This is a plain serialized auto-property, so a stored JSON document can replace this
        /// code. ToAltatecCategories uses whatever value it holds.
        /// </summary>
        [JsonPropertyName("familial_hypercholesterolaemia_code")]
        public SnomedCode FamilialHypercholesterolaemiaCode { get; set; } = new SnomedCode()
        {
            Title = "FH: Hypercholesterolaemia",
            Term = "FH: Hypercholesterolaemia",
            Code = "160314003"
        };

        /// <summary>
        /// A plain auto-property with no change notice. When set, it becomes the AssignedDate of
        /// the hypercholesterolaemia entry, formatted as day, month and year.
        /// </summary>
        [JsonPropertyName("familial_hypercholesterolaemia_date")]
        public DateTime? FamilialHypercholesterolaemiaDate { get; set; }

        private string _familialHypercholesterolaemiaNotes = "";
        [JsonPropertyName("familial_hypercholesterolaemia_notes")]
        public string FamilialHypercholesterolaemiaNotes
        {
            get => _familialHypercholesterolaemiaNotes;
            set => SetField(ref _familialHypercholesterolaemiaNotes, value);
        }

        /// <summary>
        /// Read only while the checkbox is ticked. Null and invalid items are removed before the
        /// choice between a plain entry and a qualified one, so a list of only invalid items gives
        /// the plain entry.
        /// </summary>
        private List<SnomedCode> _familialHypercholesterolaemiaFH = new List<SnomedCode>();
        [JsonPropertyName("familial_hypercholesterolaemia_fh")]
        [JsonConverter(typeof(SnomedCodeFamilyHistoryConverter))]
        public List<SnomedCode> FamilialHypercholesterolaemiaFH
        {
            get => _familialHypercholesterolaemiaFH;
            set => SetField(ref _familialHypercholesterolaemiaFH, value ?? new List<SnomedCode>());
        }


        /// <summary>
        /// Independent of the other family-history answers. If valid, it is written after them in
        /// the same section even when IHD, diabetes or hypercholesterolaemia entries are also
        /// present.
        /// </summary>
        private SnomedCode _noRelevantFamilyHistory = new SnomedCode();
        [JsonPropertyName("no_relevant_family_history")]
        public SnomedCode NoRelevantFamilyHistory
        {
            get => _noRelevantFamilyHistory;
            set => SetField(ref _noRelevantFamilyHistory, value ?? new SnomedCode());
        }


        /// <summary>
        /// The setter only stores the value and does not recompute BodyMassIndex. Call
        /// CalculateBodyMassIndex after Height or Weight changes; otherwise the BMI entry keeps the
        /// value worked out from the earlier measures.
        /// </summary>
        private double _height;
        [JsonPropertyName("height")]
        public double Height
        {
            get => _height;
            set => SetField(ref _height, value);
        }

        /// <summary>
        /// Each read builds a new SnomedCode. Changing the returned object has no effect on later
        /// reads.
        /// </summary>
        [JsonIgnore]
        public SnomedCode HeightCode => new SnomedCode
        {
            Title = "O/E - height",
            Term = "O/E - height",
            Code = "162755006",
            Units = "cm"
        };

        /// <summary>
        /// Taken as kilograms by CalculateBodyMassIndex. As with Height, changing it leaves
        /// BodyMassIndex unchanged until the calculation runs again.
        /// </summary>
        private double _weight;
        [JsonPropertyName("weight")]
        public double Weight
        {
            get => _weight;
            set => SetField(ref _weight, value);
        }

        /// <summary>
        /// Built anew on each read, like HeightCode. ToAltatecCategories reads it once per copied
        /// field, so each read yields a separate object holding the same text.
        /// </summary>
        [JsonIgnore]
        public SnomedCode WeightCode => new SnomedCode
        {
            Title = "O/E - weight",
            Term = "O/E - weight",
            Code = "162763007",
            Units = "kg"
        };

        /// <summary>
        /// Written to Examination only when above zero, with its date attached when one is set.
        /// </summary>
        private double _waistCircumference;
        [JsonPropertyName("waist_circumference")]
        public double WasitCircumference 
        {
            get => _waistCircumference;
            set => SetField(ref _waistCircumference, value);
        }

        /// <summary>
        /// The only date in this class that has a backing field and raises a change notice. The
        /// other dates are plain auto-properties.
        /// </summary>
        private DateTime? _waistCircumferenceDate;
        [JsonPropertyName("waist_circumference_date")]
        public DateTime? WasitCircumferenceDate
        {
            get => _waistCircumferenceDate;
            set => SetField(ref _waistCircumferenceDate, value);
        }

        [JsonIgnore]
        public SnomedCode WasitCircumferenceCode => new SnomedCode
        {
            Title = "Waist circumference",
            Term = "Waist circumference",
            Code = "412457018",
            Units = "cm",
        };

        /// <summary>
        /// Serialized and settable directly, so a loaded or assigned BMI stands until
        /// CalculateBodyMassIndex overwrites it. ToAltatecCategories writes the stored value and
        /// never recalculates it.
        /// </summary>
        private double _bodyMassIndex;
        [JsonPropertyName("body_mass_index")]
        public double BodyMassIndex
        {
            get => _bodyMassIndex;
            set => SetField(ref _bodyMassIndex, value);
        }

        /// <summary>
        /// Title and Term differ here, and the output copies both, so the BMI entry carries two
        /// different strings.
        /// </summary>
        [JsonIgnore]
        public SnomedCode BodyMassIndexCode => new SnomedCode
        {
            Title = "Body mass index",
            Term = "Finding of body mass index",
            Code = "301331008",
            Units = "kg/m2"
        };

        /// <summary>
        /// Converts centimetres to metres before squaring and rounds to one decimal. Example: 70 kg
        /// and 175 cm give 70 / 1.75² = 22.857, stored as 22.9.
        /// </summary>
        public void CalculateBodyMassIndex()
        {
            // If either measure is zero or negative, BMI resets to 0, which keeps a stale value
            // from surviving. ToAltatecCategories then leaves BMI out because it emits only values
            // above 0.
            if (Weight > 0 && Height > 0)
            {
                // Height is taken as cm, matching HeightCode.Units. Weight is taken as kg.
                double bmi = Weight / System.Math.Pow(Height / 100.0, 2);
                // Example: 80 kg and 180 cm give 80 / 1.8² = 80 / 3.24 = 24.69..., stored as 24.7.
                // The setter then raises a change notice for the new value.
                BodyMassIndex = System.Math.Round(bmi, 1);
            }
            else
            {
                // Example: a weight of 70 with height still 0 takes this branch, so a BMI computed
                // earlier is wiped and no BMI entry is written until both measures are positive
                // again.
                BodyMassIndex = 0;
            }
        }


        /// <summary>
        /// Checkbox for the weight advice entry in Additional. The entry is written whenever the
        /// box is ticked, even with no notes.
        /// </summary>
        private bool _adviceAboutWeight;
        [JsonPropertyName("advice_about_weight")]
        public bool AdviceAboutWeight
        {
            get => _adviceAboutWeight;
            set => SetField(ref _adviceAboutWeight, value);
        }

        /// <summary>
        /// Built fresh on each read and never serialized, so JSON cannot change the code written
        /// for this box.
        /// </summary>
        [JsonIgnore]
        public SnomedCode AdviceAboutWeightCode => new SnomedCode
        {
            Title = "Weight control education",
            Term = "Weight control education",
            Code = "839191000006115",
        };

        private string _adviceAboutWeightNotes = "";
        [JsonPropertyName("advice_about_weight_notes")]
        public string AdviceAboutWeightNotes
        {
            get => _adviceAboutWeightNotes;
            set => SetField(ref _adviceAboutWeightNotes, value);
        }

        /// <summary>
        /// Coded answer written to Additional, with its notes, when valid. It comes after the
        /// weight advice entry in that section.
        /// </summary>
        private SnomedCode _exerciseOnReferral = new SnomedCode();
        [JsonPropertyName("exercise_on_referral")]
        public SnomedCode ExerciseOnReferral
        {
            get => _exerciseOnReferral;
            set => SetField(ref _exerciseOnReferral, value ?? new SnomedCode());
        }

        private string _exerciseOnReferralNotes = string.Empty;
        [JsonPropertyName("exercise_on_referral_notes")]
        public string ExerciseOnReferralNotes
        {
            get => _exerciseOnReferralNotes;
            set => SetField(ref _exerciseOnReferralNotes, value);
        }

        /// <summary>
        /// This box's fixed code equals RecommendHealthWalksPhysicalActivityCode. With both boxes
        /// ticked, the record holds that code twice: once in Additional from this box and once in
        /// Social from the other.
        /// </summary>
        private bool _recommendedWalks;
        [JsonPropertyName("recommended_walks")]
        public bool RecommendedWalks
        {
            get => _recommendedWalks;
            set => SetField(ref _recommendedWalks, value);
        }

        [JsonIgnore]
        public SnomedCode RecommendedWalksCode => new SnomedCode
        {
            Title = "Signposting to community exercise group",
            Term = "Signposting to community exercise group",
            Code = "2714461000000119",
        };

        /// <summary>
        /// Copied as is into DescriptiveText, with no prefix, unlike the notes of the other walks
        /// box.
        /// </summary>
        private string _recommendedWalksNotes = "";
        [JsonPropertyName("recommended_walks_notes")]
        public string RecommendedWalksNotes
        {
            get => _recommendedWalksNotes;
            set => SetField(ref _recommendedWalksNotes, value);
        }


        /// <summary>
        /// The seven activity answers from here to WalkingPace all go to the Assessment section.
        /// They appear in declaration order, each with its own notes.
        /// </summary>
        private SnomedCode _workPhysicalActivity = new SnomedCode();
        [JsonPropertyName("work_physical_activity")]
        public SnomedCode WorkPhysicalActivity
        {
            get => _workPhysicalActivity;
            set => SetField(ref _workPhysicalActivity, value ?? new SnomedCode());
        }

        private string _workPhysicalActivityNotes = string.Empty;
        [JsonPropertyName("work_physical_activity_notes")]
        public string WorkPhysicalActivityNotes
        {
            get => _workPhysicalActivityNotes;
            set => SetField(ref _workPhysicalActivityNotes, value);
        }

        /// <summary>
        /// Like the other hour answers, this is a whole coded choice. No number of hours is stored
        /// separately or written as a value.
        /// </summary>
        private SnomedCode _physicalExerciseHours = new SnomedCode();
        [JsonPropertyName("physical_exercise_hours")]
        public SnomedCode PhysicalExerciseHours
        {
            get => _physicalExerciseHours;
            set => SetField(ref _physicalExerciseHours, value ?? new SnomedCode());
        }

        private string _physicalExerciseHoursNotes = string.Empty;
        [JsonPropertyName("physical_exercise_hours_notes")]
        public string PhysicalExerciseHoursNotes
        {
            get => _physicalExerciseHoursNotes;
            set => SetField(ref _physicalExerciseHoursNotes, value);
        }

        private SnomedCode _cyclingHours = new SnomedCode();
        [JsonPropertyName("cycling_hours")]
        public SnomedCode CyclingHours
        {
            get => _cyclingHours;
            set => SetField(ref _cyclingHours, value ?? new SnomedCode());
        }

        private string _cyclingHoursNotes = string.Empty;
        [JsonPropertyName("cycling_hours_notes")]
        public string CyclingHoursNotes
        {
            get => _cyclingHoursNotes;
            set => SetField(ref _cyclingHoursNotes, value);
        }

        private SnomedCode _walkingHours = new SnomedCode();
        [JsonPropertyName("walking_hours")]
        public SnomedCode WalkingHours
        {
            get => _walkingHours;
            set => SetField(ref _walkingHours, value ?? new SnomedCode());
        }

        private string _walkingHoursNotes = string.Empty;
        [JsonPropertyName("walking_hours_notes")]
        public string WalkingHoursNotes
        {
            get => _walkingHoursNotes;
            set => SetField(ref _walkingHoursNotes, value);
        }

        private SnomedCode _houseworkChildcareHours = new SnomedCode();
        [JsonPropertyName("housework_childcare_hours")]
        public SnomedCode HouseworkChildcareHours
        {
            get => _houseworkChildcareHours;
            set => SetField(ref _houseworkChildcareHours, value ?? new SnomedCode());
        }

        private string _houseworkChildcareHoursNotes = string.Empty;
        [JsonPropertyName("housework_childcare_hours_notes")]
        public string HouseworkChildcareHoursNotes
        {
            get => _houseworkChildcareHoursNotes;
            set => SetField(ref _houseworkChildcareHoursNotes, value);
        }

        private SnomedCode _gardeningDiyHours = new SnomedCode();
        [JsonPropertyName("gardening_diy_hours")]
        public SnomedCode GardeningDiyHours
        {
            get => _gardeningDiyHours;
            set => SetField(ref _gardeningDiyHours, value ?? new SnomedCode());
        }

        private string _gardeningDiyHoursNotes = string.Empty;
        [JsonPropertyName("gardening_diy_hours_notes")]
        public string GardeningDiyHoursNotes
        {
            get => _gardeningDiyHoursNotes;
            set => SetField(ref _gardeningDiyHoursNotes, value);
        }

        /// <summary>
        /// The last of the seven Assessment activity answers. The AUDIT item entries are appended
        /// to the same section later.
        /// </summary>
        private SnomedCode _walkingPace = new SnomedCode();
        [JsonPropertyName("walking_pace")]
        public SnomedCode WalkingPace
        {
            get => _walkingPace;
            set => SetField(ref _walkingPace, value ?? new SnomedCode());
        }

        private string _walkingPaceNotes = string.Empty;
        [JsonPropertyName("walking_pace_notes")]
        public string WalkingPaceNotes
        {
            get => _walkingPaceNotes;
            set => SetField(ref _walkingPaceNotes, value);
        }

        /// <summary>
        /// Has no notes field. When valid, the model's own instance is placed in Examination after
        /// the measurements, rather than a copy with selected fields.
        /// </summary>
        private SnomedCode _physicalActivityIndex = new SnomedCode();
        [JsonPropertyName("physical_activity_index")]
        public SnomedCode PhysicalActivityIndex
        {
            get => _physicalActivityIndex;
            set => SetField(ref _physicalActivityIndex, value ?? new SnomedCode());
        }

        /// <summary>
        /// Checkbox for an Additional entry with a fixed code and optional notes. It is placed
        /// after the weight, referral and walks entries.
        /// </summary>
        private bool _briefInterventionPhysicalActivity;
        [JsonPropertyName("brief_intervention_physical_activity")]
        public bool BriefInterventionPhysicalActivity
        {
            get => _briefInterventionPhysicalActivity;
            set => SetField(ref _briefInterventionPhysicalActivity, value);
        }

        [JsonIgnore]
        public SnomedCode BriefInterventionPhysicalActivityCode => new SnomedCode
        {
            Title = "Brief intervention for physical activity completed",
            Term = "Brief intervention for physical activity completed",
            Code = "1705541000006112",
        };

        private string _briefInterventionPhysicalActivityNotes = "";
        [JsonPropertyName("brief_intervention_physical_activity_notes")]
        public string BriefInterventionPhysicalActivityNotes
        {
            get => _briefInterventionPhysicalActivityNotes;
            set => SetField(ref _briefInterventionPhysicalActivityNotes, value);
        }

        /// <summary>
        /// Coded answer written to Additional after the brief intervention entry, with its notes
        /// when not blank.
        /// </summary>
        private SnomedCode _exerciseReferralPhysicalActivity = new SnomedCode();
        [JsonPropertyName("exercise_referral_physical_activity")]
        public SnomedCode ExerciseReferralPhysicalActivity
        {
            get => _exerciseReferralPhysicalActivity;
            set => SetField(ref _exerciseReferralPhysicalActivity, value ?? new SnomedCode());
        }

        private string _exerciseReferralPhysicalActivityNotes = string.Empty;
        [JsonPropertyName("exercise_referral_physical_activity_notes")]
        public string ExerciseReferralPhysicalActivityNotes
        {
            get => _exerciseReferralPhysicalActivityNotes;
            set => SetField(ref _exerciseReferralPhysicalActivityNotes, value);
        }

        /// <summary>
        /// Checkbox for an entry in Social, not Additional. The entry carries an optional date and
        /// notes that get a fixed prefix.
        /// </summary>
        private bool _recommendHealthWalksPhysicalActivity;
        [JsonPropertyName("recommend_health_walks_physical_activity")]
        public bool RecommendHealthWalksPhysicalActivity
        {
            get => _recommendHealthWalksPhysicalActivity;
            set => SetField(ref _recommendHealthWalksPhysicalActivity, value);
        }

        [JsonIgnore]
        public SnomedCode RecommendHealthWalksPhysicalActivityCode => new SnomedCode
        {
            Title = "Signposting to community exercise group",
            Term = "Signposting to community exercise group",
            Code = "2714461000000119",
        };

        /// <summary>
        /// Plain auto-property with no change notice. When set, it is written as the entry's
        /// AssignedDate in day, month and year form.
        /// </summary>
        [JsonPropertyName("recommend_health_walks_physical_activity_date")]
        public DateTime? RecommendHealthWalksPhysicalActivityDate { get; set; }

        private string _recommendHealthWalksPhysicalActivityNotes = "";
        [JsonPropertyName("recommend_health_walks_physical_activity_notes")]
        public string RecommendHealthWalksPhysicalActivityNotes
        {
            get => _recommendHealthWalksPhysicalActivityNotes;
            set => SetField(ref _recommendHealthWalksPhysicalActivityNotes, value);
        }

        /// <summary>
        /// Drives both the smoking entry and the two computed properties below it,
        /// ShowCurrentSmokingStatusValue and the derived unit.
        /// </summary>
        private SnomedCode _currentSmokingStatus = new SnomedCode();
        [JsonPropertyName("current_smoking_status")]
        public SnomedCode CurrentSmokingStatus
        {
            get => _currentSmokingStatus;
            set
            {
                // Clearing the status with null stores an empty code. Its empty title makes
                // ShowCurrentSmokingStatusValue false and leaves the derived unit empty.
                var new_value = value ?? new SnomedCode();
                if (SetField(ref _currentSmokingStatus, new_value))
                {
                    // ShowCurrentSmokingStatusValue and CurrentSmokingStatusUnits are computed
                    // from the title and have no setter path of their own. They must be announced
                    // here, or bound fields keep showing the old visibility and units.
                    OnPropertyChanged(nameof(ShowCurrentSmokingStatusValue));
                    OnPropertyChanged(nameof(CurrentSmokingStatusUnits));
                }
            }
        }

        /// <summary>
        /// Plain auto-property, so changes to it raise no notice. It is attached to the smoking
        /// entry whatever the status.
        /// </summary>
        [JsonPropertyName("current_smoking_status_date")]
        public DateTime? CurrentSmokingStatusDate { get; set; }

        /// <summary>
        /// Plain auto-property with no change notice. It is written to the record only when
        /// ShowCurrentSmokingStatusValue is true.
        /// </summary>
        [JsonPropertyName("current_smoking_status_value")]
        public double CurrentSmokingStatusValue { get; set; }

        private string _currentSmokingStatusNotes = string.Empty;
        [JsonPropertyName("current_smoking_status_notes")]
        public string CurrentSmokingStatusNotes
        {
            get => _currentSmokingStatusNotes;
            set => SetField(ref _currentSmokingStatusNotes, value);
        }

        /// <summary>
        /// Holds only a unit that was explicitly assigned. The title-based fallback lives in the
        /// getter, and nothing in this class writes it into this field.
        /// </summary>
        private string _currentSmokingStatusUnits = string.Empty;
        [JsonPropertyName("current_smoking_status_units")]
        public string CurrentSmokingStatusUnits
        {
            // An explicitly stored unit always wins. Otherwise the unit comes from the status
            // title, case-insensitively. Example: no stored unit and a title containing "Cigarette
            // smoker" give "/day".
            get
            {
                if (!string.IsNullOrWhiteSpace(_currentSmokingStatusUnits))
                    return _currentSmokingStatusUnits;

                // Pipe is tested before cigarette, so a title containing both phrases gets
                // "g/week".
                if (CurrentSmokingStatus?.Title?.Contains("Pipe smoker", System.StringComparison.OrdinalIgnoreCase) == true)
                    return "g/week";

                if (CurrentSmokingStatus?.Title?.Contains("Cigarette smoker", System.StringComparison.OrdinalIgnoreCase) == true)
                    return "/day";

                // For any other status, including an empty one, no unit is derived.
                // ShowCurrentSmokingStatusValue is then false as well, so this empty unit is never
                // attached.
                return string.Empty;
            }
            // Null is stored as empty, which makes the getter fall back to the title-derived unit.
            set => SetField(ref _currentSmokingStatusUnits, value ?? string.Empty);
        }

        /// <summary>
        /// Computed on every read and never serialized. Its change notice comes from the
        /// CurrentSmokingStatus setter, because there is no field of its own to change.
        /// </summary>
        [JsonIgnore]
        public bool ShowCurrentSmokingStatusValue
        {
            get
            {
                // Uses the same two phrases as the units getter. If one changes, the other must
                // change too, or a value could be recorded without a unit.
                return CurrentSmokingStatus?.Title?.Contains("Pipe smoker", System.StringComparison.OrdinalIgnoreCase) == true ||
                       CurrentSmokingStatus?.Title?.Contains("Cigarette smoker", System.StringComparison.OrdinalIgnoreCase) == true;
            }
        }

        /// <summary>
        /// Written to Social when valid, with its date and notes, straight after the smoking status
        /// entry.
        /// </summary>
        private SnomedCode _readyToStop = new SnomedCode();
        [JsonPropertyName("ready_to_stop")]
        public SnomedCode ReadyToStop
        {
            get => _readyToStop;
            set
            {
                // Unlike CurrentSmokingStatus, no other property depends on this value, so the
                // result of SetField is ignored.
                var new_value = value ?? new SnomedCode();
                SetField(ref _readyToStop, new_value);
            }
        }

        /// <summary>
        /// Plain auto-property with no change notice. It is read only when ReadyToStop is valid.
        /// </summary>
        [JsonPropertyName("ready_to_stop_date")]
        public DateTime? ReadyToStopDate { get; set; }

        private string _readyToStopNotes = string.Empty;
        [JsonPropertyName("ready_to_stop_notes")]
        public string ReadyToStopNotes
        {
            get => _readyToStopNotes;
            set => SetField(ref _readyToStopNotes, value);
        }

        /// <summary>
        /// The entry for this box carries no date and no notes, because there are no fields for
        /// either.
        /// </summary>
        private bool _smokingCessationAdvice;
        [JsonPropertyName("smoking_cessation_advice")]
        public bool SmokingCessationAdvice
        {
            get => _smokingCessationAdvice;
            set => SetField(ref _smokingCessationAdvice, value);
        }
        [JsonIgnore]
        public SnomedCode SmokingCessationAdviceCode => new SnomedCode
        {
            Title = "Smoking cessation advice",
            Term = "Smoking cessation advice",
            Code = "338608011",
        };

        /// <summary>
        /// Written to Additional, while the neighbouring ReadyToStop and NicotineReplacement
        /// answers go to Social.
        /// </summary>
        private SnomedCode _referralSmokingCessation = new SnomedCode();
        [JsonPropertyName("referral_smoking_cessation")]
        public SnomedCode ReferralSmokingCessation
        {
            get => _referralSmokingCessation;
            set
            {
                var new_value = value ?? new SnomedCode();
                SetField(ref _referralSmokingCessation, new_value);
            }
        }

        [JsonPropertyName("referral_smoking_cessation_date")]
        public DateTime? ReferralSmokingCessationDate { get; set; }

        private string _referralSmokingCessationNotes = string.Empty;
        [JsonPropertyName("referral_smoking_cessation_notes")]
        public string ReferralSmokingCessationNotes
        {
            get => _referralSmokingCessationNotes;
            set => SetField(ref _referralSmokingCessationNotes, value);
        }

        /// <summary>
        /// Written to Social with its date and notes when valid. It is the last entry added to that
        /// section.
        /// </summary>
        private SnomedCode _nicotineReplacement = new SnomedCode();
        [JsonPropertyName("nicotine_replacement")]
        public SnomedCode NicotineReplacement
        {
            get => _nicotineReplacement;
            set
            {
                var new_value = value ?? new SnomedCode();
                SetField(ref _nicotineReplacement, new_value);
            }
        }

        [JsonPropertyName("nicotine_replacement_date")]
        public DateTime? NicotineReplacementDate { get; set; }

        private string _nicotineReplacementNotes = string.Empty;
        [JsonPropertyName("nicotine_replacement_notes")]
        public string NicotineReplacementNotes
        {
            get => _nicotineReplacementNotes;
            set => SetField(ref _nicotineReplacementNotes, value);
        }


        /// <summary>
        /// The backing field is declared here, apart from its property further down, which keeps
        /// the default of empty.
        /// </summary>
        private string _alcoholConsumptionNotes = string.Empty;

        /// <summary>
        /// Plain auto-property with no change notice. It is written only when above zero, with
        /// AlcoholConsumptionUnits as the unit.
        /// </summary>
        [JsonPropertyName("alcohol_consumption")]
        public double AlcoholConsumption { get; set; }

        private string _alcoholConsumptionUnits = string.Empty;
        [JsonPropertyName("alcohol_consumption_units")]
        public string AlcoholConsumptionUnits
        {
            // An empty or whitespace unit reads as "U/week", so the record always carries a unit
            // with the consumption value.
            get => string.IsNullOrWhiteSpace(_alcoholConsumptionUnits) ? "U/week" : _alcoholConsumptionUnits;
            // Example: assigning null stores an empty string, and the getter then reads "U/week".
            // Any non-blank text is stored and read back unchanged.
            set => SetField(ref _alcoholConsumptionUnits, value ?? string.Empty);
        }

        /// <summary>
        /// Its Units value is not used in the output. ToAltatecCategories takes the unit from
        /// AlcoholConsumptionUnits instead.
        /// </summary>
        [JsonIgnore]
        public SnomedCode AlcoholConsumptionCode => new SnomedCode
        {
            Title = "Alcohol consumption",
            Term = "Alcohol consumption",
            Code = "1221271018",
            Units = "U/week"
        };

        /// <summary>
        /// Backed by the field declared above AlcoholConsumption, and used only when the
        /// consumption is above zero.
        /// </summary>
        [JsonPropertyName("alcohol_consumption_notes")]
        public string AlcoholConsumptionNotes
        {
            get => _alcoholConsumptionNotes;
            set => SetField(ref _alcoholConsumptionNotes, value);
        }

        /// <summary>
        /// Independent of AlcoholConsumption. A positive consumption and a ticked Teetotaller box
        /// both produce entries in Additional.
        /// </summary>
        private bool _teetotaller;
        [JsonPropertyName("teetotaller")]
        public bool Teetotaller
        {
            get => _teetotaller;
            set => SetField(ref _teetotaller, value);
        }

        [JsonIgnore]
        public SnomedCode TeetotallerCode => new SnomedCode
        {
            Title = "Teetotaller",
            Term = "Teetotaller",
            Code = "291355016",
        };

        /// <summary>
        /// -1 means "not scored". The total is written to the record only when it is above 0, so a
        /// real score of 0 is never recorded.
        /// </summary>
        private int _auditCScore = -1;
        /// <summary>
        /// Not computed from the item answers anywhere in this class. It holds whatever total was
        /// assigned or loaded.
        /// </summary>
        [JsonPropertyName("audit_c_score")]
        public int AuditCScore
        {
            get => _auditCScore;
            set => SetField(ref _auditCScore, value);
        }

        [JsonIgnore]
        public SnomedCode AuditCScoreCode => new SnomedCode
        {
            Title = "AUDIT-C (Alcohol Use Disorders Identification Test - Consumption) score",
            Term = "AUDIT-C (Alcohol Use Disorders Identification Test - Consumption) score",
            Code = "1660411000006112",
        };


        /// <summary>
        /// Each AUDIT item uses -1 for "not answered". ToAltatecCategories emits an item when it is
        /// above -1, so an answer of 0 is still recorded.
        /// </summary>
        [JsonPropertyName("audit_c_frequency")]
        public int AuditCFrequency { get; set; } = -1;
        /// <summary>
        /// No range is checked for any AUDIT item. Whatever number above -1 is stored is written as
        /// text with the " / 4" suffix.
        /// </summary>
        [JsonPropertyName("audit_c_units")]
        public int AuditCUnits { get; set; } = -1;
        [JsonPropertyName("audit_c_binge")]
        public int AuditCBinge { get; set; } = -1;
        [JsonPropertyName("audit_q4_unable_to_stop")]
        public int AuditQ4UnableToStop { get; set; } = -1;
        [JsonPropertyName("audit_q5_failed_expectations")]
        public int AuditQ5FailedExpectations { get; set; } = -1;
        [JsonPropertyName("audit_q6_morning_drink")]
        public int AuditQ6MorningDrink { get; set; } = -1;
        [JsonPropertyName("audit_q7_guilt_remorse")]
        public int AuditQ7GuiltRemorse { get; set; } = -1;
        [JsonPropertyName("audit_q8_unable_to_remember")]
        public int AuditQ8UnableToRemember { get; set; } = -1;
        [JsonPropertyName("audit_q9_injury")]
        public int AuditQ9Injury { get; set; } = -1;
        [JsonPropertyName("audit_q10_others_concerned")]
        public int AuditQ10OthersConcerned { get; set; } = -1;

        /// <summary>
        /// -1 means "not scored". Like the AUDIT-C total, it is emitted only when above 0.
        /// </summary>
        private int _fullAuditScore = -1;
        /// <summary>
        /// Like AuditCScore, this is not derived from the items in this class and holds whatever
        /// total was assigned or loaded.
        /// </summary>
        [JsonPropertyName("full_audit_score")]
        public int FullAuditScore
        {
            get => _fullAuditScore;
            set => SetField(ref _fullAuditScore, value);
        }

        [JsonIgnore]
        public SnomedCode FullAuditScoreCode => new SnomedCode
        {
            Title = "Alcohol AUDIT score",
            Term = "Alcohol AUDIT score",
            Code = "851471000006110",
        };

        /// <summary>
        /// Checkbox for the last entry added to Additional, with optional notes.
        /// </summary>
        private bool _dementiaMemoryClinicsDiscussed;
        [JsonPropertyName("dementia_memory_clinics_discussed")]
        public bool DementiaMemoryClinicsDiscussed
        {
            get => _dementiaMemoryClinicsDiscussed;
            set => SetField(ref _dementiaMemoryClinicsDiscussed, value);
        }

        [JsonIgnore]
        public SnomedCode DementiaMemoryClinicsDiscussedCode => new SnomedCode
        {
            Title = "NHS Health Check raising awareness about dementia and memory clinics",
            Term = "NHS Health Check raising awareness about dementia and memory clinics",
            Code = "1867041000006112",
        };

        private string _dementiaMemoryClinicsDiscussedNotes = "";
        [JsonPropertyName("dementia_memory_clinics_discussed_notes")]
        public string DementiaMemoryClinicsDiscussedNotes
        {
            get => _dementiaMemoryClinicsDiscussedNotes;
            set => SetField(ref _dementiaMemoryClinicsDiscussedNotes, value);
        }

        /// <summary>
        /// Parameterless constructor, used when the object is built without a patient, for example
        /// by the JSON deserializer.
        /// </summary>
        public HealthCheckInformation()
        {

        }

        /// <summary>
        /// A call with no arguments resolves to the parameterless constructor, so this one runs
        /// only when a Patient, or an explicit null, is passed.
        /// </summary>
        public HealthCheckInformation(Patient patient = null)
        {
            // With a null patient nothing is copied, and every field keeps its default value.
            if (patient != null)
            {
                // Null names and identifiers fall back to empty text, so these fields start out
                // non-null.
                FirstName = patient.FirstName ?? "";
                LastName = patient.LastName ?? "";
                DateOfBirth = patient.DateOfBirth ?? "";
                NHSNumber = patient.NHSNumber ?? "";
                // Unlike the other fields, LongGender is copied without a null fallback.
                Gender = patient.LongGender;

                // Mapping is attempted only for non-empty text. With no match, Ethnicity becomes
                // an empty, non-valid code and is left out of the record.
                if (!string.IsNullOrEmpty(patient.Ethnicity))
                {
                    // Goes through the Ethnicity setter, which raises a change notice. The result
                    // is a fresh object from a map built for this call, so no other model shares
                    // it.
                    Ethnicity = MatchEthnicityToSnomedCode(patient.Ethnicity);
                }
            }
        }

        /// <summary>
        /// One static instance is shared as the group of every family-history qualifier in every
        /// output. Consumers must not change it.
        /// </summary>
        private static readonly SnomedCode _fh_qualifier_group = new SnomedCode
        {
            Title = "Family member",
            Term = "Family member",
            Code = "303071001"
        };

        /// <summary>
        /// Builds a new dictionary on every call. Nearly every entry is a new SnomedCode copied
        /// from the model, so changing the output does not change the model.
        /// NoRelevantFamilyHistory and PhysicalActivityIndex are the exceptions: they are added by
        /// reference.
        /// </summary>
        public Dictionary<ConsultationHeaders, List<SnomedCode>> ToAltatecCategories()
        {
            // Day first, with two-digit day and month and a four-digit year. Example: the fifth
            // day of the third month is written "05/03/" plus the year.
            const string DATEFORMAT_PATTERN = "dd/MM/yyyy";

            // All six sections are created up front. The indexer writes below cannot throw, and
            // callers get an empty list, not a missing key, for a section with no entries.
            var consultation = new Dictionary<ConsultationHeaders, List<SnomedCode>>()
            {
                { ConsultationHeaders.Additional, new List<SnomedCode>() },
                { ConsultationHeaders.Assessment, new List<SnomedCode>() } ,
                { ConsultationHeaders.Family_History, new List<SnomedCode>() } ,
                { ConsultationHeaders.Examination, new List<SnomedCode>() } ,
                { ConsultationHeaders.Social, new List<SnomedCode>() } ,
                { ConsultationHeaders.Result, new List<SnomedCode>() } ,
            };

            // Within each section, entries appear in the order of the checks below. Moving a block
            // changes the order of codes in the record.
            if (Ethnicity.IsValid())
            {
                // Only Title, Term and Code are copied into the new object. Any other data on the
                // model's answer stays behind, and the notes come from their own property.
                SnomedCode sc = new()
                {
                    Title = Ethnicity.Title,
                    Term = Ethnicity.Term,
                    Code = Ethnicity.Code
                };

                if (!string.IsNullOrWhiteSpace(EthnicityNotes))
                {
                    sc.DescriptiveText = EthnicityNotes;
                }

                consultation[ConsultationHeaders.Additional].Add(sc);
            }

            if (Occupation.IsValid())
            {
                SnomedCode sc = new()
                {
                    Title = Occupation.Title,
                    Term = Occupation.Term,
                    Code = Occupation.Code
                };

                if (!string.IsNullOrWhiteSpace(OccupationNotes))
                {
                    sc.DescriptiveText = OccupationNotes;
                }

                consultation[ConsultationHeaders.Additional].Add(sc);
            }


            // Example: with the flag true and a list holding one valid relative and one null, the
            // list is chosen as qualifiers. The filter below then keeps one SnomedQualifier that
            // pairs that relative with the shared family-member group.
            if (IHD1stDegree.IsValid())
            {
                // Relatives are used only while the list is shown and not empty. Otherwise the
                // code is written with no qualifiers.
                var qualifiers = IHD1stDegreeShowFH && IHD1stDegreeFH?.Count > 0 ? IHD1stDegreeFH : null;

                if(qualifiers == null || qualifiers.Count == 0)
                {
                    // The plain entry has no qualifiers and, unlike diabetes, no notes, because
                    // the IHD answers have no notes field.
                    consultation[ConsultationHeaders.Family_History].Add(new SnomedCode
                    {
                        Title = IHD1stDegree.Title,
                        Term = IHD1stDegree.Term,
                        Code = IHD1stDegree.Code,
                    });
                }
                else
                {
                    // Null and invalid relatives are dropped only after the branch was chosen. If
                    // every item is dropped, this entry gets an empty Qualifiers list rather than
                    // none.
                    consultation[ConsultationHeaders.Family_History].Add(new SnomedCode
                    {
                        Title = IHD1stDegree.Title,
                        Term = IHD1stDegree.Term,
                        Code = IHD1stDegree.Code,

                        Qualifiers = qualifiers
                            .Where(f => f != null && f.IsValid())
                            .Select(fh => new SnomedQualifier
                            {
                                QualifierItem = fh,
                                QualifierGroup = _fh_qualifier_group,
                            }).ToList(),
                    });
                }                
            }

            // Example: a list holding only an invalid relative filters down to empty, so the plain
            // entry is written instead of an entry with an empty Qualifiers list.
            if (IHDAddtional.IsValid())
            {
                // This one filters before branching, so a list made up only of invalid items falls
                // back to the plain code. No show flag is checked here.
                var fhList = IHDAdditionalFH?.Where(f => f != null && f.IsValid()).ToList();
                if (fhList == null || fhList.Count == 0)
                {
                    consultation[ConsultationHeaders.Family_History].Add(new SnomedCode
                    {
                        Title = IHDAddtional.Title,
                        Term = IHDAddtional.Term,
                        Code = IHDAddtional.Code,
                    });
                }
                else
                {
                    // Each kept relative is wrapped in its own SnomedQualifier. The relative
                    // object itself is referenced there, not copied.
                    consultation[ConsultationHeaders.Family_History].Add(new SnomedCode
                    {
                        Title = IHDAddtional.Title,
                        Term = IHDAddtional.Term,
                        Code = IHDAddtional.Code,

                        Qualifiers = fhList.Select(fh => new SnomedQualifier
                        {
                            QualifierItem = fh,
                            QualifierGroup = _fh_qualifier_group,
                        }).ToList(),
                    });
                }
            }

            // Written after any IHD entries in Family_History, and before hypercholesterolaemia.
            if (DiabetesMelitus.IsValid())
            {
                // Same pattern as IHD1stDegree. In this case the notes are attached in both
                // branches.
                var qualifiers = DiabetesMelitusShowFH && DiabetesMelitusFH?.Count > 0 ? DiabetesMelitusFH : null;

                if (qualifiers == null || qualifiers.Count == 0)
                {
                    SnomedCode sc = new()
                    {
                        Title = DiabetesMelitus.Title,
                        Term = DiabetesMelitus.Term,
                        Code = DiabetesMelitus.Code,
                    };

                    if (!string.IsNullOrWhiteSpace(DiabetesMelitusNotes))
                    {
                        sc.DescriptiveText = DiabetesMelitusNotes;
                    }

                    consultation[ConsultationHeaders.Family_History].Add(sc);
                }
                else
                {
                    // As with IHD1stDegree, filtering happens after branching, so an all-invalid
                    // list gives an empty Qualifiers list.
                    SnomedCode sc = new()
                    {
                        Title = DiabetesMelitus.Title,
                        Term = DiabetesMelitus.Term,
                        Code = DiabetesMelitus.Code,
                        Qualifiers = qualifiers
                            .Where(f => f != null && f.IsValid())
                            .Select(fh => new SnomedQualifier
                            {
                                QualifierItem = fh,
                                QualifierGroup = _fh_qualifier_group,
                            }).ToList(),
                    };

                    if (!string.IsNullOrWhiteSpace(DiabetesMelitusNotes))
                    {
                        sc.DescriptiveText = DiabetesMelitusNotes;
                    }

                    consultation[ConsultationHeaders.Family_History].Add(sc);
                }
            }

            // Driven by the checkbox, not by IsValid. The written code is
            // FamilialHypercholesterolaemiaCode as currently stored.
            if (FamilialHypercholesterolaemia)
            {
                // Filtered before branching, like IHDAdditionalFH.
                var fhList = FamilialHypercholesterolaemiaFH?.Where(f => f != null && f.IsValid()).ToList();
                if (fhList == null || fhList.Count == 0)
                {
                    // Example: a ticked box, no relatives and a date set give one entry with the
                    // stored code, an AssignedDate and no Qualifiers.
                    SnomedCode sc = new() 
                    {
                        Title = FamilialHypercholesterolaemiaCode.Title,
                        Term = FamilialHypercholesterolaemiaCode.Term,
                        Code = FamilialHypercholesterolaemiaCode.Code,
                    };

                    if (FamilialHypercholesterolaemiaDate != null) { sc.AssignedDate = FamilialHypercholesterolaemiaDate.Value.ToString(DATEFORMAT_PATTERN); }
                    if (!string.IsNullOrWhiteSpace(FamilialHypercholesterolaemiaNotes)) { sc.DescriptiveText = FamilialHypercholesterolaemiaNotes; };

                    consultation[ConsultationHeaders.Family_History].Add(sc);
                }
                else
                {
                    // With relatives, the date and notes are attached in the same way as in the
                    // plain branch.
                    SnomedCode sc = new()
                    {
                        Title = FamilialHypercholesterolaemiaCode.Title,
                        Term = FamilialHypercholesterolaemiaCode.Term,
                        Code = FamilialHypercholesterolaemiaCode.Code,

                        Qualifiers = fhList.Select(fh => new SnomedQualifier
                        {
                            QualifierItem = fh,
                            QualifierGroup = _fh_qualifier_group,
                        }).ToList(),
                    };

                    if (FamilialHypercholesterolaemiaDate != null) { sc.AssignedDate = FamilialHypercholesterolaemiaDate.Value.ToString(DATEFORMAT_PATTERN); }
                    if (!string.IsNullOrWhiteSpace(FamilialHypercholesterolaemiaNotes)) { sc.DescriptiveText = FamilialHypercholesterolaemiaNotes; };

                    consultation[ConsultationHeaders.Family_History].Add(sc);
                }
            }

            // Written last in Family_History, after every other family-history entry.
            if (NoRelevantFamilyHistory.IsValid())
            {
                // This adds the model's own instance, not a copy. Changes made to the output entry
                // show up on the model.
                consultation[ConsultationHeaders.Family_History].Add(NoRelevantFamilyHistory);
            }


            // Measurements are written only when above zero, which keeps the zero used for "not
            // entered" out of the record.
            if (Height > 0)
            {
                // The value is the double turned into text by interpolation. The unit comes from
                // HeightCode, so the height entry is always marked in cm.
                var sc = new SnomedCode
                {
                    Title = HeightCode.Title,
                    Term = HeightCode.Term,
                    Code = HeightCode.Code,
                    Value = $"{Height}",
                    Units = HeightCode.Units,
                };
                consultation[ConsultationHeaders.Examination].Add(sc);
            }

            if (Weight > 0)
            {
                var sc = new SnomedCode
                {
                    Title = WeightCode.Title,
                    Term = WeightCode.Term,
                    Code = WeightCode.Code,
                    Value = $"{Weight}",
                    Units = WeightCode.Units,
                };
                consultation[ConsultationHeaders.Examination].Add(sc);
            }

            // Waist is the only Examination measurement that can carry an AssignedDate from this
            // class.
            if (WasitCircumference > 0)
            {
                var sc = new SnomedCode
                {
                    Title = WasitCircumferenceCode.Title,
                    Term = WasitCircumferenceCode.Term,
                    Code = WasitCircumferenceCode.Code,
                    Value = $"{WasitCircumference}",
                    Units = WasitCircumferenceCode.Units,
                };

                if (WasitCircumferenceDate != null) sc.AssignedDate = WasitCircumferenceDate.Value.ToString(DATEFORMAT_PATTERN);

                consultation[ConsultationHeaders.Examination].Add(sc);
            }

            // Uses the stored BodyMassIndex, so the result depends on CalculateBodyMassIndex
            // having run after the last change to Height or Weight.
            if (BodyMassIndex > 0)
            {
                var sc = new SnomedCode
                {
                    Title = BodyMassIndexCode.Title,
                    Term = BodyMassIndexCode.Term,
                    Code = BodyMassIndexCode.Code,
                    Value = $"{BodyMassIndex}",
                    Units = BodyMassIndexCode.Units,
                };

                consultation[ConsultationHeaders.Examination].Add(sc);
            }

            if (AdviceAboutWeight)
            {
                var sc = new SnomedCode
                {
                    Title = AdviceAboutWeightCode.Title,
                    Term = AdviceAboutWeightCode.Term,
                    Code = AdviceAboutWeightCode.Code,
                };

                if (!string.IsNullOrWhiteSpace(AdviceAboutWeightNotes))
                {
                    // A fixed prefix goes before the user's notes. Without notes, no descriptive
                    // text is set and the prefix does not appear.
                    sc.DescriptiveText = "Very Brief Advice about weight: " + AdviceAboutWeightNotes;
                }

                consultation[ConsultationHeaders.Additional].Add(sc);
            }

            if (ExerciseOnReferral.IsValid())
            {
                SnomedCode sc = new()
                {
                    Title = ExerciseOnReferral.Title,
                    Term = ExerciseOnReferral.Term,
                    Code = ExerciseOnReferral.Code,
                };

                if (!string.IsNullOrWhiteSpace(ExerciseOnReferralNotes))
                {
                    sc.DescriptiveText = ExerciseOnReferralNotes;
                }

                consultation[ConsultationHeaders.Additional].Add(sc);
            }

            // Same code as the health walks entry further down, but this one goes to Additional,
            // and its notes carry no prefix.
            if (RecommendedWalks)
            {
                var sc = new SnomedCode
                {
                    Title = RecommendedWalksCode.Title,
                    Term = RecommendedWalksCode.Term,
                    Code = RecommendedWalksCode.Code,
                };

                if (!string.IsNullOrWhiteSpace(RecommendedWalksNotes))
                {
                    sc.DescriptiveText = RecommendedWalksNotes;
                }

                consultation[ConsultationHeaders.Additional].Add(sc);
            }

            // First of the Assessment entries. The AUDIT item entries are appended to the same
            // list after the smoking and alcohol blocks.
            if (WorkPhysicalActivity.IsValid())
            {
                SnomedCode sc = new()
                {
                    Title = WorkPhysicalActivity.Title,
                    Term = WorkPhysicalActivity.Term,
                    Code = WorkPhysicalActivity.Code,
                };

                if (!string.IsNullOrWhiteSpace(WorkPhysicalActivityNotes))
                {
                    sc.DescriptiveText = WorkPhysicalActivityNotes;
                }

                consultation[ConsultationHeaders.Assessment].Add(sc);
            }

            if (PhysicalExerciseHours.IsValid())
            {
                SnomedCode sc = new()
                {
                    Title = PhysicalExerciseHours.Title,
                    Term = PhysicalExerciseHours.Term,
                    Code = PhysicalExerciseHours.Code,
                };

                if (!string.IsNullOrWhiteSpace(PhysicalExerciseHoursNotes))
                {
                    sc.DescriptiveText = PhysicalExerciseHoursNotes;
                }

                consultation[ConsultationHeaders.Assessment].Add(sc);
            }

            if (CyclingHours.IsValid())
            {
                SnomedCode sc = new()
                {
                    Title = CyclingHours.Title,
                    Term = CyclingHours.Term,
                    Code = CyclingHours.Code,
                };

                if (!string.IsNullOrWhiteSpace(CyclingHoursNotes))
                {
                    sc.DescriptiveText = CyclingHoursNotes;
                }

                consultation[ConsultationHeaders.Assessment].Add(sc);
            }

            if (WalkingHours.IsValid())
            {
                SnomedCode sc = new()
                {
                    Title = WalkingHours.Title,
                    Term = WalkingHours.Term,
                    Code = WalkingHours.Code,
                };

                if (!string.IsNullOrWhiteSpace(WalkingHoursNotes))
                {
                    sc.DescriptiveText = WalkingHoursNotes;
                }

                consultation[ConsultationHeaders.Assessment].Add(sc);
            }

            if (HouseworkChildcareHours.IsValid())
            {
                SnomedCode sc = new()
                {
                    Title = HouseworkChildcareHours.Title,
                    Term = HouseworkChildcareHours.Term,
                    Code = HouseworkChildcareHours.Code,
                };

                if (!string.IsNullOrWhiteSpace(HouseworkChildcareHoursNotes))
                {
                    sc.DescriptiveText = HouseworkChildcareHoursNotes;
                }

                consultation[ConsultationHeaders.Assessment].Add(sc);
            }

            if (GardeningDiyHours.IsValid())
            {
                SnomedCode sc = new()
                {
                    Title = GardeningDiyHours.Title,
                    Term = GardeningDiyHours.Term,
                    Code = GardeningDiyHours.Code
                };

                if (!string.IsNullOrWhiteSpace(GardeningDiyHoursNotes))
                {
                    sc.DescriptiveText = GardeningDiyHoursNotes;
                }

                consultation[ConsultationHeaders.Assessment].Add(sc);
            }

            if (WalkingPace.IsValid())
            {
                var sc = new SnomedCode
                {
                    Title = WalkingPace.Title,
                    Term = WalkingPace.Term,
                    Code = WalkingPace.Code
                };
                if (!string.IsNullOrWhiteSpace(WalkingPaceNotes))
                {
                    sc.DescriptiveText = WalkingPaceNotes;
                }

                consultation[ConsultationHeaders.Assessment].Add(sc);
            }

            if (PhysicalActivityIndex.IsValid())
            {
                // Added by reference, like NoRelevantFamilyHistory.
                consultation[ConsultationHeaders.Examination].Add(PhysicalActivityIndex);
            }

            if (BriefInterventionPhysicalActivity)
            {
                var sc = new SnomedCode
                {
                    Title = BriefInterventionPhysicalActivityCode.Title,
                    Term = BriefInterventionPhysicalActivityCode.Term,
                    Code = BriefInterventionPhysicalActivityCode.Code,
                };

                if (!string.IsNullOrWhiteSpace(BriefInterventionPhysicalActivityNotes))
                {
                    sc.DescriptiveText = BriefInterventionPhysicalActivityNotes;
                }

                consultation[ConsultationHeaders.Additional].Add(sc);
            }

            if (ExerciseReferralPhysicalActivity.IsValid())
            {
                SnomedCode sc = new()
                {
                    Title = ExerciseReferralPhysicalActivity.Title,
                    Term = ExerciseReferralPhysicalActivity.Term,
                    Code = ExerciseReferralPhysicalActivity.Code,
                };

                if (!string.IsNullOrWhiteSpace(ExerciseReferralPhysicalActivityNotes))
                {
                    sc.DescriptiveText = ExerciseReferralPhysicalActivityNotes;
                }

                consultation[ConsultationHeaders.Additional].Add(sc);
            }

            // Goes to Social ahead of the smoking entries that share that section.
            if (RecommendHealthWalksPhysicalActivity)
            {
                var sc = new SnomedCode
                {
                    Title = RecommendHealthWalksPhysicalActivityCode.Title,
                    Term = RecommendHealthWalksPhysicalActivityCode.Term,
                    Code = RecommendHealthWalksPhysicalActivityCode.Code,
                };

                if (RecommendHealthWalksPhysicalActivityDate != null) { sc.AssignedDate = RecommendHealthWalksPhysicalActivityDate.Value.ToString(DATEFORMAT_PATTERN); }
                // A fixed prefix goes before the notes, and only when notes are present.
                if (!string.IsNullOrWhiteSpace(RecommendHealthWalksPhysicalActivityNotes)) { sc.DescriptiveText = "Recommend Harrow Walks: " + RecommendHealthWalksPhysicalActivityNotes; }

                consultation[ConsultationHeaders.Social].Add(sc);
            }


            if (CurrentSmokingStatus.IsValid())
            {
                var sc = new SnomedCode
                {
                    Title = CurrentSmokingStatus.Title,
                    Term = CurrentSmokingStatus.Term,
                    Code = CurrentSmokingStatus.Code,
                };

                // The numeric value and its unit are attached only for pipe or cigarette statuses.
                // For other statuses, CurrentSmokingStatusValue is ignored even if set.
                if (ShowCurrentSmokingStatusValue)
                {
                    // Example: a title containing "Cigarette smoker", a value of 10 and no stored
                    // unit give Value "10" and Units "/day". With a stored unit of "/week", that
                    // stored unit is used instead.
                    sc.Value = $"{CurrentSmokingStatusValue}";
                    // Uses the property, not the field, so an empty stored unit becomes the
                    // title-derived one.
                    sc.Units = CurrentSmokingStatusUnits;
                }

                // Date and notes are attached for every valid status, whether or not a value is
                // shown.
                if (CurrentSmokingStatusDate != null) { sc.AssignedDate = CurrentSmokingStatusDate.Value.ToString(DATEFORMAT_PATTERN); }
                if (!string.IsNullOrWhiteSpace(CurrentSmokingStatusNotes)) { sc.DescriptiveText = CurrentSmokingStatusNotes; }

                consultation[ConsultationHeaders.Social].Add(sc);
            }

            if (ReadyToStop.IsValid())
            {
                var sc = new SnomedCode
                {
                    Title = ReadyToStop.Title,
                    Term = ReadyToStop.Term,
                    Code = ReadyToStop.Code,
                };

                if (ReadyToStopDate != null) { sc.AssignedDate = ReadyToStopDate.Value.ToString(DATEFORMAT_PATTERN); }
                if (!string.IsNullOrWhiteSpace(ReadyToStopNotes)) { sc.DescriptiveText = ReadyToStopNotes; }

                consultation[ConsultationHeaders.Social].Add(sc);
            }

            if (SmokingCessationAdvice)
            {
                var sc = new SnomedCode
                {
                    Title = SmokingCessationAdviceCode.Title,
                    Term = SmokingCessationAdviceCode.Term,
                    Code = SmokingCessationAdviceCode.Code,
                };
                consultation[ConsultationHeaders.Additional].Add(sc);
            }

            if (ReferralSmokingCessation.IsValid())
            {
                var sc = new SnomedCode
                {
                    Title = ReferralSmokingCessation.Title,
                    Term = ReferralSmokingCessation.Term,
                    Code = ReferralSmokingCessation.Code,
                };

                if (ReferralSmokingCessationDate != null) { sc.AssignedDate = ReferralSmokingCessationDate.Value.ToString(DATEFORMAT_PATTERN); }
                if (!string.IsNullOrWhiteSpace(ReferralSmokingCessationNotes)) { sc.DescriptiveText = ReferralSmokingCessationNotes; }

                consultation[ConsultationHeaders.Additional].Add(sc);
            }

            if (NicotineReplacement.IsValid())
            {
                var sc = new SnomedCode
                {
                    Title = NicotineReplacement.Title,
                    Term = NicotineReplacement.Term,
                    Code = NicotineReplacement.Code,
                };

                if (NicotineReplacementDate != null) { sc.AssignedDate = NicotineReplacementDate.Value.ToString(DATEFORMAT_PATTERN); }
                if (!string.IsNullOrWhiteSpace(NicotineReplacementNotes)) { sc.DescriptiveText = NicotineReplacementNotes; }

                consultation[ConsultationHeaders.Social].Add(sc);
            }

            // A value of 0 is not written, so zero consumption is recorded only by the Teetotaller
            // code.
            if (AlcoholConsumption > 0)
            {
                // Example: 14 with no stored unit gives Value "14" and Units "U/week". The unit
                // comes from the property's fallback, not from AlcoholConsumptionCode.
                var sc = new SnomedCode
                {
                    Title = AlcoholConsumptionCode.Title,
                    Term = AlcoholConsumptionCode.Term,
                    Code = AlcoholConsumptionCode.Code,
                    Value = $"{AlcoholConsumption}",
                    Units = AlcoholConsumptionUnits,
                };
                if (!string.IsNullOrWhiteSpace(AlcoholConsumptionNotes)) { sc.DescriptiveText = AlcoholConsumptionNotes; }

                consultation[ConsultationHeaders.Additional].Add(sc);
            }

            if (Teetotaller)
            {
                var sc = new SnomedCode
                {
                    Title = TeetotallerCode.Title,
                    Term = TeetotallerCode.Term,
                    Code = TeetotallerCode.Code,
                };
                consultation[ConsultationHeaders.Additional].Add(sc);
            }

            // The test is above -1 so that an answer of 0 still produces an entry. Each item is
            // shown out of 4.
            if(AuditCFrequency > -1)
            {
                // Each AUDIT item writes its title, term and code inline rather than reading them
                // from a code property. Example: a frequency answer of 0 gives Value "0" and Units
                // " / 4", including the leading space.
                SnomedCode sc = new()
                {
                    Title = "AUDIT-C score - frequency of drinking alcohol",
                    Term = "AUDIT-C score - frequency of drinking alcohol",
                    Code = "1899511000006111",
                    Value = $"{AuditCFrequency}",
                    Units = " / 4",
                };

                consultation[ConsultationHeaders.Assessment].Add(sc);
            }

            if (AuditCUnits > -1)
            {
                var sc = new SnomedCode
                {
                    Title = "AUDIT-C score - units of alcohol drunk on a typical day",
                    Term = "AUDIT-C score - units of alcohol drunk on a typical day",
                    Code = "1899521000006115",
                    Value = $"{AuditCUnits}",
                    Units = " / 4",
                };

                consultation[ConsultationHeaders.Assessment].Add(sc);
            }

            if (AuditCBinge > -1)
            {
                var sc = new SnomedCode
                {
                    Title = "AUDIT-C score-freq drunk 6+units (fem)/8+units (male) last yr",
                    Term = "AUDIT-C score-freq drunk 6+units (fem)/8+units (male) last yr",
                    Code = "1899531000006117",
                    Value = $"{AuditCBinge}",
                    Units = " / 4",
                };

                consultation[ConsultationHeaders.Assessment].Add(sc);
            }

            // From here on the items use the full AUDIT titles and codes. They still go to
            // Assessment and are still shown out of 4.
            if (AuditQ4UnableToStop > -1)
            {
                var sc = new SnomedCode
                {
                    Title = "AUDIT score-freq unable to stop drinking when started in last yr",
                    Term = "AUDIT score-freq unable to stop drinking when started in last yr",
                    Code = "1899441000006114",
                    Value = $"{AuditQ4UnableToStop}",
                    Units = " / 4",
                };

                consultation[ConsultationHeaders.Assessment].Add(sc);
            }

            if (AuditQ5FailedExpectations > -1)
            {
                var sc = new SnomedCode
                {
                    Title = "AUDIT score-freq of failing to do what was expected in last year",
                    Term = "AUDIT score-freq of failing to do what was expected in last year",
                    Code = "1899451000006111",
                    Value = $"{AuditQ5FailedExpectations}",
                    Units = " / 4",
                };

                consultation[ConsultationHeaders.Assessment].Add(sc);
            }

            if (AuditQ6MorningDrink > -1)
            {
                var sc = new SnomedCode
                {
                    Title = "AUDIT score - freq needs morning alcoholic drink in last year",
                    Term = "AUDIT score - freq needs morning alcoholic drink in last year",
                    Code = "1899461000006113",
                    Value = $"{AuditQ6MorningDrink}",
                    Units = " / 4",
                };

                consultation[ConsultationHeaders.Assessment].Add(sc);
            }

            if (AuditQ7GuiltRemorse > -1)
            {
                var sc = new SnomedCode
                {
                    Title = "AUDIT score-freq of guilt or remorse after drinking in last year",
                    Term = "AUDIT score-freq of guilt or remorse after drinking in last year",
                    Code = "1899471000006118",
                    Value = $"{AuditQ7GuiltRemorse}",
                    Units = " / 4",
                };

                consultation[ConsultationHeaders.Assessment].Add(sc);
            }

            if (AuditQ8UnableToRemember > -1)
            {
                var sc = new SnomedCode
                {
                    Title = "AUDIT score - freq unable to remember previous night in last yr",
                    Term = "AUDIT score - freq unable to remember previous night in last yr",
                    Code = "1899481000006115",
                    Value = $"{AuditQ8UnableToRemember}",
                    Units = " / 4",
                };

                consultation[ConsultationHeaders.Assessment].Add(sc);
            }

            if (AuditQ9Injury > -1)
            {
                var sc = new SnomedCode
                {
                    Title = "AUDIT score - injury to self/other as a result of drinking",
                    Term = "AUDIT score - injury to self/other as a result of drinking",
                    Code = "1899491000006117",
                    Value = $"{AuditQ9Injury}",
                    Units = " / 4",
                };

                consultation[ConsultationHeaders.Assessment].Add(sc);
            }

            if (AuditQ10OthersConcerned > -1)
            {
                var sc = new SnomedCode
                {
                    Title = "AUDIT score - others concerned about drinking/suggest cut down",
                    Term = "AUDIT score - others concerned about drinking/suggest cut down",
                    Code = "1899501000006113",
                    Value = $"{AuditQ10OthersConcerned}",
                    Units = " / 4",
                };

                consultation[ConsultationHeaders.Assessment].Add(sc);
            }

            // The test is above 0, so both "not scored" (-1) and a true 0 leave the total out. It
            // is shown out of 12.
            if (AuditCScore > 0)
            {
                // Example: a score of 5 gives Value "5" and Units " / 12" in the Result section. A
                // score of 0 writes nothing.
                var sc = new SnomedCode
                {
                    Title = AuditCScoreCode.Title,
                    Term = AuditCScoreCode.Term,
                    Code = AuditCScoreCode.Code,
                    Value = $"{AuditCScore}",
                    Units = " / 12",
                };

                consultation[ConsultationHeaders.Result].Add(sc);
            }

            // Same rule as the AUDIT-C total. It is shown out of 40.
            if (FullAuditScore > 0)
            {
                var sc = new SnomedCode
                {
                    Title = FullAuditScoreCode.Title,
                    Term = FullAuditScoreCode.Term,
                    Code = FullAuditScoreCode.Code,
                    Value = $"{FullAuditScore}",
                    Units = " / 40",
                };

                consultation[ConsultationHeaders.Result].Add(sc);
            }

            if (DementiaMemoryClinicsDiscussed)
            {
                var sc = new SnomedCode
                {
                    Title = DementiaMemoryClinicsDiscussedCode.Title,
                    Term = DementiaMemoryClinicsDiscussedCode.Term,
                    Code = DementiaMemoryClinicsDiscussedCode.Code,
                };

                if (!string.IsNullOrWhiteSpace(DementiaMemoryClinicsDiscussedNotes)) { sc.DescriptiveText = DementiaMemoryClinicsDiscussedNotes; }

                consultation[ConsultationHeaders.Additional].Add(sc);
            }

            return consultation;
        }


        /// <summary>
        /// Maps free-text ethnicity to a coded entry. The map is rebuilt on every call. Entries set
        /// only Title and Code, so the result has no Term.
        /// </summary>
        private SnomedCode MatchEthnicityToSnomedCode(string patientEthnicity)
        {
            // The comparer makes the exact lookup ignore case, so "asian or asian british: indian"
            // finds the Indian entry.
            var ethnicityMap = new Dictionary<string, SnomedCode>(StringComparer.OrdinalIgnoreCase)
            {
                {
                    "White: English or Welsh or Scottish or Northern Irish or British",
                    new SnomedCode()
                    {
                        Title = "White: English or Welsh or Scottish or Northern Irish or British - England and Wales ethnic category 2011 census",
                        Code = "1968051000006116"
                    }
                },
                {
                "White: any other White background",
                new SnomedCode()
                {
                    Title = "White: any other White background - England and Wales ethnic category 2011 census",
                    Code = "1968081000006112"
                }
                },
                {
                "Asian or Asian British: Indian",
                new SnomedCode()
                {
                    Title = "Asian or Asian British: Indian - England and Wales ethnic category 2011 census",
                    Code = "1968131000006112"
                    }
                },
                {
                "Asian or Asian British: Pakistani",
                new SnomedCode()
                {
                    Title = "Asian or Asian British: Pakistani - England and Wales ethnic category 2011 census",
                    Code = "1968141000006119"
                    }
                },
                {
                "Asian or Asian British: Bangladeshi",
                new SnomedCode()
                    {
                    Title = "Asian or Asian British: Bangladeshi - England and Wales ethnic category 2011 census",
                    Code = "1968151000006117"
                    }
                },
                {
                "Asian or Asian British: Chinese",
                new SnomedCode()
                {
                    Title = "Asian or Asian British: Chinese - England and Wales ethnic category 2011 census",
                    Code = "1968161000006115"
                }
                },
                {
                "Asian or Asian British: any other Asian background",
                new SnomedCode()
                {
                    Title = "Asian or Asian British: any other Asian background - England and Wales ethnic category 2011 census",
                    Code = "1968171000006110"
                }
                },
                {
                "Black or African or Caribbean or Black British: Caribbean",
                new SnomedCode()
                {
                    Title = "Black or African or Caribbean or Black British: Caribbean - England and Wales ethnic category 2011 census",
                    Code = "1968191000006111"
                    }
                },
                {
                "Black or African or Caribbean or Black British: African",
                new SnomedCode()
                {
                    Title = "Black or African or Caribbean or Black British: African - England and Wales ethnic category 2011 census",
                    Code = "1968181000006113"
                    }
                },
                {
                "Black or African or Caribbean or Black British: other Black or African or Caribbean background",
                new SnomedCode()
                    {
                    Title = "Black or African or Caribbean or Black British: other Black or African or Caribbean background - England and Wales ethnic category 2011 census",
                    Code = "1968201000006114"
                    }
                },
                {
                "Mixed multiple ethnic groups: any other Mixed or multiple ethnic background",
                new SnomedCode()
                {
                    Title = "Mixed multiple ethnic groups: any other Mixed or multiple ethnic background - England and Wales ethnic category 2011 census",
                    Code = "1968121000006114"
                    }
                },
                {
                "Other ethnic group: Arab",
                new SnomedCode()
                {
                    Title = "Other ethnic group: Arab - England and Wales ethnic category 2011 census",
                    Code = "1968211000006112"
                }
                },
                {
                "Other ethnic group: any other ethnic group",
                new SnomedCode()
                {
                    Title = "Other ethnic group: any other ethnic group - England and Wales ethnic category 2011 census",
                    Code = "1968221000006116"
                }
                }
            };

            // An exact match, ignoring case, is tried first. This keeps a full category name from
            // being caught by a shorter key in the substring pass.
            if (ethnicityMap.TryGetValue(patientEthnicity, out var matchedCode))
                return matchedCode;

            // The fallback takes the first entry where either string contains the other. For a
            // short input, the result depends on enumeration order. Example: "Asian" is contained
            // in every Asian key and returns the first one enumerated.
            foreach (var pair in ethnicityMap)
            {
                // Example: "Other ethnic group: Arab (self-described)" contains the Arab key, and
                // no other key matches either way, so the Arab entry is returned whatever the
                // order. The caller passes only non-empty text; an empty string would be contained
                // in every key.
                if (patientEthnicity.Contains(pair.Key, StringComparison.OrdinalIgnoreCase) ||
                    pair.Key.Contains(patientEthnicity, StringComparison.OrdinalIgnoreCase))
                {
                    // The returned object comes from this call's map, so it is not shared with any
                    // other result.
                    return pair.Value;
                }
            }

            // With no match, the result is an empty code. It fails IsValid, so ethnicity is left
            // out of the record.
            return new SnomedCode();
        }


    }
}
