/*
 * Backs the examination page of a health check. It wraps a HealthCheckExamination model and
 * exposes to bindings the option lists of coded entries, a history summary and a note length for
 * each field, and the cardiovascular risk calculation. The constructor subscribes to the model's
 * PropertyChanged and re-announces note, score and version changes under this view model's derived
 * property names, then hooks up revalidation and announces every history property once.
 * CalculateQRisk reads the organisation's feature flag and records the chosen version on the model
 * before calling the calculator. It then writes the score, heart age, factors and error messages
 * back. ValidatePage runs the same validator on demand and reports the model's error state.
 */
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using VelraTix.Core.Abstract;
using VelraTix.Core.Helpers;
using VelraTix.Core.Models;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary.HealthChecker.Validators;
using VelraTix.SharedResources.Helpers;
using Microsoft.Extensions.Logging;

namespace VelraTix.SharedPlatformLibrary.HealthCheck.ViewModels;

public partial class HealthCheckExaminationViewModel : HealthCheckBaseViewModel
{
    /// <summary>
    /// The model every binding reads from and writes to. The constructor attaches its change
    /// handler to the instance held at construction time.
    /// </summary>
    public HealthCheckExamination Examination { get; private set; }
    /// <summary>
    /// Not read by any binding. It is only passed to the risk calculator along with the examination
    /// and the patient.
    /// </summary>
    private readonly HealthCheckInformation _information;
    /// <summary>
    /// Receives the calculation's warnings, its failure and its success messages, each tagged with
    /// the version that was attempted.
    /// </summary>
    private readonly ILogger _logger;
    /// <summary>
    /// Optional. When it is null, or any link in the settings chain is null, the null-conditional
    /// reads of EnableQRisk3 compare null with true and yield false, so QRISK2 is chosen.
    /// </summary>
    private readonly ISessionManager? _sessionManager;

    /// <summary>
    /// A single validator instance serves both the revalidation hooked up in the constructor and
    /// the explicit check in ValidatePage, so both apply the same rules.
    /// </summary>
    private readonly HealthCheckExaminationValidator _validator = new();
    /// <summary>
    /// Choices for the pulse rhythm field. The same list is also passed to BuildHistoryFromList for
    /// PulseRhythmHistory, so the history is built from exactly these entries.
    /// </summary>
    public IReadOnlyList<SnomedCode> PulseRhythmOptions { get; } = new List<SnomedCode>
    {
        new("O/E - pulse rhythm regular", "254038019", ""),
        new("O/E - irregular pulse", "1765601000006112", "")
    };

    /// <summary>
    /// Referral choices shown after a blood pressure screen. This list also feeds
    /// ReferralHypertensionScreenHistory.
    /// </summary>
    public IReadOnlyList<SnomedCode> ReferralHypertensionScreenOptions { get; } = new List<SnomedCode>
    {
        new("Referral to pharmacist", "449363016", ""),
        new("Referral to G.P.", "283677016", "")
    };

    /// <summary>
    /// Two alternative ratio entries offered for one field. Both go to
    /// TotalCholesterolHDLRatioHistory.
    /// </summary>
    public IReadOnlyList<SnomedCode> TotalCholesterolHDLRatioOptions { get; } = new List<SnomedCode>
    {
        new("Total cholesterol:HDL ratio", "259250015", ""),
        new("High density lipoprotein/total cholesterol ratio", "279462018", "")
    };

    /// <summary>
    /// Mixes two result entries with a referral entry in one choice list. All three go to
    /// HbA1cOrGlucoseHistory.
    /// </summary>
    public IReadOnlyList<SnomedCode> HbA1cOrGlucoseOptions { get; } = new List<SnomedCode>
    {
        new("Haemoglobin A1c level - International Federation of Clinical Chemistry and Laboratory Medicine standardised", "1700711000006113", ""),
        new("Plasma fasting glucose level", "259598013", ""),
        new("Referral for management of impaired glucose tolerance", "1709761000000112", "")
    };

    /// <summary>
    /// These three referral lists hold the same two codes.
    /// </summary>
    public IReadOnlyList<SnomedCode> ReferralCholesterolOptions { get; } = new List<SnomedCode>
    {
        new("Referral to pharmacist", "449363016", ""),
        new("Referral to G.P.", "283677016", "")
    };

    /// <summary>
    /// This is its own list instance, so editing it leaves the cholesterol and hypertension
    /// referral choices untouched.
    /// </summary>
    public IReadOnlyList<SnomedCode> ReferralQRiskOptions { get; } = new List<SnomedCode>
    {
        new("Referral to pharmacist", "449363016", ""),
        new("Referral to G.P.", "283677016", "")
    };

    /// <summary>
    /// Offers the choice between accepting and declining an exercise referral. Both entries go to
    /// ReferralExerciseQRiskHistory.
    /// </summary>
    public IReadOnlyList<SnomedCode> ReferralExerciseQRiskOptions { get; } = new List<SnomedCode>
    {
        new("Referral to exercise on referral programme", "1174481000000114", ""),
        new("Referral for exercise on prescription declined", "1138611000000114", "")
    };

    [ObservableProperty]
    private bool _showQRisk2CVDRiskNotes;

    /// <summary>
    /// Used for both QRISK versions despite the name. CalculateQRisk fills it on failure and
    /// empties it on success, and the generated change hook then raises HasQRisk2Error.
    /// </summary>
    [ObservableProperty]
    private string _qRisk2ErrorMessage = string.Empty;

    /// <summary>
    /// A whitespace-only message counts as no error.
    /// </summary>
    public bool HasQRisk2Error => !string.IsNullOrWhiteSpace(QRisk2ErrorMessage);

    /// <summary>
    /// Emptied on a failed calculation and when a positive heart age comes back. It is set to the
    /// range message otherwise.
    /// </summary>
    [ObservableProperty]
    private string _heartAgeErrorMessage = string.Empty;

    public bool HasHeartAgeError => !string.IsNullOrWhiteSpace(HeartAgeErrorMessage);

    /// <summary>
    /// CalculateQRisk replaces this list rather than changing its contents, and raises
    /// HasFoundFactors and FoundFactorsText after each assignment because neither is generated.
    /// </summary>
    [ObservableProperty]
    private IReadOnlyList<string> _foundFactors = Array.Empty<string>();

    public bool HasFoundFactors => FoundFactors.Count > 0;

    /// <summary>
    /// Each factor goes on its own line with a " - " prefix, for example ["Smoker", "Diabetes"]
    /// gives " - Smoker\n - Diabetes".
    /// </summary>
    public string FoundFactorsText
    {
        get
        {
            // Joining no items would also give an empty string. The early return only skips
            // building the projection.
            if (FoundFactors.Count == 0)
                return string.Empty;

            return string.Join("\n", FoundFactors.Select(f => " - " + f));
        }
    }

    /// <summary>
    /// True for a saved score of either version. The constructor's handler raises it whenever
    /// QRiskCVDRiskValue changes on the model.
    /// </summary>
    public bool HasQRisk2Value => !string.IsNullOrWhiteSpace(Examination.QRiskCVDRiskValue);

    /// <summary>True when the organisation has the EnableQRisk3 feature flag on.</summary>
    public bool QRisk3FeatureEnabled =>
        _sessionManager?.OrganizationSettings?.FeatureFlags?.EnableQRisk3 == true;

    /// <summary>The version recorded on the examination.</summary>
    public bool UseQRisk3 => Examination.UseQRisk3;

    /// <summary>Button label — shows which version will be calculated.</summary>
    public string QRiskDisplayName => QRisk3FeatureEnabled ? "QRISK3" : "QRISK2";

    /// <summary>Display string for which version a saved score was calculated with.</summary>
    public string QRiskVersionUsedDisplay
    {
        get
        {
            // A saved score is labelled with the version it was made with. With no score, the
            // label names the version the next calculation would use.
            if (!string.IsNullOrWhiteSpace(Examination.QRiskCVDRiskValue))
            {
                // Example: a score saved with UseQRisk3 true while the flag is now off gives
                // scoreVersion QRISK3 and currentFlag QRISK2. That mismatch produces the longer
                // sentence naming both versions, while matching versions show only the name.
                var scoreVersion  = Examination.UseQRisk3 ? "QRISK3" : "QRISK2";
                var currentFlag   = QRisk3FeatureEnabled  ? "QRISK3" : "QRISK2";
                return scoreVersion != currentFlag
                    ? $"This score is based off {scoreVersion} which will differ if recalculated with {currentFlag})"
                    : scoreVersion;
            }

            return QRiskDisplayName;
        }
    }

    // Display helpers — return the correct version's codes.
    public SnomedCode QRiskCVDRiskCode =>
        Examination.UseQRisk3 ? Examination.QRisk3CVDRiskCode : Examination.QRisk2CVDRiskCode;

    /// <summary>
    /// Like the risk code above, this switches on the version recorded on the examination, not on
    /// the current feature flag.
    /// </summary>
    public SnomedCode QRiskCalculatedHeartAgeCode =>
        Examination.UseQRisk3 ? Examination.QRisk3CalculatedHeartAgeCode : Examination.QRisk2CalculatedHeartAgeCode;
        
    /// <summary>
    /// Each history is rebuilt from the patient's history on every read; nothing is cached.
    /// </summary>
    public SnomedCodeHistory ManualPulseRateHistory => BuildHistory(Examination.ManualPulseRateCode);
    /// <summary>
    /// The option-list histories pass the whole list of choices instead of one field code.
    /// </summary>
    public SnomedCodeHistory PulseRhythmHistory => BuildHistoryFromList(PulseRhythmOptions);
    /// <summary>
    /// The blood pressure field combines three codes instead of one; see BuildBloodPressureHistory.
    /// </summary>
    public SnomedCodeHistory BloodPressureReadingHistory => BuildBloodPressureHistory(
        Examination.SystolicBPCode, Examination.DiastolicBPCode, Examination.BloodPressureReadingCode);
    public SnomedCodeHistory BriefInterventionPhysicalActivityBPHistory => BuildHistory(Examination.BriefInterventionPhysicalActivityBPCode);
    public SnomedCodeHistory ReferralHypertensionScreenHistory => BuildHistoryFromList(ReferralHypertensionScreenOptions);
    public SnomedCodeHistory ReferHealthWalksBPHistory => BuildHistory(Examination.ReferHealthWalksBPCode);
    public SnomedCodeHistory TotalCholesterolHDLRatioHistory => BuildHistoryFromList(TotalCholesterolHDLRatioOptions);
    public SnomedCodeHistory HbA1cOrGlucoseHistory => BuildHistoryFromList(HbA1cOrGlucoseOptions);
    public SnomedCodeHistory FastingGlucoseHistory => BuildHistory(Examination.FastingGlucoseCode);
    public SnomedCodeHistory SerumHDLCholesterolHistory => BuildHistory(Examination.SerumHDLCholesterolCode);
    public SnomedCodeHistory FastingBloodLipidsHistory => BuildHistory(Examination.FastingBloodLipidsCode);
    public SnomedCodeHistory GFRCalculatedMDRDHistory => BuildHistory(Examination.GFRCalculatedMDRDCode);
    public SnomedCodeHistory SerumCreatinineHistory => BuildHistory(Examination.SerumCreatinineCode);
    public SnomedCodeHistory BriefInterventionPhysicalActivityCholesterolHistory => BuildHistory(Examination.BriefInterventionPhysicalActivityCholesterolCode);
    public SnomedCodeHistory ReferralCholesterolHistory => BuildHistoryFromList(ReferralCholesterolOptions);
    public SnomedCodeHistory ReferHealthWalksCholesterolHistory => BuildHistory(Examination.ReferHealthWalksCholesterolCode);
    /// <summary>
    /// Despite the QRisk2 names, these two resolve through the version-switching display helpers.
    /// That is why the UseQRisk3 case in the constructor raises them again.
    /// </summary>
    public SnomedCodeHistory QRisk2CVDRiskHistory => BuildHistory(QRiskCVDRiskCode);
    public SnomedCodeHistory QRisk2CalculatedHeartAgeHistory => BuildHistory(QRiskCalculatedHeartAgeCode);
    public SnomedCodeHistory CVDRiskScoreExplainedHistory => BuildHistory(Examination.CVDRiskScoreExplainedCode);
    public SnomedCodeHistory AverageQRiskForAgeHistory => BuildHistory(Examination.AverageQRiskForAgeCode);
    public SnomedCodeHistory ReferralQRiskHistory => BuildHistoryFromList(ReferralQRiskOptions);
    public SnomedCodeHistory BriefInterventionPhysicalActivityQRiskHistory => BuildHistory(Examination.BriefInterventionPhysicalActivityQRiskCode);
    public SnomedCodeHistory ReferralExerciseQRiskHistory => BuildHistoryFromList(ReferralExerciseQRiskOptions);
    public SnomedCodeHistory ReferredHealthWalksQRiskHistory => BuildHistory(Examination.ReferredHealthWalksQRiskCode);

    /// <summary>
    /// A null note counts as length 0.
    /// </summary>
    public int ManualPulseRateNotesLength => Examination.ManualPulseRateNotes?.Length ?? 0;
    public int PulseRhythmNotesLength => Examination.PulseRhythmNotes?.Length ?? 0;
    public int BriefInterventionPhysicalActivityBPNotesLength => Examination.BriefInterventionPhysicalActivityBPNotes?.Length ?? 0;
    public int ReferHealthWalksBPNotesLength => Examination.ReferHealthWalksBPNotes?.Length ?? 0;
    public int BriefInterventionPhysicalActivityCholesterolNotesLength => Examination.BriefInterventionPhysicalActivityCholesterolNotes?.Length ?? 0;
    public int ReferralCholesterolNotesLength => Examination.ReferralCholesterolNotes?.Length ?? 0;
    public int ReferHealthWalksCholesterolNotesLength => Examination.ReferHealthWalksCholesterolNotes?.Length ?? 0;
    /// <summary>
    /// Reads the version-neutral QRiskCVDRiskNotes despite the QRisk2 name.
    /// </summary>
    public int QRisk2CVDRiskNotesLength => Examination.QRiskCVDRiskNotes?.Length ?? 0;
    /// <summary>
    /// Counts QRisk2CalculatedHeartAgeNotes whichever version the examination records.
    /// </summary>
    public int QRisk2CalculatedHeartAgeNotesLength => Examination.QRisk2CalculatedHeartAgeNotes?.Length ?? 0;
    public int ReferralQRiskNotesLength => Examination.ReferralQRiskNotes?.Length ?? 0;
    public int ReferralExerciseQRiskNotesLength => Examination.ReferralExerciseQRiskNotes?.Length ?? 0;
    public int CVDRiskScoreExplainedNotesLength => Examination.CVDRiskScoreExplainedNotes?.Length ?? 0;
    public int AverageQRiskForAgeNotesLength => Examination.AverageQRiskForAgeNotes?.Length ?? 0;
    public int BriefInterventionPhysicalActivityQRiskNotesLength => Examination.BriefInterventionPhysicalActivityQRiskNotes?.Length ?? 0;
    public int ReferredHealthWalksQRiskNotesLength => Examination.ReferredHealthWalksQRiskNotes?.Length ?? 0;

    /// <summary>
    /// The patient is handed to the base constructor, and CalculateQRisk reads it back through
    /// Patient. Leaving out sessionManager keeps the QRISK3 flag off.
    /// </summary>
    public HealthCheckExaminationViewModel(HealthCheckExamination examination, HealthCheckInformation information, Patient patient, ILogger logger, ISessionManager? sessionManager = null) : base(patient)
    {
        // The fields are assigned before the handler is attached and before any property is
        // announced, because the derived properties read Examination.
        Examination = examination;
        _information = information;
        _logger = logger;
        _sessionManager = sessionManager;

        ((NotifiableObject)Examination).PropertyChanged += (s, e) =>
        {
            switch (e.PropertyName)
            {
                case nameof(HealthCheckExamination.ManualPulseRateNotes):
                    OnPropertyChanged(nameof(ManualPulseRateNotesLength));
                    break;
                case nameof(HealthCheckExamination.PulseRhythmNotes):
                    OnPropertyChanged(nameof(PulseRhythmNotesLength));
                    break;
                case nameof(HealthCheckExamination.BriefInterventionPhysicalActivityBPNotes):
                    OnPropertyChanged(nameof(BriefInterventionPhysicalActivityBPNotesLength));
                    break;
                case nameof(HealthCheckExamination.ReferHealthWalksBPNotes):
                    OnPropertyChanged(nameof(ReferHealthWalksBPNotesLength));
                    break;
                case nameof(HealthCheckExamination.BriefInterventionPhysicalActivityCholesterolNotes):
                    OnPropertyChanged(nameof(BriefInterventionPhysicalActivityCholesterolNotesLength));
                    break;
                case nameof(HealthCheckExamination.ReferralCholesterolNotes):
                    OnPropertyChanged(nameof(ReferralCholesterolNotesLength));
                    break;
                case nameof(HealthCheckExamination.ReferHealthWalksCholesterolNotes):
                    OnPropertyChanged(nameof(ReferHealthWalksCholesterolNotesLength));
                    break;
                // The version-neutral notes property maps to the QRisk2-named length property.
                case nameof(HealthCheckExamination.QRiskCVDRiskNotes):
                    OnPropertyChanged(nameof(QRisk2CVDRiskNotesLength));
                    break;
                case nameof(HealthCheckExamination.QRisk2CalculatedHeartAgeNotes):
                    OnPropertyChanged(nameof(QRisk2CalculatedHeartAgeNotesLength));
                    break;
                case nameof(HealthCheckExamination.CVDRiskScoreExplainedNotes):
                    OnPropertyChanged(nameof(CVDRiskScoreExplainedNotesLength));
                    break;
                case nameof(HealthCheckExamination.AverageQRiskForAgeNotes):
                    OnPropertyChanged(nameof(AverageQRiskForAgeNotesLength));
                    break;
                case nameof(HealthCheckExamination.ReferralQRiskNotes):
                    OnPropertyChanged(nameof(ReferralQRiskNotesLength));
                    break;
                case nameof(HealthCheckExamination.BriefInterventionPhysicalActivityQRiskNotes):
                    OnPropertyChanged(nameof(BriefInterventionPhysicalActivityQRiskNotesLength));
                    break;
                case nameof(HealthCheckExamination.ReferralExerciseQRiskNotes):
                    OnPropertyChanged(nameof(ReferralExerciseQRiskNotesLength));
                    break;
                case nameof(HealthCheckExamination.ReferredHealthWalksQRiskNotes):
                    OnPropertyChanged(nameof(ReferredHealthWalksQRiskNotesLength));
                    break;
                // A new or cleared score changes whether a value exists and also changes the
                // version label, so both are raised.
                case nameof(HealthCheckExamination.QRiskCVDRiskValue):
                    OnPropertyChanged(nameof(HasQRisk2Value));
                    OnPropertyChanged(nameof(QRiskVersionUsedDisplay));
                    break;
                // A version change alters which codes the display and history properties resolve
                // to, so all of them must be raised again.
                case nameof(HealthCheckExamination.UseQRisk3):
                    OnPropertyChanged(nameof(UseQRisk3));
                    OnPropertyChanged(nameof(QRiskVersionUsedDisplay));
                    OnPropertyChanged(nameof(QRiskCVDRiskCode));
                    OnPropertyChanged(nameof(QRiskCalculatedHeartAgeCode));
                    OnPropertyChanged(nameof(QRisk2CVDRiskHistory));
                    OnPropertyChanged(nameof(QRisk2CalculatedHeartAgeHistory));
                    break;
            }
        };

        // Hooks the shared validator to later edits of the model, so field errors update as the
        // user types as well as when ValidatePage runs.
        this.RevalidateWhenModelChanges(Examination, _validator);
        // Each history property is announced once here so bindings read it. In this class they are
        // not raised again on later model changes, except for the two QRisk histories when the
        // version changes.
        OnPropertyChanged(nameof(ManualPulseRateHistory));
        OnPropertyChanged(nameof(PulseRhythmHistory));
        OnPropertyChanged(nameof(BloodPressureReadingHistory));
        OnPropertyChanged(nameof(BriefInterventionPhysicalActivityBPHistory));
        OnPropertyChanged(nameof(ReferralHypertensionScreenHistory));
        OnPropertyChanged(nameof(ReferHealthWalksBPHistory));
        OnPropertyChanged(nameof(TotalCholesterolHDLRatioHistory));
        OnPropertyChanged(nameof(HbA1cOrGlucoseHistory));
        OnPropertyChanged(nameof(FastingGlucoseHistory));
        OnPropertyChanged(nameof(SerumHDLCholesterolHistory));
        OnPropertyChanged(nameof(FastingBloodLipidsHistory));
        OnPropertyChanged(nameof(GFRCalculatedMDRDHistory));
        OnPropertyChanged(nameof(SerumCreatinineHistory));
        OnPropertyChanged(nameof(BriefInterventionPhysicalActivityCholesterolHistory));
        OnPropertyChanged(nameof(ReferralCholesterolHistory));
        OnPropertyChanged(nameof(ReferHealthWalksCholesterolHistory));
        OnPropertyChanged(nameof(QRisk2CVDRiskHistory));
        OnPropertyChanged(nameof(QRisk2CalculatedHeartAgeHistory));
        OnPropertyChanged(nameof(CVDRiskScoreExplainedHistory));
        OnPropertyChanged(nameof(AverageQRiskForAgeHistory));
        OnPropertyChanged(nameof(ReferralQRiskHistory));
        OnPropertyChanged(nameof(BriefInterventionPhysicalActivityQRiskHistory));
        OnPropertyChanged(nameof(ReferralExerciseQRiskHistory));
        OnPropertyChanged(nameof(ReferredHealthWalksQRiskHistory));
    }

    /// <summary>
    /// Builds one history entry for blood pressure from three codes. It first picks the later of
    /// the systolic and diastolic histories, then lets the separate reading code replace it only
    /// when that code is strictly later. Example: systolic 130 and diastolic 85 recorded on the
    /// same day, with a reading code dated a day later. The diastolic history wins the first tie,
    /// the reading code wins the second comparison, and the text is that later date followed by
    /// 130/85 mmHg.
    /// </summary>
    protected SnomedCodeHistory BuildBloodPressureHistory(SnomedCode systolicCode, SnomedCode diastolicCode, SnomedCode bloodPressureReadingCode)
    {
        // A null result is treated as no history for that code in every branch below.
        var systolicHistory = FindProblemHistory(systolicCode);
        var diastolicHistory = FindProblemHistory(diastolicCode);

        // The return values are discarded. The comparisons below use whatever date each call
        // writes out, whether or not parsing succeeded.
        TryParseAssignedDate(systolicHistory?.AssignedDate, out var systolicDate);
        TryParseAssignedDate(diastolicHistory?.AssignedDate, out var diastolicDate);

        // The later of the systolic and diastolic histories becomes the reading source. The
        // comparison is strict, so when the two dates are equal the diastolic history wins.
        DateTime? bpReadingDate = null;
        // Stays null only when neither the systolic nor the diastolic history exists, which leaves
        // bpReadingDate null as well.
        SnomedCode? source = null;
        if (systolicHistory is not null && diastolicHistory is not null)
        {
            if (systolicDate > diastolicDate)
            {
                bpReadingDate = systolicDate;
                source = systolicHistory;
            }
            else
            {
                bpReadingDate = diastolicDate;
                source = diastolicHistory;
            }
        }
        else if (systolicHistory is not null)
        {
            bpReadingDate = systolicDate;
            source = systolicHistory;
        }
        else if (diastolicHistory is not null)
        {
            bpReadingDate = diastolicDate;
            source = diastolicHistory;
        }

        // Looked up after the systolic and diastolic pick, because it only competes with the date
        // chosen there.
        var bpReadingHistory = FindProblemHistory(bloodPressureReadingCode);
        TryParseAssignedDate(bpReadingHistory?.AssignedDate, out var bpReadingHistoryDate);

        SnomedCode? latestSource = null;
        DateTime? latestDate = null;
        // A separate blood pressure reading code competes with the systolic/diastolic source. It
        // wins only when its date is strictly later; on equal dates the systolic/diastolic source
        // is kept.
        if (bpReadingHistory is not null && bpReadingDate.HasValue)
        {
            if (bpReadingHistoryDate > bpReadingDate.Value)
            {
                latestSource = bpReadingHistory;
                latestDate = bpReadingHistoryDate;
            }
            else
            {
                // Covers both an older and an equal reading code date, so the systolic or
                // diastolic source is kept in both cases.
                latestSource = source;
                latestDate = bpReadingDate;
            }
        }
        else if (bpReadingHistory is not null)
        {
            latestSource = bpReadingHistory;
            latestDate = bpReadingHistoryDate;
        }
        else if (source is not null)
        {
            latestSource = source;
            latestDate = bpReadingDate;
        }

        // With none of the three codes in the patient's history, the field shows no history at
        // all.
        if (latestSource is null)
            return SnomedCodeHistory.NoHistory();

        // When both systolic and diastolic values are present, the text always shows them as a
        // pair, for example "130/85 mmHg" after the date. This holds even when the separate
        // reading code supplied the latest date. Otherwise the winning code's title or term is
        // shown, prefixed by its date when there is one.
        string display;
        if (systolicHistory is not null && diastolicHistory is not null &&
            !string.IsNullOrWhiteSpace(systolicHistory.Value) && !string.IsNullOrWhiteSpace(diastolicHistory.Value))
        {
            // No culture is passed, so the month abbreviation follows the current culture. A
            // missing date leaves a leading space before the pair.
            var datePart = latestDate?.ToString("dd-MMM-yyyy") ?? string.Empty;
            display = $"{datePart} {systolicHistory.Value}/{diastolicHistory.Value} mmHg";
        }
        else
        {
            // Title is preferred over Term. When both are null, the term is empty.
            var term = latestSource.Title ?? latestSource.Term ?? string.Empty;
            var datePart = latestDate?.ToString("dd-MMM-yyyy");
            // With no date only the term is shown, so no leading space appears here.
            display = string.IsNullOrWhiteSpace(datePart) ? term : datePart + " " + term;
        }

        // Returns the winning code and its date together with the composed text.
        return new SnomedCodeHistory(true, latestSource, latestDate, display);
    }

    /// <summary>
    /// The toolkit generates a CalculateQRiskCommand from this method for the view to bind to.
    /// </summary>
    [RelayCommand]
    private async Task CalculateQRisk()
    {
        // The flag is read on every run, so a change to the organisation settings takes effect at
        // the next calculation, whatever version the examination last recorded.
        var useQRisk3 = _sessionManager?.OrganizationSettings?.FeatureFlags?.EnableQRisk3 == true;
        var qriskVersion = useQRisk3 ? "QRISK3" : "QRISK2";

        // The examination's code and history display properties switch on UseQRisk3, so the
        // version must be recorded before the result is written.
        if (Examination.UseQRisk3 != useQRisk3)
        {
            Examination.UseQRisk3 = useQRisk3;
            OnPropertyChanged(nameof(UseQRisk3));
            OnPropertyChanged(nameof(QRiskVersionUsedDisplay));
            OnPropertyChanged(nameof(QRiskCVDRiskCode));
            OnPropertyChanged(nameof(QRiskCalculatedHeartAgeCode));
        }

        // The version chosen here from the flag alone decides which calculator method runs. Both
        // receive the same information, examination and patient.
        var result = useQRisk3
            ? await QRiskCalculator.CalculateQRisk3(_information, Examination, Patient)
            : await QRiskCalculator.CalculateQRisk2(_information, Examination, Patient);

        // Warnings are logged, but they neither block nor fail the calculation.
        if (result.Warnings.Count > 0)
            _logger.LogWarning("[HealthCheckViewModel:CalculateQRisk] => {QRiskVersion} calculation warnings: {Warnings}", qriskVersion, string.Join("; ", result.Warnings));

        // On failure the score is cleared, heart age is reset to 0 and the version falls back to
        // QRISK2, so no stale result survives. The heart age message is cleared so that only the
        // score error shows.
        if (!result.IsSuccess)
        {
            Examination.QRiskCVDRiskValue = string.Empty;
            Examination.QRisk2CalculatedHeartAgeValue = 0;
            Examination.UseQRisk3 = false;
            OnPropertyChanged(nameof(UseQRisk3));
            OnPropertyChanged(nameof(QRiskVersionUsedDisplay));
            // The message names the version attempted, for example "Unable to calculate QRISK3: "
            // followed by the reason. It ends with a full stop and no reason when the reason is
            // blank.
            QRisk2ErrorMessage = !string.IsNullOrWhiteSpace(result.FailureReason) ? $"Unable to calculate {qriskVersion}: {result.FailureReason}" : $"Unable to calculate {qriskVersion}.";
            HeartAgeErrorMessage = string.Empty;
            FoundFactors = Array.Empty<string>();
            OnPropertyChanged(nameof(HasFoundFactors));
            OnPropertyChanged(nameof(FoundFactorsText));
            // Logged at error level with the raw reason, which may be empty even though the user
            // message handles that case.
            _logger.LogError("[HealthCheckViewModel:CalculateQRisk] => {QRiskVersion} calculation failed: {FailureReason}", qriskVersion, result.FailureReason);
            return;
        }

        // The factor list is replaced on every calculation, so an empty list clears the factors
        // from an earlier calculation.
        FoundFactors = result.FoundFactors;
        OnPropertyChanged(nameof(HasFoundFactors));
        OnPropertyChanged(nameof(FoundFactorsText));

        // A successful run always clears an earlier failure message before the new score is
        // written.
        QRisk2ErrorMessage = string.Empty;
        // Invariant culture keeps a decimal point whatever the machine's locale, for example
        // 12.345 becomes "12.3", never "12,3".
        Examination.QRiskCVDRiskValue = result.Score.ToString("0.0", CultureInfo.InvariantCulture);
        // A missing heart age and a zero or negative one are treated alike: 0 is stored and the
        // range message is shown.
        if (result.HeartAge is { } heartAge and > 0)
        {
            Examination.QRisk2CalculatedHeartAgeValue = heartAge;
            HeartAgeErrorMessage = string.Empty;
            _logger.LogInformation("[HealthCheckViewModel:CalculateQRisk] => Heart age calculated successfully: {HeartAge} years", heartAge);
        }
        else
        {
            Examination.QRisk2CalculatedHeartAgeValue = 0;
            // This one message is used for any missing or non-positive heart age, whatever the
            // calculator's actual reason was.
            HeartAgeErrorMessage = "Calculate heart age outside of supported range (25-84)";
            _logger.LogWarning("[HealthCheckViewModel:CalculateQRisk] => Heart age could not be calculated - outside supported range");
        }

        // The log records the unrounded score, whereas the stored value keeps one decimal place.
        _logger.LogInformation("[HealthCheckViewModel:CalculateQRisk] => {QRiskVersion} calculated successfully: {Score}%", qriskVersion, result.Score);
    }


    /// <summary>
    /// Runs the validator over the whole examination and reports the examination's own error state,
    /// so errors set by other validation also fail the page.
    /// </summary>
    public bool ValidatePage()
    {
        this.ValidateModel(Examination, _validator);
        // The cast reaches HasErrors on the model's notifying base type, where the validation
        // errors are held.
        return !((NotifiableObject)Examination).HasErrors;
    }

    /// <summary>
    /// HasQRisk2Error is derived and has no setter, so its change must be raised whenever the
    /// message changes.
    /// </summary>
    partial void OnQRisk2ErrorMessageChanged(string value)
    {
        OnPropertyChanged(nameof(QRisk2ErrorMessage));
        OnPropertyChanged(nameof(HasQRisk2Error));
    }

    /// <summary>
    /// HasHeartAgeError is derived from the message, so it is raised alongside it.
    /// </summary>
    partial void OnHeartAgeErrorMessageChanged(string value)
    {
        OnPropertyChanged(nameof(HeartAgeErrorMessage));
        OnPropertyChanged(nameof(HasHeartAgeError));
    }
}
