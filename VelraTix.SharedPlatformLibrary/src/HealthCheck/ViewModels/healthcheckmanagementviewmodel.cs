/*
 * View model for the health check management page, wrapping one HealthCheckManagement model for a
 * patient. It exposes thirteen history properties, ten built from single codes on the model and
 * three from fixed option lists, plus ten character counters for notes fields. The constructor
 * stores the model, forwards notes changes as counter changes, registers the model and its
 * validator with the base class for revalidation, then raises notices for all thirteen histories.
 * ValidatePage runs one full validation on demand and reports whether the model still has errors.
 */
using System.Collections.Generic;
using VelraTix.Core.Abstract;
using VelraTix.Core.Models;
using VelraTix.SharedPlatformLibrary.HealthChecker.Validators;
using VelraTix.SharedPlatformLibrary.HealthCheck.ViewModels;

namespace VelraTix.SharedPlatformLibrary.HealthCheck.ViewModels
{
    /// <summary>
    /// Relies on HealthCheckBaseViewModel for BuildHistory, BuildHistoryFromList,
    /// RevalidateWhenModelChanges, ValidateModel and OnPropertyChanged; this class supplies only
    /// the model, the validator and the option lists.
    /// </summary>
    public class HealthCheckManagementViewModel : HealthCheckBaseViewModel
    {
        /// <summary>
        /// Set only in the constructor; every history and counter reads through it, so a null model
        /// fails at the event subscription before any of them is used.
        /// </summary>
        public HealthCheckManagement Management { get; private set; }

        // ================================================================
        // History lists — one per SNOMED code in the model
        // ================================================================

        public SnomedCodeHistory GeneralLifestyleAdviceHistory => BuildHistory(Management.GeneralLifestyleAdviceCode);
        /// <summary>
        /// Each history calls its builder again on every read, so a view gets a fresh result
        /// whenever it re-reads after a change notice.
        /// </summary>
        public SnomedCodeHistory AdviceAboutWeightManagementHistory => BuildHistory(Management.AdviceAboutWeightManagementCode);
        public SnomedCodeHistory BriefInterventionPhysicalActivityPathwayHistory => BuildHistory(Management.BriefInterventionPhysicalActivityPathwayCode);
        public SnomedCodeHistory VeryBriefAdviceWeightHistory => BuildHistory(Management.VeryBriefAdviceWeightCode);
        public SnomedCodeHistory RecommendHealthWalksManagementHistory => BuildHistory(Management.RecommendHealthWalksManagementCode);
        /// <summary>
        /// These three are built from a whole option list declared below rather than from one code
        /// on the model.
        /// </summary>
        public SnomedCodeHistory ReferralExerciseReferralHistory => BuildHistoryFromList(ReferralExerciseReferralOptions);
        public SnomedCodeHistory ReferralGPPharmacistHistory => BuildHistoryFromList(ReferralGPPharmacistOptions);
        public SnomedCodeHistory SmokingCessationAdviceReferralHistory => BuildHistoryFromList(SmokingCessationAdviceReferralOptions);
        public SnomedCodeHistory StatinDeclinedHistory => BuildHistory(Management.StatinDeclinedCode);
        public SnomedCodeHistory FurtherScreeningDiabetesHistory => BuildHistory(Management.FurtherScreeningDiabetesCode);
        public SnomedCodeHistory HypertensionScreeningHistory => BuildHistory(Management.HypertensionScreeningCode);
        public SnomedCodeHistory ReferralImpairedGlucoseToleranceHistory=> BuildHistory(Management.ReferralImpairedGlucoseToleranceCode);
        public SnomedCodeHistory NHSHealthCheckDementiaAwarenessHistory => BuildHistory(Management.NHSHealthCheckDementiaAwarenessCode);

    
        // ================================================================
        // Char counters — one per Notes property
        // ================================================================

        public int GeneralLifestyleAdviceNotesLength => Management.GeneralLifestyleAdviceNotes?.Length ?? 0;
        /// <summary>
        /// A null notes value counts as 0 rather than throwing, and "walk daily" gives 10. Each
        /// counter has a matching case in the constructor's switch, which is what raises its change
        /// notice; a new counter without a case would stay stale in a view.
        /// </summary>
        public int AdviceAboutWeightManagementNotesLength => Management.AdviceAboutWeightManagementNotes?.Length ?? 0;
        public int BriefInterventionPhysicalActivityPathwayNotesLength => Management.BriefInterventionPhysicalActivityPathwayNotes?.Length ?? 0;
        public int VeryBriefAdviceWeightNotesLength => Management.VeryBriefAdviceWeightNotes?.Length ?? 0;
        public int RecommendHealthWalksManagementNotesLength => Management.RecommendHealthWalksManagementNotes?.Length ?? 0;
        public int ReferralExerciseReferralNotesLength => Management.ReferralExerciseReferralNotes?.Length ?? 0;
        public int SmokingCessationAdviceReferralNotesLength => Management.SmokingCessationAdviceReferralNotes?.Length ?? 0;
        public int FurtherScreeningDiabetesNotesLength => Management.FurtherScreeningDiabetesNotes?.Length ?? 0;
        public int HypertensionScreeningNotesLength => Management.HypertensionScreeningNotes?.Length ?? 0;
        public int NHSHealthCheckDementiaAwarenessNotesLength => Management.NHSHealthCheckDementiaAwarenessNotes?.Length ?? 0;

        /// <summary>
        /// One validator per instance, used both by the revalidation registered in the constructor
        /// and by ValidatePage, so both apply the same rules.
        /// </summary>
        private readonly HealthCheckManagementValidator _validator = new HealthCheckManagementValidator();
       
        /// <summary>
        /// Getter-only lists built once per instance and exposed as IReadOnlyList, so callers get
        /// no add or remove methods through these properties.
        /// </summary>
        public IReadOnlyList<SnomedCode> ReferralExerciseReferralOptions { get; } = new List<SnomedCode>
        {
            new SnomedCode("Referral to exercise on referral programme", "1174481000000114", ""),
            new SnomedCode("Referral for exercise on prescription declined", "1138611000000114", ""),
            
        };

        public IReadOnlyList<SnomedCode> ReferralGPPharmacistOptions { get; } = new List<SnomedCode>
        {
            new SnomedCode("Referral to pharmacist", "449363016", ""),
            new SnomedCode("Referral to G.P.", "283677016", ""),

        };

        public IReadOnlyList<SnomedCode> SmokingCessationAdviceReferralOptions { get; } = new List<SnomedCode>
        {
            new SnomedCode("Smoking cessation education", "818061000006111", ""),
            new SnomedCode("Referral to National Health Service stop smoking service", "1715591000006117", ""),

        };

        public HealthCheckManagementViewModel(HealthCheckManagement Management, Patient patient) : base(patient)
        {
            this.Management = Management;

            // Counters are computed properties that cannot announce their own changes, so this
            // handler turns each notes change into the counter's name; a change to
            // HypertensionScreeningNotes, for example, raises HypertensionScreeningNotesLength.
            // Names not listed, such as the code properties, are ignored here.
            Management.PropertyChanged += (s, e) =>
            {
                switch (e.PropertyName)
                {
                    case nameof(HealthCheckManagement.GeneralLifestyleAdviceNotes):
                        OnPropertyChanged(nameof(GeneralLifestyleAdviceNotesLength));
                        break;
                    case nameof(HealthCheckManagement.AdviceAboutWeightManagementNotes):
                        OnPropertyChanged(nameof(AdviceAboutWeightManagementNotesLength));
                        break;
                    case nameof(HealthCheckManagement.BriefInterventionPhysicalActivityPathwayNotes):
                        OnPropertyChanged(nameof(BriefInterventionPhysicalActivityPathwayNotesLength));
                        break;
                    case nameof(HealthCheckManagement.VeryBriefAdviceWeightNotes):
                        OnPropertyChanged(nameof(VeryBriefAdviceWeightNotesLength));
                        break;
                    case nameof(HealthCheckManagement.RecommendHealthWalksManagementNotes):
                        OnPropertyChanged(nameof(RecommendHealthWalksManagementNotesLength));
                        break;
                    case nameof(HealthCheckManagement.ReferralExerciseReferralNotes):
                        OnPropertyChanged(nameof(ReferralExerciseReferralNotesLength));
                        break;
                    case nameof(HealthCheckManagement.SmokingCessationAdviceReferralNotes):
                        OnPropertyChanged(nameof(SmokingCessationAdviceReferralNotesLength));
                        break;
                    case nameof(HealthCheckManagement.FurtherScreeningDiabetesNotes):
                        OnPropertyChanged(nameof(FurtherScreeningDiabetesNotesLength));
                        break;
                    case nameof(HealthCheckManagement.HypertensionScreeningNotes):
                        OnPropertyChanged(nameof(HypertensionScreeningNotesLength));
                        break;
                    case nameof(HealthCheckManagement.NHSHealthCheckDementiaAwarenessNotes):
                        OnPropertyChanged(nameof(NHSHealthCheckDementiaAwarenessNotesLength));
                        break;

                }
            };

            // Re-validates whenever the model changes
            RevalidateWhenModelChanges(Management, _validator, 300);


            // Force initial refresh of history lists
            OnPropertyChanged(nameof(GeneralLifestyleAdviceHistory));
            OnPropertyChanged(nameof(AdviceAboutWeightManagementHistory));
            OnPropertyChanged(nameof(BriefInterventionPhysicalActivityPathwayHistory));
            OnPropertyChanged(nameof(VeryBriefAdviceWeightHistory));
            OnPropertyChanged(nameof(RecommendHealthWalksManagementHistory));
            OnPropertyChanged(nameof(ReferralExerciseReferralHistory));
            OnPropertyChanged(nameof(ReferralGPPharmacistHistory));
            OnPropertyChanged(nameof(SmokingCessationAdviceReferralHistory));
            OnPropertyChanged(nameof(StatinDeclinedHistory));
            OnPropertyChanged(nameof(FurtherScreeningDiabetesHistory));
            OnPropertyChanged(nameof(HypertensionScreeningHistory));
            OnPropertyChanged(nameof(ReferralImpairedGlucoseToleranceHistory));
            // Every history property declared above has a notice in this block; a newly added
            // history needs one here too, or a bound view may not read it after construction.
            OnPropertyChanged(nameof(NHSHealthCheckDementiaAwarenessHistory));

        }

        /// <summary>
        /// Validates the model and returns true when it has no errors,
        /// so the page may proceed.
        /// </summary>
        public bool ValidatePage()
        {
            // Runs before HasErrors is read, so the result reflects the model as it stands now
            // rather than an earlier validation.
            ValidateModel(Management, _validator);
          
            // The answer comes from the model's own HasErrors, so any error the model still
            // reports after this run makes the page unable to proceed.
            return !Management.HasErrors; 
        }

    }
}
