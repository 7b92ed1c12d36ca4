/*
 * Builds randomised, fictional model objects for sample patients, staff users, SNOMED entries and
 * the sections of a health check, all drawing from one static generator. CreateSnomedCode is the
 * shared building block: the invite, information, examination and management factories call it for
 * each coded field, so every such field is a fresh, independent random entry.
 * CreateHealthCheckInformation builds on CreatePatient when no patient is passed and then runs the
 * information's BMI step on the result. No call order is needed; calls share only the generator,
 * so each draw shifts the values later calls receive.
 */
using VelraTix.Core.Models;

namespace VelraTix.Core.Helpers;

/// <summary>
/// Builds randomised sample patients, staff and health-check records; every value is fictional and
/// changes on each call.
/// </summary>
public static class DummyDataHelper
{
    /// <summary>
    /// One shared generator for every factory method; Random is not thread-safe, so concurrent
    /// callers can corrupt its state.
    /// </summary>
    private static readonly Random Random = new();

    /// <summary>
    /// Returns a patient with random identity, contact and address details plus a fixed medication
    /// list, two fixed problems and two blood pressure readings.
    /// </summary>
    public static Patient CreatePatient()
    {
        // Ten first names against ten surnames give 100 possible name pairs; the chosen pair also
        // feeds the email address below.
        string[] firstNames = ["Sarah", "Michael", "Liam", "Emma", "Noah", "Olivia", "Charlotte", "James", "Amelia", "Ethan"];

        // This pool is drawn from a second time for the GP, independently of the patient, so a
        // patient can share a surname with their GP.
        string[] lastNames = ["Johnson", "Smith", "Williams", "Brown", "Taylor", "Anderson", "Davies", "Wilson", "Evans", "Clark"];

        // Council, city and street are each drawn separately, so the address need not agree with
        // the council (for example a Durham council with a London city).
        string[] councils =
            ["Cambridge City", "Leeds", "Manchester", "Bristol", "Durham", "Nottingham", "Liverpool", "Sheffield"];
        string[] ethnicities = ["White British", "Black African", "Asian Indian", "Mixed", "Other"];
        // Cities overlap the council list only in part, so a matching council and city pair is
        // chance, not a rule.
        string[] cities = ["London", "Liverpool", "Birmingham", "Glasgow", "Leeds", "Manchester", "Bristol"];
        string[] streetNames = ["Oak", "Maple", "High", "King", "Church", "Queen", "Station", "Park", "Victoria", "Elm"];

        // Picked once and reused, so FirstName and the lower-cased email prefix always match (for
        // example "Emma" gives "emma.").
        string firstName = firstNames[Random.Next(firstNames.Length)];
        // Held in a variable for the same reason: the surname must appear both in LastName and in
        // the email.
        string lastName = lastNames[Random.Next(lastNames.Length)];


        // Random.Next upper bounds are exclusive: birth years run 1950 to 2009 and days 1 to 27,
        // so every month yields a valid date, including February.
        var patient = new Patient
        {
            FirstName = firstName,
            LastName = lastName,
            DateOfBirth = new DateTime(Random.Next(1950, 2010), Random.Next(1, 13), Random.Next(1, 28)).ToString("dd/MM/yyyy"),
            Gender = new[] { "M", "F", "U" }[Random.Next(3)],
            Ethnicity = ethnicities[Random.Next(ethnicities.Length)],
            NHSNumber = Random.NextInt64(1000000000, 10000000000).ToString(),
            GP = "Dr. " + lastNames[Random.Next(lastNames.Length)],
            Council = councils[Random.Next(councils.Length)],
            Email = $"{firstName.ToLower()}.{lastName.ToLower()}{Random.Next(10, 99)}@example.com",
            PhoneNumber = $"07{Random.Next(100000000, 999999999)}",
            WorkNumber = $"020{Random.Next(1000000, 9999999)}",
            AlternateNumber = $"079{Random.Next(10000000, 99999999)}",
            AddressLine1 = $"{Random.Next(1, 200)} {streetNames[Random.Next(streetNames.Length)]} Street",
            City = cities[Random.Next(cities.Length)],
            PostCode = $"{(char)Random.Next(65, 90)}{(char)Random.Next(65, 90)}{Random.Next(1, 10)} {Random.Next(1, 10)}{(char)Random.Next(65, 90)}{(char)Random.Next(65, 90)}",
            SmsConsent = Random.Next(2) == 1,
            Medication =
            [
                "Atorvastatin 20mg",
                "Ramipril 5mg",
                "Metformin 500mg"
            ],
            Problems =
            [
                new SnomedCode
                {
                    // The problem codes and terms match entries in CreateSnomedCode, so sample
                    // data stays consistent across the factories.
                    Code = "44054006",
                    Term = "Diabetes mellitus",
                    AssignedDate = DateTime.Now.ToString()
                },
                new SnomedCode
                {
                    Code = "38341003",
                    Term = "Hypertension",
                    AssignedDate = DateTime.Now.ToString()
                }
            ],
            ExaminationResults = []
        };

        // Systolic falls in 100 to 159 and diastolic in 60 to 99, so a pair such as 158/61 can
        // occur; the two are drawn independently.
        var systolic = $"{Random.Next(100, 160)}";
        // One constant serves both readings, so systolic and diastolic always carry the same units
        // and the same Title format.
        const string units = "mmHg";
        // Title joins value and units, for example "142 mmHg", so it must be rebuilt if either
        // changes.
        patient.ExaminationResults.Add(new SnomedCode
        {
            Code = "271649006",
            Term = "Systolic blood pressure",
            AssignedDate = DateTime.Now.ToString(),
            Value = systolic,
            Units = units,
            Title = $"{systolic} {units}"
        });

        // ExaminationResults starts empty in the initialiser, so after this second Add the list
        // holds exactly two entries: systolic at index 0 and diastolic at index 1.
        var diastolic = $"{Random.Next(60, 100)}";
        patient.ExaminationResults.Add(new SnomedCode
        {
            Code = "271650006",
            Term = "Diastolic blood pressure",
            AssignedDate = DateTime.Now.ToString(),
            Value = diastolic,
            Units = units,
            Title = $"{diastolic} {units}"
        });
        
        // The returned patient always has the same three medications, the same two problems, two
        // readings and a fresh AssignedDate taken from the clock at creation.
        return patient;
    }

    /// <summary>
    /// Returns an item with a fixed all-zero identifier and no further data.
    /// </summary>
    public static HealthCheckItem CreateHealthCheckItem()
    {
        // Every call builds a new instance with the same identifier, so items from this method
        // can't be told apart by that value.
        return new HealthCheckItem("0000000000", null, null);
    }

    /// <summary>
    /// Builds invite records from random notes and randomly chosen SNOMED entries.
    /// </summary>
    public static HealthCheckInvites CreateHealthCheckInvites()
    {
        // Six invite notes serve two fields through separate draws, so InvitesRecordingNotes and
        // HealthCheckStartedNotes may be equal or differ.
        string[] invites =
        [
            "Invitation sent via SMS",
            "Invitation sent by post",
            "Follow-up required",
            "Patient booked for initial screening",
            "Attended outreach event",
            "Declined due to prior check"
        ];

        // Only ConsultationTypeNotes draws from this list; the note is chosen independently of the
        // ConsultationType code it sits beside.
        string[] consultationNotes =
        [
            "Initial consultation with nurse practitioner",
            "Follow-up consultation with GP",
            "Telephone consultation",
            "Video consultation session",
            "Routine review"
        ];

        // HealthCheckStartedNotes draws from the invite list, not the consultation notes.
        var invite = new HealthCheckInvites
        {
            InvitesRecording = CreateSnomedCode(),
            InvitesRecordingNotes = invites[Random.Next(invites.Length)],
            HealthCheckStarted = Random.Next(2) == 1,
            HealthCheckStartedNotes = invites[Random.Next(invites.Length)],
            ConsultationType = CreateSnomedCode(),
            ConsultationTypeNotes = consultationNotes[Random.Next(consultationNotes.Length)],
            HealthCheckAdmin = CreateSnomedCode()
        };

        // CreateSnomedCode always sets a Title from its sample table, so these fallbacks apply
        // only if that table gains an entry without one.
        if (string.IsNullOrWhiteSpace(invite.InvitesRecording.Title))
        {
            // Only Title, Term and Code are replaced here; Value, Units, Comparator and the other
            // random fields from CreateSnomedCode are kept as drawn.
            invite.InvitesRecording.Title = "Patient invited for NHS Health Check";
            invite.InvitesRecording.Term = "NHS Health Check invitation";
            invite.InvitesRecording.Code = "185900000";
        }

        // Same fallback rule for the consultation entry; each of the three checks is independent,
        // so any mix of them can apply.
        if (string.IsNullOrWhiteSpace(invite.ConsultationType.Title))
        {
            invite.ConsultationType.Title = "General medical examination";
            invite.ConsultationType.Term = "Consultation: general health assessment";
            invite.ConsultationType.Code = "394702006";
        }

        // The admin entry gets its own fallback triple; like the others, it keeps the rest of its
        // random fields.
        if (string.IsNullOrWhiteSpace(invite.HealthCheckAdmin.Title))
        {
            invite.HealthCheckAdmin.Title = "Health check administration record";
            invite.HealthCheckAdmin.Term = "Administrative entry for NHS Health Check";
            invite.HealthCheckAdmin.Code = "417981005";
        }
        
        // The three coded fields come from three separate CreateSnomedCode calls, so they are
        // distinct objects with their own random values.
        return invite;
    }

    /// <summary>
    /// Picks one sample SNOMED entry and fills the optional fields at random, so Value, Units and
    /// CVT3Code may each be null.
    /// </summary>
    public static SnomedCode CreateSnomedCode()
    {
        (string Code, string Term, string Title)[] snomedSamples =
        [
            ("44054006", "Diabetes mellitus", "Diabetes mellitus (disorder)"),
            ("38341003", "Hypertension", "Hypertensive disorder (disorder)"),
            ("271649006", "Systolic blood pressure", "Systolic blood pressure (observable entity)"),
            ("271650006", "Diastolic blood pressure", "Diastolic blood pressure (observable entity)"),
            ("102630002", "Body mass index", "Body mass index (observable entity)"),
            ("248152002", "Smoking status", "Smoking status (finding)"),
            ("27113001", "Obesity", "Obesity (disorder)"),
            ("1240751000000100", "NHS Health Check", "NHS Health Check (procedure)"),
            ("391136001", "Cholesterol measurement", "Cholesterol measurement (procedure)")
        ];

        // Random.Next(9) returns 0 to 8, so each of the nine sample entries is equally likely and
        // one index can't fall outside the table.
        var selection = snomedSamples[Random.Next(snomedSamples.Length)];

        // Optional fields are drawn independently of the chosen entry. Value is 80 to 199 or null,
        // each half the time. Units takes "mmHg" when the first draw is 0 (half), otherwise a
        // second draw gives "kg/m²" or null (a quarter each), so "Obesity" with "mmHg" can occur.
        // Comparator is never null. ProblemUID uses the "N" format: 32 hex digits without hyphens.
        // CVT3Code, when set, runs from C1000 to C9998 because the upper bound is exclusive.
        var snomed = new SnomedCode
        {
            Code = selection.Code,
            Term = selection.Term,
            Title = selection.Title,
            Value = Random.Next(2) == 0 ? $"{Random.Next(80, 200)}" : null,
            Units = Random.Next(2) == 0 ? "mmHg" : Random.Next(2) == 1 ? "kg/m²" : null,
            Comparator = Random.Next(2) == 0 ? ">" : "<",
            ProblemUID = Guid.NewGuid().ToString("N"),
            ProblemSeverity = new[] { "Mild", "Moderate", "Severe" }[Random.Next(3)],
            CVT3Code = Random.Next(2) == 0 ? $"C{Random.Next(1000, 9999)}" : null,
            IsSelected = Random.Next(2) == 1
        };

        // A new object is returned on every call, so callers can change it without affecting other
        // records.
        return snomed;
    }

    /// <summary>
    /// Reuses the given patient so related records can share one person; with no argument, a new
    /// random patient is created.
    /// </summary>
    public static HealthCheckInformation CreateHealthCheckInformation(Patient? patient = null)
    {
        // A new patient is made only when the argument is null; a supplied patient is passed on to
        // the constructor by this method without change, so several records can refer to one
        // person.
        patient ??= CreatePatient();

        // Each family-history list holds one code or none, decided by a fresh draw per list.
        var info = new HealthCheckInformation(patient)
        {
            // ✅ Family & Medical History
            IHD1stDegree = CreateSnomedCode(),
            IHD1stDegreeFH = Random.Next(2) == 1 ? [CreateSnomedCode()] : [],

            IHDAddtional = CreateSnomedCode(),
            IHDAdditionalFH = Random.Next(2) == 1 ? [CreateSnomedCode()] : [],

            DiabetesMelitus = CreateSnomedCode(),
            DiabetesMelitusFH = Random.Next(2) == 1 ? [CreateSnomedCode()] : [],
            DiabetesMelitusNotes = Random.Next(2) == 0 ? "Family history noted." : "No family history reported.",

            FamilialHypercholesterolaemia = Random.Next(2) == 1,
            FamilialHypercholesterolaemiaDate =
                DateTime.Now.AddDays(-Random.Next(30, 4000)),
            FamilialHypercholesterolaemiaNotes = "Family member affected",
            FamilialHypercholesterolaemiaFH = Random.Next(2) == 1 ? [CreateSnomedCode()] : [],

            NoRelevantFamilyHistory = Random.Next(2) == 1
                ? CreateSnomedCode()
                : new SnomedCode(),

            // ✅ Lifestyle & Exercise
            Height = Random.Next(150, 190),
            Weight = Random.Next(55, 110),
            WasitCircumference = Random.Next(60, 110),
            AdviceAboutWeight = Random.Next(2) == 1,
            AdviceAboutWeightNotes = "Discussed weight management options",
            ExerciseOnReferral = CreateSnomedCode(),
            ExerciseOnReferralNotes = "Encouraged to attend local fitness program",
            RecommendedWalks = Random.Next(2) == 1,
            RecommendedWalksNotes = "Referred to walking group",
            WorkPhysicalActivity = CreateSnomedCode(),
            WorkPhysicalActivityNotes = "Moderate physical activity at work",
            PhysicalExerciseHours = CreateSnomedCode(),
            PhysicalExerciseHoursNotes = $"{Random.Next(2, 6)} hours per week",
            CyclingHours = CreateSnomedCode(),
            CyclingHoursNotes = $"{Random.Next(0, 4)} hours per week",
            WalkingHours = CreateSnomedCode(),
            WalkingHoursNotes = $"{Random.Next(1, 7)} hours per week",
            HouseworkChildcareHours = CreateSnomedCode(),
            HouseworkChildcareHoursNotes = $"{Random.Next(3, 10)} hours per week",
            GardeningDiyHours = CreateSnomedCode(),
            GardeningDiyHoursNotes = $"{Random.Next(0, 5)} hours per week",
            WalkingPace = CreateSnomedCode(),
            WalkingPaceNotes = new[] { "Slow", "Brisk", "Moderate" }[Random.Next(3)],
            PhysicalActivityIndex = CreateSnomedCode(),

            // ✅ Physical Activity Pathways
            BriefInterventionPhysicalActivity = Random.Next(2) == 1,
            BriefInterventionPhysicalActivityNotes = "Provided guidance on daily steps",
            ExerciseReferralPhysicalActivity = CreateSnomedCode(),
            ExerciseReferralPhysicalActivityNotes = "Joined exercise referral scheme",
            RecommendHealthWalksPhysicalActivity = Random.Next(2) == 1,
            RecommendHealthWalksPhysicalActivityNotes = "Encouraged participation in community walks",

            // ✅ Smoking Cessation
            CurrentSmokingStatus = CreateSnomedCode(),
            ReadyToStop = CreateSnomedCode(),
            SmokingCessationAdvice = Random.Next(2) == 1,
            ReferralSmokingCessation = CreateSnomedCode(),
            NicotineReplacement = CreateSnomedCode(),

            // ✅ Alcohol & AUDIT-C
            AlcoholConsumption = Random.Next(5, 25),
            AlcoholConsumptionNotes = "Moderate drinker",
            Teetotaller = Random.Next(5) == 0,
            AuditCFrequency = Random.Next(0, 4),
            AuditCUnits = Random.Next(0, 4),
            AuditCBinge = Random.Next(0, 4),
            AuditCScore = Random.Next(0, 12),
            FullAuditScore = Random.Next(0, 40),

            // ✅ Dementia
            DementiaMemoryClinicsDiscussed = Random.Next(2) == 1,
            DementiaMemoryClinicsDiscussedNotes = "Explained early symptoms and available clinics"
        };

        // ✅ Derived values
        info.CalculateBodyMassIndex();

        // These are set after the initialiser and after the BMI step; none of the shown values
        // depend on that order.
        info.EthnicityNotes = "Recorded as per patient self-identification";
        // Set after the initialiser, so this CreateSnomedCode call consumes generator draws later
        // than the initialiser's fields do.
        info.Occupation = CreateSnomedCode();
        // The occupation note is fixed text and isn't tied to the randomly chosen Occupation code.
        info.OccupationNotes = "Employed full-time";

        // The returned information carries the patient, the random history, lifestyle and alcohol
        // fields, and whatever CalculateBodyMassIndex set from the drawn height and weight.
        return info;
    }

    /// <summary>
    /// Returns a staff user; about half the users get a generated email with a two-digit suffix,
    /// the rest a bare first-name address.
    /// </summary>
    public static User CreateUser()
    {
        // Title is drawn separately from the role, so pairs such as "Prof." with "Receptionist"
        // can occur.
        string[] titles = ["Dr.", "Mr.", "Mrs.", "Ms.", "Prof."];
        // This first-name pool differs slightly from the patient pool, so staff and patients can
        // share some names but not all.
        string[] firstNames = ["James", "Sarah", "Liam", "Emma", "Olivia", "Daniel", "Charlotte", "Ethan", "Hannah", "Noah"];
        string[] lastNames  = ["Johnson", "Smith", "Williams", "Brown", "Taylor", "Anderson", "Davies", "Clark", "Lewis", "Miller"];
        // Eight job roles, each equally likely through the draw below.
        string[] jobRoles   = ["General Practitioner", "Nurse Practitioner", "Healthcare Assistant", "Practice Manager", "Physician Associate", "Receptionist", "Administrator", "Clinical Pharmacist"];

        // The four draws are independent; the order matters only in that it fixes which generator
        // values each field receives.
        var title = titles[Random.Next(titles.Length)];
        var first = firstNames[Random.Next(firstNames.Length)];
        var last  = lastNames[Random.Next(lastNames.Length)];
        var role  = jobRoles[Random.Next(jobRoles.Length)];

        // One of three domains, chosen once and used by both email formats below.
        var domain = new[] { "clinic-one.example", "practice-two.example", "example.nhs.uk" }[Random.Next(3)];
        // GeneratedEmail records which email format was chosen, so keep the two in step.
        var generated = Random.Next(2) == 1;
        var email = generated
            ? $"{first.ToLower()}.{last.ToLower()}{Random.Next(10, 99)}@{domain}"
            : $"{first.ToLower()}@{domain}";

        // Identifier is a fresh GUID in "N" format, 32 hex digits, so users differ by it even when
        // names and emails repeat.
        return new User
        {
            Identifier = Guid.NewGuid().ToString("N"),
            Title = title,
            FirstName = first,
            LastName = last,
            Email = email,
            JobRole = role,
            GeneratedEmail = generated
        };

    }

    /// <summary>
    /// Returns an examination record; the cholesterol ratio is a double in [2.0, 7.0) and HbA1c or
    /// glucose an integer from 30 to 49.
    /// </summary>
    public static HealthCheckExamination CreateHealthCheckExamination()
    {
        // All readings here are drawn without reference to any patient, so SystolicBP and
        // DiastolicBP don't match the readings CreatePatient adds. Pulse runs 55 to 94 and its
        // date 1 to 9 days before now. QRiskCVDRiskNotes (5 to 29 percent) and QRiskCVDRiskValue
        // (0 to 9) are separate draws, so the notes and the value are unrelated. Each referral
        // field is either a generated entry or an empty new SnomedCode, never null.
        return new HealthCheckExamination
        {
            // ✅ Pulse
            ManualPulseRateValue = Random.Next(55, 95),
            ManualPulseRateDate = DateTime.Now.AddDays(-Random.Next(1, 10)),
            ManualPulseRateNotes = "Regular rate and rhythm.",
            PulseRhythm = CreateSnomedCode(),

            // ✅ Blood Pressure
            SystolicBP = Random.Next(100, 160),
            DiastolicBP = Random.Next(60, 100),

            BriefInterventionPhysicalActivityBP = Random.Next(2) == 1,
            BriefInterventionPhysicalActivityBPNotes = "Discussed increasing daily steps.",

            ReferralHypertensionScreen = Random.Next(2) == 1
                ? CreateSnomedCode()
                : new SnomedCode(),

            ReferHealthWalksBP = Random.Next(2) == 1,
            ReferHealthWalksBPNotes = "Encouraged daily 30-minute walks.",

            // ✅ Cholesterol Panel
            TotalCholesterolHDLRatio = CreateSnomedCode(),
            TotalCholesterolHDLRatioValue = Random.NextDouble() * 5.0 + 2.0,

            HbA1cOrGlucose = CreateSnomedCode(),
            HbA1cOrGlucoseValue = Random.Next(30, 50),

            BriefInterventionPhysicalActivityCholesterol = Random.Next(2) == 1,
            BriefInterventionPhysicalActivityCholesterolNotes =
                "Encouraged diet and lifestyle changes",

            ReferralCholesterol = Random.Next(2) == 1
                ? CreateSnomedCode()
                : new SnomedCode(),

            ReferHealthWalksCholesterol = Random.Next(2) == 1,
            ReferHealthWalksCholesterolNotes = "Encouraged outdoor exercise 3x weekly",

            // ✅ QRISK Section
            QRiskCVDRiskNotes = $"{Random.Next(5, 30)}% 10-year risk",
            QRiskCVDRiskValue = $"{Random.Next(0, 10)}",
            QRisk2CalculatedHeartAgeValue = Random.Next(30, 70),
            QRisk2CalculatedHeartAgeNotes = "Heart age calculated based on risk factors.",

            CVDRiskScoreExplained = Random.Next(2) == 1,
            CVDRiskScoreExplainedNotes =
                "Explained cardiovascular risk and lifestyle management.",

            AverageQRiskForAge = Random.Next(2) == 1,
            AverageQRiskForAgeNotes = "Risk lower than population average.",

            ReferralQRisk = Random.Next(2) == 1
                ? CreateSnomedCode()
                : new SnomedCode(),

            BriefInterventionPhysicalActivityQRisk = Random.Next(2) == 1,
            BriefInterventionPhysicalActivityQRiskNotes =
                "Encouraged aerobic activity 5 days per week.",

            ReferralExerciseQRisk = Random.Next(2) == 1
                ? CreateSnomedCode()
                : new SnomedCode(),

            ReferredHealthWalksQRisk = Random.Next(2) == 1,
            ReferredHealthWalksQRiskNotes =
                "Patient provided info on local walking groups."
        };
    }

    /// <summary>
    /// General advice and completion are always true; the other flags vary per call, and
    /// StatinDeclined is true about one call in four.
    /// </summary>
    public static HealthCheckManagement CreateHealthCheckManagement()
    {
        // Most optional flags use Random.Next(2) == 1, true about half the time;
        // NHSHealthCheckDementiaAwareness uses Random.Next(3) == 1, about one in three. Notes are
        // fixed text whatever the flag value, so a false flag still carries its note. Each
        // referral field is either a generated entry or an empty new SnomedCode, never null.
        return new HealthCheckManagement
        {
            GeneralLifestyleAdvice = true,
            GeneralLifestyleAdviceNotes = "Advised on diet, exercise, and sleep habits.",

            AdviceAboutWeightManagement = Random.Next(2) == 1,
            AdviceAboutWeightManagementNotes = "Encouraged gradual weight reduction with balanced meals.",

            BriefInterventionPhysicalActivityPathway = Random.Next(2) == 1,
            BriefInterventionPhysicalActivityPathwayNotes = "Discussed physical activity goals for the next month.",

            VeryBriefAdviceWeight = Random.Next(2) == 1,
            VeryBriefAdviceWeightNotes = "Encouraged daily activity for at least 20 minutes.",

            RecommendHealthWalksManagement = Random.Next(2) == 1,
            RecommendHealthWalksManagementNotes = "Recommended joining local community walks.",

            ReferralExerciseReferral = Random.Next(2) == 1
                ? CreateSnomedCode()
                : new SnomedCode(),

            ReferralExerciseReferralNotes = "Patient referred to supervised gym sessions.",

            ReferralGPPharmacist = Random.Next(2) == 1
                ? CreateSnomedCode()
                : new SnomedCode(),

            SmokingCessationAdviceReferral = Random.Next(2) == 1
                ? CreateSnomedCode()
                : new SnomedCode(),

            SmokingCessationAdviceReferralNotes = "Patient agreed to attend smoking cessation clinic.",

            StatinDeclined = Random.Next(4) == 1,

            FurtherScreeningDiabetes = Random.Next(2) == 1,
            FurtherScreeningDiabetesNotes = "Booked fasting glucose re-test in 3 months.",

            HypertensionScreening = Random.Next(2) == 1,
            HypertensionScreeningNotes = "Advised home BP monitoring for one week.",

            ReferralImpairedGlucoseTolerance = Random.Next(2) == 1,

            NHSHealthCheckDementiaAwareness = Random.Next(3) == 1,
            NHSHealthCheckDementiaAwarenessNotes =
                "Provided dementia awareness leaflet and clinic info.",

            NHSHealthCheckCompleted = true,
            NHSHealthCheckCarePlan = Random.Next(2) == 1
        };
    }
}
