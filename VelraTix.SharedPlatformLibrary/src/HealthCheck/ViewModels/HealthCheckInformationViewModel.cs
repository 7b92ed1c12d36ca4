/*
 * Backs the health-check information page. It offers fixed SNOMED pick-lists and their histories,
 * mirrors the model's family-history lists into bindable collections, loads and searches
 * occupations, and runs the BMI, AUDIT and physical activity index calculations. The
 * HealthCheckInformation model is the shared state: pickers and commands write to it, and two
 * PropertyChanged handlers on it turn model changes into view-model notifications and member-list
 * rebuilds. A family-history edit changes the local collection first, then assigns a fresh list to
 * the model, whose change case in the handler rebuilds the collection from that list. Occupation
 * data comes from IOccupationService, and a chosen occupation arrives through the event service
 * from a search window opened by the window service.
 */
using System.Collections.ObjectModel;
using System.Diagnostics;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using VelraTix.Core.Helpers;
using VelraTix.Core.Models;
using VelraTix.Core.SnomedCodes;
using VelraTix.Services.Interfaces;
using VelraTix.SharedLibrary;
using VelraTix.Core.Events;
using VelraTix.SharedPlatformLibrary.HealthCheck.Windows;
using VelraTix.SharedPlatformLibrary.HealthChecker.Validators;
using VelraTix.SharedPlatformLibrary.Transcription.Windows;
using FluentValidation;

namespace VelraTix.SharedPlatformLibrary.HealthCheck.ViewModels;

public partial class HealthCheckInformationViewModel : HealthCheckBaseViewModel
{
    // Validator instance for validation
    private readonly HealthCheckInformationValidator _validator = new();

    /// <summary>
    /// Supplies the initial occupation subset, the full occupation list and free-text search
    /// results. Every call to it is wrapped so that a failure leaves the current options untouched.
    /// </summary>
    private readonly IOccupationService _occupationService;
    /// <summary>
    /// Carries the SNOMED list to the search window and brings selections back. Subscriptions made
    /// through it are tied to that window's lifetime in ChooseOccupation.
    /// </summary>
    private readonly IEventService _messageBroker;
    /// <summary>
    /// Opens the occupation search window inside the health-check window and lets a closing hook be
    /// attached to it.
    /// </summary>
    private readonly IWindowService _windowService;

    #region Properties

    /// <summary>
    /// Each option is built from a title, a code and an empty term. The same instance feeds both
    /// the combo box and BuildHistoryFromList, so IHD1stDegreeHistory always covers exactly these
    /// five codes.
    /// </summary>
    public IReadOnlyList<SnomedCode> IHD1stDegreeOptions { get; } =
    [
        new SnomedCode("FH: Ischaemic heart disease at greater than 60 years", "217401000000117", ""),
        new SnomedCode("No FH: Ischaemic heart dis <60", "857501000006113", ""),
        new SnomedCode("No FH: Ischaemic heart dis >60", "857511000006111", ""),
        new SnomedCode("No FH: Ischaemic heart disease", "397664011", ""),
        new SnomedCode("FH: Ischaemic heart disease at less than 60 years", "5495411000006118", "")
    ];

    /// <summary>
    /// The history for these options comes from the whole list. The chosen value is read as
    /// Information.IHDAddtional, which also decides whether IHDAdditionalFHValidationError asks for
    /// a family member.
    /// </summary>
    public IReadOnlyList<SnomedCode> IHDAdditionalOptions { get; } =
    [
        new SnomedCode("FH: Angina in 1st degree male relative <55 years", "1780323013", ""),
        new SnomedCode("FH: Angina in 1st degree female relative <65 years", "1780270012", ""),
        new SnomedCode("FH: Myocardial infarct in 1st degree male relative <55 years", "1780272016", ""),
        new SnomedCode("Family history of myocardial infarct in first degree female relative less than 65 years of age", "1780271011", ""),
    ];

    /// <summary>
    /// Two options, a positive and a negative family history. The family-member requirement is
    /// keyed to DiabetesMelitusShowFH on the model, not to which of these is picked.
    /// </summary>
    public IReadOnlyList<SnomedCode> DiabetesMelitusOptions { get; } =
    [
        new SnomedCode("FH: Diabetes mellitus", "249794016", ""),
        new SnomedCode("No family history diabetes", "249732015", "")
    ];


    /// <summary>
    /// Unlike the other condition lists, this one has no matching member collection or validation
    /// error. It only feeds its own history.
    /// </summary>
    public IReadOnlyList<SnomedCode> NoRelevantFamilyHistoryOptions { get; } =
    [
        new SnomedCode("FH: Not known - Adopted", "2160125011", ""),
        new SnomedCode("No family history of", "249737014", "")
    ];

    // Notes lengths
    public int EthnicityNotesLength => Information.EthnicityNotes?.Length ?? 0;
    /// <summary>
    /// Each length reads 0 for null notes. These are computed on every read and reach the view only
    /// when the constructor's first handler raises the matching name, so a new notes field needs a
    /// case added there too.
    /// </summary>
    public int OccupationNotesLength => Information.OccupationNotes?.Length ?? 0;
    public int DiabetesMelitusNotesLength => Information.DiabetesMelitusNotes?.Length ?? 0;
    public int FamilialHypercholesterolaemiaNotesLength => Information.FamilialHypercholesterolaemiaNotes?.Length ?? 0;
    public int AdviceAboutWeightNotesLength => Information.AdviceAboutWeightNotes?.Length ?? 0;
    public int ExerciseOnReferralNotesLength => Information.ExerciseOnReferralNotes?.Length ?? 0;
    public int RecommendedWalksNotesLength => Information.RecommendedWalksNotes?.Length ?? 0;
    public int WorkPhysicalActivityNotesLength => Information.WorkPhysicalActivityNotes?.Length ?? 0;
    public int PhysicalExerciseHoursNotesLength => Information.PhysicalExerciseHoursNotes?.Length ?? 0;
    public int CyclingHoursNotesLength => Information.CyclingHoursNotes?.Length ?? 0;
    public int WalkingHoursNotesLength => Information.WalkingHoursNotes?.Length ?? 0;
    public int HouseworkChildcareHoursNotesLength => Information.HouseworkChildcareHoursNotes?.Length ?? 0;
    public int GardeningDiyHoursNotesLength => Information.GardeningDiyHoursNotes?.Length ?? 0;
    public int WalkingPaceNotesLength => Information.WalkingPaceNotes?.Length ?? 0;
    public int BriefInterventionPhysicalActivityNotesLength => Information.BriefInterventionPhysicalActivityNotes?.Length ?? 0;
    public int ExerciseReferralPhysicalActivityNotesLength => Information.ExerciseReferralPhysicalActivityNotes?.Length ?? 0;
    public int RecommendHealthWalksPhysicalActivityNotesLength => Information.RecommendHealthWalksPhysicalActivityNotes?.Length ?? 0;
    public int CurrentSmokingStatusNotesLength => Information.CurrentSmokingStatusNotes?.Length ?? 0;
    public int ReadyToStopNotesLength => Information.ReadyToStopNotes?.Length ?? 0;
    public int ReferralSmokingCessationNotesLength => Information.ReferralSmokingCessationNotes?.Length ?? 0;
    public int NicotineReplacementNotesLength => Information.NicotineReplacementNotes?.Length ?? 0;
    public int AlcoholConsumptionNotesLength => Information.AlcoholConsumptionNotes?.Length ?? 0;
    public int DementiaMemoryClinicsDiscussedNotesLength => Information.DementiaMemoryClinicsDiscussedNotes?.Length ?? 0;

    /// <summary>
    /// Unlike the other histories, this one returns a cached field. It reads NoHistory until
    /// LoadOccupationOptions replaces the field after both service calls succeed.
    /// </summary>
    public SnomedCodeHistory OccupationHistory => _occupationHistory;
    /// <summary>
    /// Like every other history property except OccupationHistory, it is rebuilt on each read. A
    /// new value only appears when something raises this name.
    /// </summary>
    public SnomedCodeHistory EthnicityHistory => BuildHistoryFromList(EthnicityOptions);

    // Smoking status
    public SnomedCodeHistory CurrentSmokingStatusHistory => BuildHistoryFromList(CurrentSmokingStatusOptions);
    /// <summary>
    /// Built from the whole option list, so it covers every readiness stage rather than only the
    /// one currently chosen.
    /// </summary>
    public SnomedCodeHistory ReadyToStopHistory => BuildHistoryFromList(ReadyToStopOptions);
    /// <summary>
    /// Built from the single code held on the model rather than from a pick-list. That is the split
    /// used by every BuildHistory property in this class.
    /// </summary>
    public SnomedCodeHistory SmokingCessationAdviceHistory => BuildHistory(Information.SmokingCessationAdviceCode);
    /// <summary>
    /// Covers both the referral and the declined-referral codes in one history.
    /// </summary>
    public SnomedCodeHistory ReferralSmokingCessationHistory => BuildHistoryFromList(ReferralSmokingCessationOptions);
    /// <summary>
    /// Covers all three nicotine replacement codes in one history.
    /// </summary>
    public SnomedCodeHistory NicotineReplacementHistory => BuildHistoryFromList(NicotineReplacementOptions);

    // CVD Risk
    public SnomedCodeHistory IHD1stDegreeHistory => BuildHistoryFromList(IHD1stDegreeOptions);
    /// <summary>
    /// Shares its option list with the IHDAdditional picker. Picking a code there does not change
    /// this history.
    /// </summary>
    public SnomedCodeHistory IHDAdditionalHistory => BuildHistoryFromList(IHDAdditionalOptions);
    /// <summary>
    /// Uses the same two codes that the diabetes picker offers.
    /// </summary>
    public SnomedCodeHistory DiabetesMelitusHistory => BuildHistoryFromList(DiabetesMelitusOptions);
    /// <summary>
    /// Built from one model code. Familial hypercholesterolaemia has no option list in this class;
    /// it is a flag on the model.
    /// </summary>
    public SnomedCodeHistory FamilialHypercholesterolaemiaHistory => BuildHistory(Information.FamilialHypercholesterolaemiaCode);
    /// <summary>
    /// Built from the adoption and no-family-history options.
    /// </summary>
    public SnomedCodeHistory NoRelevantFamilyHistoryHistory => BuildHistoryFromList(NoRelevantFamilyHistoryOptions);

    // Body Measurements
    public SnomedCodeHistory HeightHistory => BuildHistory(Information.HeightCode);
    /// <summary>
    /// Refreshed with the other three measurement histories whenever height, weight or waist values
    /// change.
    /// </summary>
    public SnomedCodeHistory WeightHistory => BuildHistory(Information.WeightCode);
    /// <summary>
    /// The model members are named WasitCircumference, and the handler's body-measurement cases
    /// listen for those same names.
    /// </summary>
    public SnomedCodeHistory WaistCircumferenceHistory => BuildHistory(Information.WasitCircumferenceCode);
    /// <summary>
    /// BMI history is raised alongside height and weight because the handler groups all measurement
    /// changes together.
    /// </summary>
    public SnomedCodeHistory BodyMassIndexHistory => BuildHistory(Information.BodyMassIndexCode);
    /// <summary>
    /// Only raised from the constructor. The handler has no case for the weight-advice code itself.
    /// </summary>
    public SnomedCodeHistory AdviceAboutWeightHistory => BuildHistory(Information.AdviceAboutWeightCode);

    // Physical Activity - Conditions & Referrals
    public SnomedCodeHistory ExerciseOnReferralHistory => BuildHistoryFromList(ExerciseReferralPhysicalActivityOptions);
    /// <summary>
    /// Built from the model's single code, unlike ExerciseOnReferralHistory, which uses the
    /// referral option list.
    /// </summary>
    public SnomedCodeHistory RecommendedWalksHistory => BuildHistory(Information.RecommendedWalksCode);

    // Physical Activity - Threefold Questions
    public SnomedCodeHistory WorkPhysicalActivityHistory => BuildHistoryFromList(WorkPhysicalActivityOptions);
    /// <summary>
    /// Covers all four exercise-hour bands. The chosen band is one of the two inputs to the hours
    /// total.
    /// </summary>
    public SnomedCodeHistory PhysicalExerciseHoursHistory => BuildHistoryFromList(PhysicalExerciseHoursOptions);
    /// <summary>
    /// Cycling is the second of the two inputs to the hours total used by the PAI.
    /// </summary>
    public SnomedCodeHistory CyclingHoursHistory => BuildHistoryFromList(CyclingHoursOptions);
    /// <summary>
    /// Walking has its own history and picker but is left out of the PAI hours total.
    /// </summary>
    public SnomedCodeHistory WalkingHoursHistory => BuildHistoryFromList(WalkingHoursOptions);
    /// <summary>
    /// Housework and childcare hours are recorded and shown but not read by the PAI calculation.
    /// </summary>
    public SnomedCodeHistory HouseworkChildcareHoursHistory => BuildHistoryFromList(HouseworkChildcareHoursOptions);
    /// <summary>
    /// Gardening and DIY hours are recorded and shown but not read by the PAI calculation.
    /// </summary>
    public SnomedCodeHistory GardeningDiyHoursHistory => BuildHistoryFromList(GardeningDiyHoursOptions);
    /// <summary>
    /// Walking pace is recorded and shown but not read by the PAI calculation.
    /// </summary>
    public SnomedCodeHistory WalkingPaceHistory => BuildHistoryFromList(WalkingPaceOptions);
    /// <summary>
    /// Covers all four index levels, whether the index was picked by hand or set by
    /// CalculatePhysicalActivityIndex.
    /// </summary>
    public SnomedCodeHistory PhysicalActivityIndexHistory => BuildHistoryFromList(PhysicalActivityIndexOptions);

    // Physical Activity - Advice
    public SnomedCodeHistory BriefInterventionPhysicalActivityHistory => BuildHistory(Information.BriefInterventionPhysicalActivityCode);
    /// <summary>
    /// Reads the same option list as ExerciseOnReferralHistory, so the two histories hold the same
    /// codes.
    /// </summary>
    public SnomedCodeHistory ExerciseReferralPhysicalActivityHistory => BuildHistoryFromList(ExerciseReferralPhysicalActivityOptions);
    /// <summary>
    /// Built from one model code.
    /// </summary>
    public SnomedCodeHistory RecommendHealthWalksPhysicalActivityHistory => BuildHistory(Information.RecommendHealthWalksPhysicalActivityCode);

    // Physical Activity - Alcohol Consumption
    public SnomedCodeHistory AlcoholConsumptionHistory => BuildHistory(Information.AlcoholConsumptionCode);
    /// <summary>
    /// Built from the model's teetotaller code.
    /// </summary>
    public SnomedCodeHistory TeetotallerHistory => BuildHistory(Information.TeetotallerCode);
    /// <summary>
    /// Built from the model's AUDIT-C score code. The score value is set by CalculateAuditCScore.
    /// </summary>
    public SnomedCodeHistory AuditCScoreHistory => BuildHistory(Information.AuditCScoreCode);
    /// <summary>
    /// Built from the model's full AUDIT score code. The score value is set by
    /// CalculateFullAuditScore.
    /// </summary>
    public SnomedCodeHistory FullAuditScoreHistory => BuildHistory(Information.FullAuditScoreCode);

    // Dementia Discussions
    public SnomedCodeHistory DementiaMemoryClinicsDiscussedHistory => BuildHistory(Information.DementiaMemoryClinicsDiscussedCode);

    /// <summary>
    /// Turns the stored index code into a short label by matching its lowercased title. It is
    /// re-raised from the handler's PhysicalActivityIndex case.
    /// </summary>
    public string PhysicalActivityIndexDisplayName
    {
        get
        {
            // An index that fails IsValid shows no label at all, rather than a default level.
            if (!Information.PhysicalActivityIndex.IsValid())
                return string.Empty;

            var title = Information.PhysicalActivityIndex.Title?.ToLower() ?? "";
            // Every option title contains "active", and "inactive" contains "active" too. So the
            // "moderately" exclusions and the order of these checks are what keep each title
            // mapped to its own label.
            if (title.Contains("inactive") && !title.Contains("moderately")) return "Inactive";
            // Worked trace for the option ending "moderately inactive": the first test fails on
            // "moderately", so this test matches. For the option ending "active", the first three
            // tests fail and the last one matches.
            if (title.Contains("moderately inactive")) return "Moderately Inactive";
            if (title.Contains("moderately active")) return "Moderately Active";
            if (title.Contains("active") && !title.Contains("moderately")) return "Active";

            // Reached by any valid code whose title has none of the keywords, for example a code
            // that did not come from PhysicalActivityIndexOptions.
            return string.Empty;
        }
    }

    /// <summary>
    /// Assigned only in the constructor. Both PropertyChanged handlers and the revalidation are
    /// attached to this instance, so replacing it elsewhere would leave them on the old model.
    /// </summary>
    public HealthCheckInformation Information { get; private set; }

    /// <summary>
    /// Comes from the shared SnomedCodes list, not from a list owned by this instance.
    /// </summary>
    public IReadOnlyList<SnomedCode> EthnicityOptions => SnomedCodes.EthnicityOptions;

    /// <summary>
    /// GetOccupationType classifies these titles by keyword. Their wording is part of the PAI
    /// rules, not only display text.
    /// </summary>
    public IReadOnlyList<SnomedCode> WorkPhysicalActivityOptions { get; } =
    [
        new SnomedCode("GPPAQ not in employment", "1746171000006114", ""),
        new SnomedCode("GPPAQ spends most of time at work sitting", "1746181000006112", ""),
        new SnomedCode("GPPAQ spends most of time at work standing or walking", "1746191000006110", ""),
        new SnomedCode("GPPAQ work involves definite physical effort", "1746201000006113", ""),
        new SnomedCode("GPPAQ work involves vigorous physical activity", "1746221000006115", "")
    ];

    /// <summary>
    /// GetHoursFromSnomedCode maps these titles to 0, 0.5, 2 or 3 hours. For example, "1hr but less
    /// than 3hrs" counts as 2.
    /// </summary>
    public IReadOnlyList<SnomedCode> PhysicalExerciseHoursOptions { get; } =
    [
        new SnomedCode("GPPAQ hours in last week spent in physical exercise - none", "1746241000006110", ""),
        new SnomedCode("GPPAQ hrs last wk spent physical exercise-some but less than 1hr", "1746251000006112", ""),
        new SnomedCode("GPPAQ hrs last wk spent physical exercise-1hr but less than 3hrs", "1746261000006114", ""),
        new SnomedCode("GPPAQ hrs in last wk spent in physical exercise - 3hrs or more", "1746271000006119", "")
    ];

    /// <summary>
    /// Uses the "1 hr" and "3 hours" spellings that GetHoursFromSnomedCode also accepts.
    /// </summary>
    public IReadOnlyList<SnomedCode> CyclingHoursOptions { get; } =
    [
        new SnomedCode("GPPAQ hours in last week spent cycling - none", "1746291000006118", ""),
        new SnomedCode("GPPAQ hrs in last week spent cycling-some but less than 1hr", "1746301000006117", ""),
        new SnomedCode("GPPAQ hrs in last week spent cycling - 1 hr but less than 3hrs", "1746311000006119", ""),
        new SnomedCode("GPPAQ hours in last week spent cycling - 3 hours or more", "1746321000006110", "")
    ];

    /// <summary>
    /// Its titles match the hour keywords, but GetTotalPhysicalActivityHours never reads this
    /// answer.
    /// </summary>
    public IReadOnlyList<SnomedCode> WalkingHoursOptions { get; } =
    [
        new SnomedCode("GPPAQ hours in last week spent walking - none", "1746341000006115", ""),
        new SnomedCode("GPPAQ hrs in last week spent walking-some but less than 1hr", "1746351000006118", ""),
        new SnomedCode("GPPAQ hrs in last week spent walking-1hr but less than 3hrs", "1746361000006116", ""),
        new SnomedCode("GPPAQ hours in last week spent walking - 3 hours or more", "1746371000006111", "")
    ];

    /// <summary>
    /// The third title here reads "1hr less than 3hrs" without "but". This list is not passed to
    /// the hours mapping.
    /// </summary>
    public IReadOnlyList<SnomedCode> HouseworkChildcareHoursOptions { get; } =
    [
        new SnomedCode("GPPAQ hours in last week spent on house work/child care - none", "1746391000006112", ""),
        new SnomedCode("GPPAQ hrs last wk spent house work/child care-some but less 1hr", "1746401000006114", ""),
        new SnomedCode("GPPAQ hrs last wk spent house work/child care-1hr less than 3hrs", "1746411000006112", ""),
        new SnomedCode("GPPAQ hrs in last wk spent on house work/child care-3hrs or more", "1746431000006118", "")
    ];

    /// <summary>
    /// Same four bands as the other hours questions. Not part of the PAI total.
    /// </summary>
    public IReadOnlyList<SnomedCode> GardeningDiyHoursOptions { get; } =
    [
        new SnomedCode("GPPAQ hours in last week spent gardening/DIY - none", "1746451000006113", ""),
        new SnomedCode("GPPAQ hrs in last wk spent gardening/DIY-some but less than 1hr", "1746461000006110", ""),
        new SnomedCode("GPPAQ hrs in last wk spent gardening/DIY-1hr but less than 3hrs", "1746471000006115", ""),
        new SnomedCode("GPPAQ hours in last week spent gardening/DIY - 3 hours or more", "1746481000006117", "")
    ];

    /// <summary>
    /// Four pace levels, shown and recorded only.
    /// </summary>
    public IReadOnlyList<SnomedCode> WalkingPaceOptions { get; } =
    [
        new SnomedCode("GPPAQ usual level of walking pace - slow", "1746501000006110", ""),
        new SnomedCode("GPPAQ usual level of walking pace - steady", "1746511000006113", ""),
        new SnomedCode("GPPAQ usual level of walking pace - brisk", "1746521000006117", ""),
        new SnomedCode("GPPAQ usual level of walking pace - fast", "1746531000006119", "")
    ];

    /// <summary>
    /// GetPAISnomedCode indexes this list and PhysicalActivityIndexDisplayName reads its titles, so
    /// its order and its title wording both matter.
    /// </summary>
    public IReadOnlyList<SnomedCode> PhysicalActivityIndexOptions { get; } =
    [
        new SnomedCode("General practice physical activity questionnaire physical activity index: inactive", "690991000000116", ""),
        new SnomedCode("General practice physical activity questionnaire physical activity index: moderately inactive", "691251000000114", ""),
        new SnomedCode("General practice physical activity questionnaire physical activity index: moderately active", "1677001000006111", ""),
        new SnomedCode("General practice physical activity questionnaire physical activity index: active", "691221000000116", "")
    ];

    /// <summary>
    /// Both ExerciseOnReferralHistory and ExerciseReferralPhysicalActivityHistory build their
    /// histories from this list.
    /// </summary>
    public IReadOnlyList<SnomedCode> ExerciseReferralPhysicalActivityOptions { get; } =
    [
        new SnomedCode("Referral to exercise on referral programme", "1174481000000114", ""),
        new SnomedCode("Referral for exercise on prescription declined", "1138611000000114", "")
    ];

    // Smoking Types
    public IReadOnlyList<SnomedCode> CurrentSmokingStatusOptions { get; } = new List<SnomedCode>
    {
        new("Never smoked tobacco", "397732011", ""),
        new("Pipe smoker", "136515019", ""),
        new("Ex-smoker", "649841000006110", ""),
        new("Cigarette smoker", "108938018", "")
    };

    /// <summary>
    /// Built as a List and exposed read-only, like the other smoking lists.
    /// </summary>
    public IReadOnlyList<SnomedCode> ReadyToStopOptions { get; } = new List<SnomedCode>
    {
        new("Trying to give up smoking", "250372012", ""),
        new("Ready to stop smoking", "1488577017", ""),
        new("Thinking about stopping smoking", "1488576014", ""),
        new("Not interested in stopping smoking", "1488578010", "")
    };

    /// <summary>
    /// Two options: the referral itself and a declined referral.
    /// </summary>
    public IReadOnlyList<SnomedCode> ReferralSmokingCessationOptions { get; } = new List<SnomedCode>
    {
        new("Referral to National Health Service stop smoking service", "1715591000006117", ""),
        new("Referral to smoking cessation service declined", "2251871000000112", "")
    };

    /// <summary>
    /// Three forms of nicotine replacement, each with its own code.
    /// </summary>
    public IReadOnlyList<SnomedCode> NicotineReplacementOptions { get; } = new List<SnomedCode>
    {
        new("Nicotine replacement therapy", "457286014", ""),
        new("Nicotine replacement therapy provided free", "1484937011", ""),
        new("Over the counter nicotine replacement therapy", "459524018", "")
    };

    /// <summary>
    /// Holds either the initial subset or the latest search results. Its contents are always
    /// cleared and refilled in place, so the bound collection stays the same object.
    /// </summary>
    public ObservableCollection<Occupation> OccupationOptions { get; private set; } = [];

    /// <summary>
    /// The relatives offered by all four family-history pickers. Each entry has an empty term, and
    /// AddFamilyMember copies the entry before storing it.
    /// </summary>
    public IReadOnlyList<SnomedCode> FamilyHistoryGroupOptions { get; } =
    [
        new SnomedCode("Mother", "72705000", ""),
        new SnomedCode("Father", "66839005", ""),
        new SnomedCode("Sister", "27733009", ""),
        new SnomedCode("Brother", "70924004", ""),
        new SnomedCode("Aunt", "25211005", ""),
        new SnomedCode("Uncle", "38048003", ""),
        new SnomedCode("Maternal grandmother", "394859001", ""),
        new SnomedCode("Maternal grandfather", "394857004", ""),
        new SnomedCode("Paternal grandmother", "394858009", ""),
        new SnomedCode("Paternal grandfather", "394856008", ""),
        new SnomedCode("Grandfather", "34871008", ""),
        new SnomedCode("Grandmother", "113157001", "")
    ];

    /// <summary>
    /// Tells AddFamilyMember which member collection and which model list to update.
    /// </summary>
    private enum FamilyHistoryType
    {
        /// <summary>
        /// Stored in IHD1stDegreeFHMembers and Information.IHD1stDegreeFH.
        /// </summary>
        IHD1stDegree,
        /// <summary>
        /// Stored in IHDAdditionalFHMembers and Information.IHDAdditionalFH.
        /// </summary>
        IHDAdditional,
        /// <summary>
        /// Stored in DiabetesMelitusFHMembers and Information.DiabetesMelitusFH.
        /// </summary>
        DiabetesMelitus,
        /// <summary>
        /// Stored in FamilialHypercholesterolaemiaFHMembers and
        /// Information.FamilialHypercholesterolaemiaFH.
        /// </summary>
        FamilialHypercholesterolaemia
    }

    /// <summary>
    /// Bindable mirrors of the model's family-history lists. Add and remove edit these first; the
    /// sync methods then rebuild them from the model, so the model list is the source they settle
    /// on.
    /// </summary>
    public ObservableCollection<SnomedCode> IHD1stDegreeFHMembers { get; } = new();
    public ObservableCollection<SnomedCode> IHDAdditionalFHMembers { get; } = new();
    public ObservableCollection<SnomedCode> DiabetesMelitusFHMembers { get; } = new();
    public ObservableCollection<SnomedCode> FamilialHypercholesterolaemiaFHMembers { get; } = new();

    /// <summary>
    /// Holds the picker value only for a moment. After a valid pick it is reset to null.
    /// </summary>
    private SnomedCode? _selectedIHD1stDegreeFHToAdd;
    public SnomedCode? SelectedIHD1stDegreeFHToAdd
    {
        get => _selectedIHD1stDegreeFHToAdd;
        set
        {
            // Picking a relative adds them at once. The selection is then cleared and the change
            // is raised again, so the same entry can be picked again and the combo box shows
            // empty. The value?.IsValid() check stops the cleared null from re-entering
            // AddFamilyMember.
            if (SetProperty(ref _selectedIHD1stDegreeFHToAdd, value) && value?.IsValid() == true)
            {
                AddFamilyMember(FamilyHistoryType.IHD1stDegree, value);
                _selectedIHD1stDegreeFHToAdd = null;
                OnPropertyChanged(nameof(SelectedIHD1stDegreeFHToAdd));
            }
        }
    }

    private SnomedCode? _selectedIHDAdditionalFHToAdd;
    /// <summary>
    /// Same add-then-clear pattern as SelectedIHD1stDegreeFHToAdd, feeding the IHDAdditional list.
    /// </summary>
    public SnomedCode? SelectedIHDAdditionalFHToAdd
    {
        get => _selectedIHDAdditionalFHToAdd;
        set
        {
            // A pick that is null or fails IsValid is stored as the selection but adds nothing.
            if (SetProperty(ref _selectedIHDAdditionalFHToAdd, value) && value?.IsValid() == true)
            {
                AddFamilyMember(FamilyHistoryType.IHDAdditional, value);
                _selectedIHDAdditionalFHToAdd = null;
                OnPropertyChanged(nameof(SelectedIHDAdditionalFHToAdd));
            }
        }
    }

    private SnomedCode? _selectedDiabetesMelitusFHToAdd;
    /// <summary>
    /// Same add-then-clear pattern, feeding the diabetes list.
    /// </summary>
    public SnomedCode? SelectedDiabetesMelitusFHToAdd
    {
        get => _selectedDiabetesMelitusFHToAdd;
        set
        {
            if (SetProperty(ref _selectedDiabetesMelitusFHToAdd, value) && value?.IsValid() == true)
            {
                AddFamilyMember(FamilyHistoryType.DiabetesMelitus, value);
                _selectedDiabetesMelitusFHToAdd = null;
                OnPropertyChanged(nameof(SelectedDiabetesMelitusFHToAdd));
            }
        }
    }

    private SnomedCode? _selectedFamilialHypercholesterolaemiaFHToAdd;
    /// <summary>
    /// Same add-then-clear pattern, feeding the familial hypercholesterolaemia list.
    /// </summary>
    public SnomedCode? SelectedFamilialHypercholesterolaemiaFHToAdd
    {
        get => _selectedFamilialHypercholesterolaemiaFHToAdd;
        set
        {
            if (SetProperty(ref _selectedFamilialHypercholesterolaemiaFHToAdd, value) && value?.IsValid() == true)
            {
                AddFamilyMember(FamilyHistoryType.FamilialHypercholesterolaemia, value);
                _selectedFamilialHypercholesterolaemiaFHToAdd = null;
                OnPropertyChanged(nameof(SelectedFamilialHypercholesterolaemiaFHToAdd));
            }
        }
    }

    /// <summary>
    /// Replaced in a single assignment once the full occupation list has loaded. Until then
    /// OccupationHistory returns this NoHistory value.
    /// </summary>
    private SnomedCodeHistory _occupationHistory = SnomedCodeHistory.NoHistory();


    /// <summary>
    /// Cache of the full occupation list. ChooseOccupation builds the search items from it and
    /// HandleSnomedSelectionChange looks codes up in it.
    /// </summary>
    private List<Occupation> _allOccupations = new List<Occupation>();

    #endregion
    #region Constructor

    /// <summary>
    /// The parameter named Information shadows the property, which is why the assignment below uses
    /// this. The order of steps matters: handlers are attached before the member sync and the
    /// occupation load, so changes made by them are observed.
    /// </summary>
    public HealthCheckInformationViewModel(HealthCheckInformation Information, IOccupationService occupationService, 
        Patient patient, IEventService messageBroker, IWindowService windowService) : base(patient)
    {
        this.Information = Information;
        _occupationService = occupationService;
        _messageBroker = messageBroker;
        _windowService = windowService;

        // Set up automatic revalidation
        RevalidateWhenModelChanges(
            Information,
            _validator
        );

        // Update notes lengths and UI properties when backing model notes change
        Information.PropertyChanged += (s, e) =>
        {
            // Maps model property names to the view-model properties derived from them. A model
            // property not listed here causes no refresh through this handler.
            switch (e.PropertyName)
            {
                case nameof(HealthCheckInformation.EthnicityNotes):
                    OnPropertyChanged(nameof(EthnicityNotesLength));
                    break;
                case nameof(HealthCheckInformation.OccupationNotes):
                    OnPropertyChanged(nameof(OccupationNotesLength));
                    break;
                case nameof(HealthCheckInformation.CurrentSmokingStatusNotes):
                    OnPropertyChanged(nameof(CurrentSmokingStatusNotesLength));
                    break;
                case nameof(HealthCheckInformation.ReadyToStopNotes):
                    OnPropertyChanged(nameof(ReadyToStopNotesLength));
                    break;
                case nameof(HealthCheckInformation.ReferralSmokingCessationNotes):
                    OnPropertyChanged(nameof(ReferralSmokingCessationNotesLength));
                    break;
                case nameof(HealthCheckInformation.NicotineReplacementNotes):
                    OnPropertyChanged(nameof(NicotineReplacementNotesLength));
                    break;
                case nameof(HealthCheckInformation.DiabetesMelitusNotes):
                    OnPropertyChanged(nameof(DiabetesMelitusNotesLength));
                    break;
                case nameof(HealthCheckInformation.FamilialHypercholesterolaemiaNotes):
                    OnPropertyChanged(nameof(FamilialHypercholesterolaemiaNotesLength));
                    break;
                case nameof(HealthCheckInformation.AdviceAboutWeightNotes):
                    OnPropertyChanged(nameof(AdviceAboutWeightNotesLength));
                    break;
                case nameof(HealthCheckInformation.ExerciseOnReferralNotes):
                    OnPropertyChanged(nameof(ExerciseOnReferralNotesLength));
                    break;
                case nameof(HealthCheckInformation.RecommendedWalksNotes):
                    OnPropertyChanged(nameof(RecommendedWalksNotesLength));
                    break;
                case nameof(HealthCheckInformation.WorkPhysicalActivityNotes):
                    OnPropertyChanged(nameof(WorkPhysicalActivityNotesLength));
                    break;
                case nameof(HealthCheckInformation.PhysicalExerciseHoursNotes):
                    OnPropertyChanged(nameof(PhysicalExerciseHoursNotesLength));
                    break;
                case nameof(HealthCheckInformation.CyclingHoursNotes):
                    OnPropertyChanged(nameof(CyclingHoursNotesLength));
                    break;
                case nameof(HealthCheckInformation.WalkingHoursNotes):
                    OnPropertyChanged(nameof(WalkingHoursNotesLength));
                    break;
                case nameof(HealthCheckInformation.HouseworkChildcareHoursNotes):
                    OnPropertyChanged(nameof(HouseworkChildcareHoursNotesLength));
                    break;
                case nameof(HealthCheckInformation.GardeningDiyHoursNotes):
                    OnPropertyChanged(nameof(GardeningDiyHoursNotesLength));
                    break;
                case nameof(HealthCheckInformation.WalkingPaceNotes):
                    OnPropertyChanged(nameof(WalkingPaceNotesLength));
                    break;
                case nameof(HealthCheckInformation.BriefInterventionPhysicalActivityNotes):
                    OnPropertyChanged(nameof(BriefInterventionPhysicalActivityNotesLength));
                    break;
                case nameof(HealthCheckInformation.ExerciseReferralPhysicalActivityNotes):
                    OnPropertyChanged(nameof(ExerciseReferralPhysicalActivityNotesLength));
                    break;
                case nameof(HealthCheckInformation.RecommendHealthWalksPhysicalActivityNotes):
                    OnPropertyChanged(nameof(RecommendHealthWalksPhysicalActivityNotesLength));
                    break;
                case nameof(HealthCheckInformation.AlcoholConsumptionNotes):
                    OnPropertyChanged(nameof(AlcoholConsumptionNotesLength));
                    break;
                case nameof(HealthCheckInformation.DementiaMemoryClinicsDiscussedNotes):
                    OnPropertyChanged(nameof(DementiaMemoryClinicsDiscussedNotesLength));
                    break;
                // SelectedOccupation and its text both resolve through Information.Occupation, so
                // both are refreshed.
                case nameof(HealthCheckInformation.Occupation):
                    OnPropertyChanged(nameof(SelectedOccupation));
                    OnPropertyChanged(nameof(SelectedOccupationText));
                    break;
                case nameof(HealthCheckInformation.CurrentSmokingStatus):
                    // Raising Information as a whole forces every binding under it to re-read,
                    // which covers the derived scores and the BMI.
                    OnPropertyChanged(nameof(Information));
                    break;
                // Only the label is raised here. PhysicalActivityIndexHistory is built from the
                // option list and does not depend on the chosen index.
                case nameof(HealthCheckInformation.PhysicalActivityIndex):
                    OnPropertyChanged(nameof(PhysicalActivityIndexDisplayName));
                    break;
                // Any body-measurement change refreshes all four measurement histories together,
                // since BMI depends on both height and weight.
                case nameof(HealthCheckInformation.WasitCircumferenceDate):
                case nameof(HealthCheckInformation.Height):
                case nameof(HealthCheckInformation.Weight):
                case nameof(HealthCheckInformation.WasitCircumference):
                    OnPropertyChanged(nameof(HeightHistory));
                    OnPropertyChanged(nameof(WeightHistory));
                    OnPropertyChanged(nameof(WaistCircumferenceHistory));
                    OnPropertyChanged(nameof(BodyMassIndexHistory));
                    break;
                // The BMI and the two AUDIT score cases below raise the whole Information object,
                // just as the smoking status case does.
                case nameof(HealthCheckInformation.BodyMassIndex):
                    OnPropertyChanged(nameof(Information));
                    break;
                case nameof(HealthCheckInformation.AuditCScore):
                    OnPropertyChanged(nameof(Information));
                    break;
                case nameof(HealthCheckInformation.FullAuditScore):
                    OnPropertyChanged(nameof(Information));
                    break;
                // Runs after every assignment of the model list, including the one made by
                // AddFamilyMember and the remove commands. The collection is then rebuilt to hold
                // the same instances as the model list.
                case nameof(HealthCheckInformation.IHD1stDegreeFH):
                    SyncIHD1stDegreeFHMembers();
                    OnPropertyChanged(nameof(IHD1stDegreeFHValidationError));
                    break;
                case nameof(HealthCheckInformation.IHDAdditionalFH):
                    SyncIHDAdditionalFHMembers();
                    OnPropertyChanged(nameof(IHDAdditionalFHValidationError));
                    break;
                case nameof(HealthCheckInformation.DiabetesMelitusFH):
                    SyncDiabetesMelitusFHMembers();
                    OnPropertyChanged(nameof(DiabetesMelitusFHValidationError));
                    break;
                case nameof(HealthCheckInformation.FamilialHypercholesterolaemiaFH):
                    SyncFamilialHypercholesterolaemiaFHMembers();
                    OnPropertyChanged(nameof(FamilialHypercholesterolaemiaFHValidationError));
                    break;
            }
        };

        // Refresh histories
        OnPropertyChanged(nameof(EthnicityHistory));
        // These notifications run before LoadOccupationOptions and the member sync. Each history
        // getter rebuilds its value when a listener reads it.
        OnPropertyChanged(nameof(OccupationHistory));
        OnPropertyChanged(nameof(CurrentSmokingStatusHistory));
        OnPropertyChanged(nameof(ReadyToStopHistory));
        OnPropertyChanged(nameof(SmokingCessationAdviceHistory));
        OnPropertyChanged(nameof(ReferralSmokingCessationHistory));
        OnPropertyChanged(nameof(NicotineReplacementHistory));
        OnPropertyChanged(nameof(IHD1stDegreeHistory));
        OnPropertyChanged(nameof(IHDAdditionalHistory));
        OnPropertyChanged(nameof(DiabetesMelitusHistory));
        OnPropertyChanged(nameof(FamilialHypercholesterolaemiaHistory));
        OnPropertyChanged(nameof(NoRelevantFamilyHistoryHistory));
        OnPropertyChanged(nameof(HeightHistory));
        OnPropertyChanged(nameof(WeightHistory));
        OnPropertyChanged(nameof(WaistCircumferenceHistory));
        OnPropertyChanged(nameof(BodyMassIndexHistory));
        OnPropertyChanged(nameof(AdviceAboutWeightHistory));
        OnPropertyChanged(nameof(ExerciseOnReferralHistory));
        OnPropertyChanged(nameof(RecommendedWalksHistory));
        OnPropertyChanged(nameof(WorkPhysicalActivityHistory));
        OnPropertyChanged(nameof(PhysicalExerciseHoursHistory));
        OnPropertyChanged(nameof(CyclingHoursHistory));
        OnPropertyChanged(nameof(WalkingHoursHistory));
        OnPropertyChanged(nameof(HouseworkChildcareHoursHistory));
        OnPropertyChanged(nameof(GardeningDiyHoursHistory));
        OnPropertyChanged(nameof(WalkingPaceHistory));
        OnPropertyChanged(nameof(PhysicalActivityIndexHistory));
        OnPropertyChanged(nameof(BriefInterventionPhysicalActivityHistory));
        OnPropertyChanged(nameof(ExerciseReferralPhysicalActivityHistory));
        OnPropertyChanged(nameof(RecommendHealthWalksPhysicalActivityHistory));
        OnPropertyChanged(nameof(AlcoholConsumptionHistory));
        OnPropertyChanged(nameof(TeetotallerHistory));
        OnPropertyChanged(nameof(AuditCScoreHistory));
        OnPropertyChanged(nameof(FullAuditScoreHistory));
        OnPropertyChanged(nameof(DementiaMemoryClinicsDiscussedHistory));

        // This call is async void and is not awaited. The constructor carries on before the
        // occupation options load, so OccupationHistory is raised again when loading finishes.
        LoadOccupationOptions();
        // If both service calls completed synchronously, the cached history is already set by the
        // time this runs. Otherwise it still holds NoHistory and the loader raises the name again
        // later.
        OnPropertyChanged(nameof(OccupationHistory));

        // Fills the four member collections from the lists the model arrived with. The sync only
        // reads the model, so it does not trigger the handlers above.
        SyncFamilyMembersFromModel();

        // A second handler on the same model. It re-raises the family-history errors when the
        // condition flags or codes change, not only when the member lists change.
        Information.PropertyChanged += (s, e) =>
        {
            // Each condition's error depends on both its flag or code and its member count, so a
            // flag change must re-raise the error even when no member changed.
            if (e.PropertyName is nameof(HealthCheckInformation.IHD1stDegreeShowFH) or nameof(HealthCheckInformation.IHD1stDegree))
            {
                OnPropertyChanged(nameof(IHD1stDegreeFHValidationError));
            }
            // The model property is named IHDAddtional, and the error property reads that same
            // member.
            if (e.PropertyName == nameof(HealthCheckInformation.IHDAddtional))
            {
                OnPropertyChanged(nameof(IHDAdditionalFHValidationError));
            }
            if (e.PropertyName is nameof(HealthCheckInformation.DiabetesMelitusShowFH) or nameof(HealthCheckInformation.DiabetesMelitus))
            {
                OnPropertyChanged(nameof(DiabetesMelitusFHValidationError));
            }
            if (e.PropertyName == nameof(HealthCheckInformation.FamilialHypercholesterolaemia))
            {
                OnPropertyChanged(nameof(FamilialHypercholesterolaemiaFHValidationError));
            }
        };
    }
    #endregion

    #region Validation

    /// <summary>
    /// Returns the model's error state after a full validation pass. The family-history member
    /// errors are separate view-model properties and are not part of this result.
    /// </summary>
    public bool ValidatePage()
    {
        // Runs the full validator on demand, separately from the automatic revalidation wired up
        // in the constructor. The page is valid only when the model reports no errors afterwards.
        this.ValidateModel(Information, _validator);
        // Reads HasErrors on the model right after validation, so the result reflects this pass.
        return !Information.HasErrors;
    }

    #endregion

    #region Family History Sync

    /// <summary>
    /// Rebuilds all four member collections from the model in a fixed order. It is called once from
    /// the constructor; after that, each collection is rebuilt alone by its handler case.
    /// </summary>
    private void SyncFamilyMembersFromModel()
    {
        SyncIHD1stDegreeFHMembers();
        SyncIHDAdditionalFHMembers();
        SyncDiabetesMelitusFHMembers();
        SyncFamilialHypercholesterolaemiaFHMembers();
    }

    private void SyncIHD1stDegreeFHMembers()
    {
        IHD1stDegreeFHMembers.Clear();
        // A null model list is treated as empty. Null or invalid entries are dropped so the bound
        // collection only holds usable relatives.
        foreach (var member in Information.IHD1stDegreeFH ?? [])
        {
            if (member != null && member.IsValid())
                IHD1stDegreeFHMembers.Add(member);
        }
    }

    /// <summary>
    /// Same filtering as the IHD first-degree sync: a null model list gives an empty collection.
    /// </summary>
    private void SyncIHDAdditionalFHMembers()
    {
        IHDAdditionalFHMembers.Clear();
        foreach (var member in Information.IHDAdditionalFH ?? [])
        {
            if (member != null && member.IsValid())
                IHDAdditionalFHMembers.Add(member);
        }
    }

    /// <summary>
    /// Same rebuild for the diabetes members.
    /// </summary>
    private void SyncDiabetesMelitusFHMembers()
    {
        DiabetesMelitusFHMembers.Clear();
        foreach (var member in Information.DiabetesMelitusFH ?? [])
        {
            if (member != null && member.IsValid())
                DiabetesMelitusFHMembers.Add(member);
        }
    }

    /// <summary>
    /// Same rebuild for the familial hypercholesterolaemia members.
    /// </summary>
    private void SyncFamilialHypercholesterolaemiaFHMembers()
    {
        FamilialHypercholesterolaemiaFHMembers.Clear();
        foreach (var member in Information.FamilialHypercholesterolaemiaFH ?? [])
        {
            if (member != null && member.IsValid())
                FamilialHypercholesterolaemiaFHMembers.Add(member);
        }
    }

    /// <summary>
    /// The guard repeats the setter's own check, so any other caller is held to the same rule.
    /// </summary>
    private void AddFamilyMember(FamilyHistoryType type, SnomedCode member)
    {
        if (member == null || !member.IsValid()) return;

        // The list holds a fresh copy, not the option instance bound to the picker. Term falls
        // back to Title so the stored entry always has display text.
        var memberCopy = new SnomedCode(member.Title ?? "", member.Code ?? "", member.Term ?? member.Title ?? "");

        // Each case follows the same steps: skip duplicates, add locally, assign a copied list to
        // the model, then raise the notifications.
        switch (type)
        {
            case FamilyHistoryType.IHD1stDegree:
                // Duplicates are matched by Code. Picking a relative already listed is a no-op and
                // raises no notifications.
                if (IHD1stDegreeFHMembers.Any(m => m.Code == memberCopy.Code)) return;
                IHD1stDegreeFHMembers.Add(memberCopy);
                // The model is given a new list rather than mutated. Assigning the property lets
                // the model raise its own change and revalidate. That change comes back into the
                // sync handler, which rebuilds the members collection from this list.
                Information.IHD1stDegreeFH = new List<SnomedCode>(IHD1stDegreeFHMembers);
                // The handler's IHD1stDegreeFH case already raises the error name. The raise of
                // HasFamilyHistoryValidationErrors on the next line matters more, because the add
                // and remove paths are the only places that raise it.
                OnPropertyChanged(nameof(IHD1stDegreeFHValidationError));
                OnPropertyChanged(nameof(HasFamilyHistoryValidationErrors));
                break;
            // Duplicate check, local add and model assignment match the first case, applied to the
            // IHD additional list.
            case FamilyHistoryType.IHDAdditional:
                if (IHDAdditionalFHMembers.Any(m => m.Code == memberCopy.Code)) return;
                IHDAdditionalFHMembers.Add(memberCopy);
                Information.IHDAdditionalFH = new List<SnomedCode>(IHDAdditionalFHMembers);
                OnPropertyChanged(nameof(IHDAdditionalFHValidationError));
                OnPropertyChanged(nameof(HasFamilyHistoryValidationErrors));
                break;
            // Same steps applied to the diabetes list.
            case FamilyHistoryType.DiabetesMelitus:
                if (DiabetesMelitusFHMembers.Any(m => m.Code == memberCopy.Code)) return;
                DiabetesMelitusFHMembers.Add(memberCopy);
                Information.DiabetesMelitusFH = new List<SnomedCode>(DiabetesMelitusFHMembers);
                OnPropertyChanged(nameof(DiabetesMelitusFHValidationError));
                OnPropertyChanged(nameof(HasFamilyHistoryValidationErrors));
                break;
            // Same steps applied to the familial hypercholesterolaemia list.
            case FamilyHistoryType.FamilialHypercholesterolaemia:
                if (FamilialHypercholesterolaemiaFHMembers.Any(m => m.Code == memberCopy.Code)) return;
                FamilialHypercholesterolaemiaFHMembers.Add(memberCopy);
                Information.FamilialHypercholesterolaemiaFH = new List<SnomedCode>(FamilialHypercholesterolaemiaFHMembers);
                OnPropertyChanged(nameof(FamilialHypercholesterolaemiaFHValidationError));
                OnPropertyChanged(nameof(HasFamilyHistoryValidationErrors));
                break;
        }
    }

    /// <summary>
    /// The toolkit generates RemoveIHD1stDegreeFamilyMemberCommand from this method, taking the
    /// member as the command parameter.
    /// </summary>
    [RelayCommand]
    private void RemoveIHD1stDegreeFamilyMember(SnomedCode member)
    {
        // Removal is by reference, so it only removes the exact instance held in the collection.
        // That is what the view passes back from the bound item.
        if (member == null) return;
        // If the instance is not in the collection, Remove does nothing. The model is still given
        // a copied list and both notifications are raised.
        IHD1stDegreeFHMembers.Remove(member);
        Information.IHD1stDegreeFH = new List<SnomedCode>(IHD1stDegreeFHMembers);
        OnPropertyChanged(nameof(IHD1stDegreeFHValidationError));
        OnPropertyChanged(nameof(HasFamilyHistoryValidationErrors));
    }

    /// <summary>
    /// Generates RemoveIHDAdditionalFamilyMemberCommand. It uses the same reference-based removal
    /// as the first-degree list.
    /// </summary>
    [RelayCommand]
    private void RemoveIHDAdditionalFamilyMember(SnomedCode member)
    {
        if (member == null) return;
        IHDAdditionalFHMembers.Remove(member);
        Information.IHDAdditionalFH = new List<SnomedCode>(IHDAdditionalFHMembers);
        OnPropertyChanged(nameof(IHDAdditionalFHValidationError));
        OnPropertyChanged(nameof(HasFamilyHistoryValidationErrors));
    }

    /// <summary>
    /// Generates RemoveDiabetesMelitusFamilyMemberCommand. It uses the same reference-based
    /// removal.
    /// </summary>
    [RelayCommand]
    private void RemoveDiabetesMelitusFamilyMember(SnomedCode member)
    {
        if (member == null) return;
        DiabetesMelitusFHMembers.Remove(member);
        Information.DiabetesMelitusFH = new List<SnomedCode>(DiabetesMelitusFHMembers);
        OnPropertyChanged(nameof(DiabetesMelitusFHValidationError));
        OnPropertyChanged(nameof(HasFamilyHistoryValidationErrors));
    }

    /// <summary>
    /// Generates RemoveFamilialHypercholesterolaemiaFamilyMemberCommand. It uses the same
    /// reference-based removal.
    /// </summary>
    [RelayCommand]
    private void RemoveFamilialHypercholesterolaemiaFamilyMember(SnomedCode member)
    {
        if (member == null) return;
        FamilialHypercholesterolaemiaFHMembers.Remove(member);
        Information.FamilialHypercholesterolaemiaFH = new List<SnomedCode>(FamilialHypercholesterolaemiaFHMembers);
        OnPropertyChanged(nameof(FamilialHypercholesterolaemiaFHValidationError));
        OnPropertyChanged(nameof(HasFamilyHistoryValidationErrors));
    }

    /// <summary>
    /// Error message shown when FH degree is set but no family members are added.
    /// </summary>
    public string? IHD1stDegreeFHValidationError =>
        Information.IHD1stDegreeShowFH && IHD1stDegreeFHMembers.Count == 0 ? "At least one family member is required." : null;

    /// <summary>
    /// Keyed to whether the IHDAddtional code is valid rather than to a show flag. Picking any
    /// additional IHD option therefore requires at least one relative.
    /// </summary>
    public string? IHDAdditionalFHValidationError =>
        Information.IHDAddtional.IsValid() && IHDAdditionalFHMembers.Count == 0 ? "At least one family member is required." : null;

    /// <summary>
    /// Keyed to the DiabetesMelitusShowFH flag. It is null when the flag is off or at least one
    /// member is listed.
    /// </summary>
    public string? DiabetesMelitusFHValidationError =>
        Information.DiabetesMelitusShowFH && DiabetesMelitusFHMembers.Count == 0 ? "At least one family member is required." : null;

    /// <summary>
    /// The condition here is the FamilialHypercholesterolaemia flag itself. Turning it on with no
    /// members shows the message.
    /// </summary>
    public string? FamilialHypercholesterolaemiaFHValidationError =>
        Information.FamilialHypercholesterolaemia && FamilialHypercholesterolaemiaFHMembers.Count == 0 ? "At least one family member is required." : null;

    /// <summary>
    /// True when any of the four messages is non-empty. It is recomputed on read but raised only by
    /// the add and remove paths.
    /// </summary>
    public bool HasFamilyHistoryValidationErrors =>
        !string.IsNullOrEmpty(IHD1stDegreeFHValidationError) ||
        !string.IsNullOrEmpty(IHDAdditionalFHValidationError) ||
        !string.IsNullOrEmpty(DiabetesMelitusFHValidationError) ||
        !string.IsNullOrEmpty(FamilialHypercholesterolaemiaFHValidationError);

    #endregion

    #region Occupation

    /// <summary>
    /// Setting this always replaces Information.Occupation with a new code object; it never edits
    /// the existing one.
    /// </summary>
    public Occupation? SelectedOccupation
    {
        // Resolves through OccupationOptions, which only holds the current search results. It is
        // null when the saved code is not among them, so SelectedOccupationText falls back to the
        // model's own term.
        get => Information.Occupation.IsValid()
            ? OccupationOptions.FirstOrDefault(o => o.Code == Information.Occupation.Code)
            : null;
        // Called by the view binding and by HandleSnomedSelectionChange. Null is how a deselection
        // clears the occupation.
        set
        {
            if (value != null)
            {
                // Title and Term are both set from the occupation term, because Occupation carries
                // no separate title.
                Information.Occupation = new SnomedCode { Title = value.Term, Term = value.Term, Code = value.Code };
            }
            else
            {
                // Clearing stores an empty code instead of null, so Information.Occupation can
                // always be dereferenced.
                Information.Occupation = new SnomedCode();
            }
            // SelectedOccupationText reads SelectedOccupation, so both names are raised together.
            OnPropertyChanged(nameof(SelectedOccupation));
            OnPropertyChanged(nameof(SelectedOccupationText));
        }
    }

    /// <summary>
    /// Tries the term of the resolved option first, then the model's term, then its title, then an
    /// empty string.
    /// </summary>
    public string SelectedOccupationText
    {
        get
        {
            if (SelectedOccupation != null)
                return SelectedOccupation.Term;
            if (Information.Occupation.IsValid())
                return Information.Occupation.Term ?? Information.Occupation.Title ?? string.Empty;
            return string.Empty;
        }
    }

    /// <summary>
    /// Errors are swallowed here. If a service call fails, the options stay as they were and the
    /// history keeps its previous value, initially NoHistory.
    /// </summary>
    private async void LoadOccupationOptions()
    {
        // Both calls must succeed before anything changes. OccupationOptions is cleared only after
        // the second call returns, so a failure in either call leaves the old options in place.
        try
        {
            var occupations = await _occupationService.GetInitialOccupationsAsync();
            // The full list is converted with the occupation term as title and an empty term. That
            // converted list only feeds the history, while the options get the initial subset.
            var occupationSearchItems = (await _occupationService.GetAllOccupationsAsync())
                .ConvertAll(x => new SnomedCode(x.Term, x.Code, ""));

            // Cleared and refilled in place so that bindings to OccupationOptions keep the same
            // collection.
            OccupationOptions.Clear();
            foreach (var item in occupations)
            {
                OccupationOptions.Add(item);
            }

            // Setting the field alone would not update the view, so the name is raised on the next
            // line.
            _occupationHistory = BuildHistoryFromList(occupationSearchItems);
            OnPropertyChanged(nameof(OccupationHistory));
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Public and awaitable, unlike the constructor's loader. Because SelectedOccupation resolves
    /// through OccupationOptions, results that leave out the saved code make it null. No selection
    /// notification is raised here.
    /// </summary>
    public async Task SearchOccupationsAsync(string searchTerm)
    {
        try
        {
            List<Occupation> occupations;
            // A blank or whitespace search term falls back to the initial list rather than
            // searching for everything.
            if (string.IsNullOrWhiteSpace(searchTerm))
            {
                // An empty box shows the same initial subset as the one loaded at startup.
                occupations = await _occupationService.GetInitialOccupationsAsync();
            }
            else
            {
                occupations = await _occupationService.SearchOccupationsAsync(searchTerm);
            }

            // Refilled only after the service call returns. A failed search leaves the previous
            // results visible.
            OccupationOptions.Clear();
            foreach (var item in occupations)
            {
                OccupationOptions.Add(item);
            }
        }
        catch (Exception)
        {
        }
    }

    #endregion

    #region Commands

    /// <summary>
    /// The BMI calculation lives on the model. This command only triggers it, and any resulting
    /// BodyMassIndex change reaches the handler's BodyMassIndex case.
    /// </summary>
    [RelayCommand]
    private void CalculateBMI()
    {
        Information.CalculateBodyMassIndex();
    }

    [RelayCommand]
    private void CalculateAuditCScore()
    {
        // Each answer is floored at 0, so a negative value such as an unanswered -1 adds nothing.
        // The sum is then clamped to 0–12. For example, 4 + 3 + 2 = 9.
        var total = Math.Max(0, Information.AuditCFrequency)
                  + Math.Max(0, Information.AuditCUnits)
                  + Math.Max(0, Information.AuditCBinge);
        // Assigning the score is what the handler's AuditCScore case reacts to.
        Information.AuditCScore = Math.Clamp(total, 0, 12);
    }

    [RelayCommand]
    private void CalculateFullAuditScore()
    {
        // Same flooring over all ten answers, with the total clamped to 0–40. For example, the
        // three AUDIT-C answers 4 + 3 + 2 and seven answers of 1 give 16.
        var total = Math.Max(0, Information.AuditCFrequency)
                  + Math.Max(0, Information.AuditCUnits)
                  + Math.Max(0, Information.AuditCBinge)
                  + Math.Max(0, Information.AuditQ4UnableToStop)
                  + Math.Max(0, Information.AuditQ5FailedExpectations)
                  + Math.Max(0, Information.AuditQ6MorningDrink)
                  + Math.Max(0, Information.AuditQ7GuiltRemorse)
                  + Math.Max(0, Information.AuditQ8UnableToRemember)
                  + Math.Max(0, Information.AuditQ9Injury)
                  + Math.Max(0, Information.AuditQ10OthersConcerned);
        // With the clamping above, ten answers whose sum exceeds 40 are stored as exactly 40.
        Information.FullAuditScore = Math.Clamp(total, 0, 40);
    }

    /// <summary>
    /// async void, so callers are not told when it finishes and a fetch failure simply ends the
    /// command without opening the window.
    /// </summary>
    [RelayCommand]
    private async void ChooseOccupation()
    {
        // All occupations are fetched once and cached on first use. An empty result is fetched
        // again next time.
        if (!_allOccupations.Any())
        {
            try
            {
                // A failed fetch returns before the window opens, leaving the cache empty for the
                // next attempt.
                _allOccupations = await _occupationService.GetAllOccupationsAsync();
            }
            catch (Exception)
            {
                return;
            }
        }   

        // At most the entries whose code equals the current selection are marked selected. Others
        // start unselected.
        var items = _allOccupations.ConvertAll(x => new SnomedSearchItem
        {
            SnomedCode = x.Code,
            Text = x.Term,
            IsSelected = SelectedOccupation?.Code == x.Code
        });

        // Show the SearchSnomedWindow
        _windowService.ShowWindowInside<HealthCheckWindow, SearchSnomedWindow>();
        // Selections set the occupation only while this search window is open; closing it ends
        // the subscription, so other uses of the window and later view models are not affected.
        _messageBroker.Subscribe<SnomedSelectionMessage>(HandleSnomedSelectionChange);
        // The unsubscribe is attached as a closing hook, so it runs once the search window closes.
        _windowService.AddClosingEvent<SearchSnomedWindow>((_, _) => _messageBroker.Unsubscribe<SnomedSelectionMessage>(HandleSnomedSelectionChange));
        // MaxCodeCount 1 limits the search window to one occupation. DontLoadDefaultList makes it
        // use the DefaultItems built here.
        _messageBroker.Publish(new SnomedListMessage
        {
            DefaultItems = items,
            SelectedItems = SelectedOccupation == null ? [] : [new SnomedSearchItem { SnomedCode = SelectedOccupation.Code, Text = SelectedOccupation.Term, IsSelected = true }],
            MaxCodeCount = 1,
            DontLoadDefaultList = true
        });
    }

    /// <summary>
    /// A code that is not in the cached list is still kept, as a new Occupation built from the
    /// message text. A deselection clears the occupation.
    /// </summary>
    private void HandleSnomedSelectionChange(SnomedSelectionMessage message)
    {
        // Each selection message replaces the occupation outright. With MaxCodeCount set to 1
        // there is only ever one occupation.
        if (message.IsSelected)
        {
            // The lookup uses the cached full list, not OccupationOptions, so codes outside the
            // current search results still resolve.
            var selectedOccupation = _allOccupations.FirstOrDefault(o => o.Code == message.Item.SnomedCode);
            if (selectedOccupation != null)
            {
                SelectedOccupation = selectedOccupation;
            }
            else
            {
                // Only the code and term are carried over from the message. The new Occupation is
                // not added to the cache.
                var newOccupation = new Occupation { Code = message.Item.SnomedCode, Term = message.Item.Text };
                SelectedOccupation = newOccupation;
            }
        }
        else
        {
            // Passes null to the setter, which stores an empty SnomedCode on the model.
            SelectedOccupation = null;
        }
    }

    /// <summary>
    /// A pipeline of three steps: classify the work answer, total the exercise and cycling hours,
    /// then pick a level and store its option code on the model.
    /// </summary>
    [RelayCommand]
    private void CalculatePhysicalActivityIndex()
    {
        // Get values from threefold questions
        var occupationType = GetOccupationType();
        // Only the exercise and cycling answers are read. Each unanswered question counts as 0
        // hours.
        var totalHours = GetTotalPhysicalActivityHours();

        // Calculate PAI based on rules
        var paiLevel = CalculatePAILevel(occupationType, totalHours);

        // Set the PAI
        Information.PhysicalActivityIndex = GetPAISnomedCode(paiLevel);
    }

    /// <summary>
    /// Returns one of five category strings, or "Unknown". CalculatePAILevel compares these exact
    /// strings, and "Unknown" falls through to its default of Inactive.
    /// </summary>
    private string GetOccupationType()
    {
        if (!Information.WorkPhysicalActivity.IsValid())
            return "Unknown";

        var title = Information.WorkPhysicalActivity.Title?.ToLower() ?? "";
        // The title checks run in order and the first match wins. "sitting" must stay ahead of the
        // standing/walking test, and every keyword must still occur in the matching title of
        // WorkPhysicalActivityOptions. Renaming an option title silently changes its type to
        // "Unknown".
        if (title.Contains("not in employment")) return "NotEmployed";
        // For example, the option "spends most of time at work sitting" stops here. The "standing
        // or walking" option would otherwise also be tested for "walking".
        if (title.Contains("sitting")) return "Sedentary";
        if (title.Contains("standing") || title.Contains("walking")) return "Standing";
        if (title.Contains("definite physical effort")) return "Physical";
        if (title.Contains("vigorous physical activity")) return "Heavy Manual";

        return "Unknown";
    }

    /// <summary>
    /// The result ranges from 0 to 6, in steps of the 0, 0.5, 2 and 3 band values.
    /// </summary>
    private double GetTotalPhysicalActivityHours()
    {
        var exerciseHours = GetHoursFromSnomedCode(Information.PhysicalExerciseHours);
        var cyclingHours = GetHoursFromSnomedCode(Information.CyclingHours);
        // Note: Walking hours are not included in the total physical activity hours (3rd question)
        return exerciseHours + cyclingHours;
    }

    /// <summary>
    /// A code that fails IsValid counts as 0 hours, the same as the "none" band.
    /// </summary>
    private double GetHoursFromSnomedCode(SnomedCode snomedCode)
    {
        if (!snomedCode.IsValid())
            return 0;

        var title = snomedCode.Title?.ToLower() ?? "";
        // The ranges are read from the option titles, not the codes. Both spellings ("1hr"/"1 hr",
        // "3hrs"/"3 hours") are matched because the option lists use both. "3 or more" counts as
        // exactly 3, so totals are capped at 6.
        if (title.Contains("none")) return 0; // none = 0 hours
        // Matches "less than 1" inside "less than 1hr", so both the "some but less than 1hr"
        // spellings in the lists reach this line.
        if (title.Contains("some but less than 1")) return 0.5; // some but less than 1hr = 0.5hrs
        if (title.Contains("1hr but less than 3") || title.Contains("1 hr but less than 3")) return 2; // 1hr but less than 3hrs = 2hrs
        if (title.Contains("3hrs or more") || title.Contains("3 hours or more")) return 3; // 3hrs or more = 3hrs+

        // A valid code whose title matches no band, such as a renamed option, is counted as 0
        // hours.
        return 0;
    }

    /// <summary>
    /// The rules are checked in order, and the first one that applies decides the level. For
    /// example, NotEmployed with 0 hours gives Inactive, Standing with 0.5 hours gives Moderately
    /// Active, and "Unknown" with 6 hours gives Inactive.
    /// </summary>
    private string CalculatePAILevel(string occupationType, double totalHours)
    {
        // Rule 1: Sedentary/Inactive
        if ((occupationType == "Sedentary" || occupationType == "NotEmployed") && totalHours == 0)
        {
            // Not employed is scored the same as a sitting job.
            return "Inactive";
        }

        // Totals can only be 0, 0.5, 1, 2, 2.5, 3, 3.5, 4, 5 or 6. Of these, 0.5 is the only total
        // below 1.
        if ((occupationType == "Sedentary" || occupationType == "NotEmployed") && totalHours > 0)
        {
            if (totalHours < 1)
            {
                return "Moderately Inactive";
            }
            // One band of each answer already reaches this branch. For example, 0.5 + 0.5 = 1 and
            // 2 + 0 = 2 are both Moderately Active, while 0.5 + 3 = 3.5 is Active.
            if (totalHours < 3)
            {
                return "Moderately Active";
            }
            else
            {
                return "Active";
            }
        }

        // Rule 2: Standing/Inactive
        if (occupationType == "Standing" && totalHours == 0)
        {
            // A standing job with no exercise or cycling is one level above a sitting job with
            // none.
            return "Moderately Inactive";
        }

        // Any positive total gives at least Moderately Active for a standing job.
        if (occupationType == "Standing" && totalHours > 0)
        {
            if (totalHours < 1)
            {
                // Only a total of exactly 0.5 reaches this line, for example 0.5 hours of exercise
                // and no cycling.
                return "Moderately Active";
            }
            else
            {
                return "Active";
            }
        }

        // Rule 3: Physical Effort
        if (occupationType == "Physical")
        {
            // For a job with definite physical effort, any positive total gives Active.
            if (totalHours == 0)
            {
                return "Moderately Active";
            }
            else
            {
                return "Active";
            }
        }

        // Rule 4: Heavy Manual
        if (occupationType == "Heavy Manual")
        {
            // The hours answers are not read for this category.
            return "Active"; // Regardless of hours
        }

        // Default
        return "Inactive";
    }

    /// <summary>
    /// Only the four labels that CalculatePAILevel produces reach this switch, so none of its
    /// outputs falls through to the default.
    /// </summary>
    private SnomedCode GetPAISnomedCode(string paiLevel)
    {
        // The indexes depend on the order of PhysicalActivityIndexOptions, which runs inactive,
        // moderately inactive, moderately active, active. Reordering that list changes which code
        // gets stored.
        switch (paiLevel)
        {
            case "Inactive":
                // Returns the shared option instance itself, so the model holds the same object
                // the picker lists.
                return PhysicalActivityIndexOptions[0]; // Inactive
            case "Moderately Inactive":
                return PhysicalActivityIndexOptions[1]; // Moderately Inactive
            case "Moderately Active":
                return PhysicalActivityIndexOptions[2]; // Moderately Active
            case "Active":
                return PhysicalActivityIndexOptions[3]; // Active
            default:
                // An empty code, which PhysicalActivityIndexDisplayName turns into an empty label
                // if IsValid rejects it.
                return new SnomedCode();
        }
    }

    #endregion
}
