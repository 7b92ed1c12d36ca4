/*
 * View model for the health check invitations page, wrapping one HealthCheckInvites model for a
 * patient. It offers fixed coded option lists, character counts for three notes fields and four
 * history entries built through the base class. The constructor stores the model, forwards notes
 * changes as counter changes, registers the model and validator for revalidation, then raises
 * notices for the histories; ValidatePage runs one validation on demand.
 */
using System.Collections.Generic;
using VelraTix.Core.Abstract;
using VelraTix.Core.Models;
using VelraTix.SharedPlatformLibrary.HealthChecker.Validators;
using VelraTix.SharedPlatformLibrary.HealthCheck.ViewModels;

namespace VelraTix.SharedPlatformLibrary.HealthCheck.ViewModels
{
    public class HealthCheckInvitesViewModel: HealthCheckBaseViewModel
    {
        /// <summary>
        /// Assigned once in the constructor; every computed member below reads through it, so a
        /// null model fails at the event subscription before any of them is used.
        /// </summary>
        public HealthCheckInvites Invites { get; private set; }
        /// <summary>
        /// A null notes value counts as 0 instead of throwing, and "abc" gives 3. The value is
        /// recomputed on each read and reaches a view only when the constructor's handler raises
        /// its notice.
        /// </summary>
        public int InvitesRecordingNotesLength => Invites.InvitesRecordingNotes?.Length ?? 0;
        public int HealthCheckStartedNotesLength => Invites.HealthCheckStartedNotes?.Length ?? 0;
        public int ConsultationTypeNotesLength => Invites.ConsultationTypeNotes?.Length ?? 0;
        /// <summary>
        /// Three of the four histories are built from a whole option list;
        /// HealthCheckStartedHistory is built from the single code on the model.
        /// </summary>
        public SnomedCodeHistory InvitesRecordingHistory => BuildHistoryFromList(InvitesRecordingOptions);
        public SnomedCodeHistory HealthCheckStartedHistory => BuildHistory(Invites.HealthCheckStartedCode);
        public SnomedCodeHistory ConsultationTypeHistory => BuildHistoryFromList(ConsultationTypeOptions);
        public SnomedCodeHistory HealthCheckAdminHistory=> BuildHistoryFromList(HealthCheckAdminOptions);

        /// <summary>
        /// One validator per view model, shared by the revalidation registered in the constructor
        /// and by ValidatePage, so both apply the same rules.
        /// </summary>
        private readonly HealthCheckInvitesValidator _validator = new HealthCheckInvitesValidator();
        public IReadOnlyList<SnomedCode> InvitesRecordingOptions { get; } = new List<SnomedCode>
        {
            new SnomedCode("NHS Health Check invitation","1168341000000113", ""),
            new SnomedCode("NHS Health Check invitation email","2493911000000118", ""),
            new SnomedCode("NHS Health Check invitation short message service text message","1967111000006117", ""),
            new SnomedCode("NHS Health Check verbal invitation","1166241000000119", ""),
            new SnomedCode("NHS Health Check telephone invitation","1168381000000117", ""),
            new SnomedCode("NHS Health Check invitation first letter","1168421000000114", ""),
            new SnomedCode("NHS Health Check invitation second letter","1168461000000118", ""),
            new SnomedCode("NHS Health Check invitation third letter","1168501000000118", ""),
        };

        public IReadOnlyList<SnomedCode> ConsultationTypeOptions { get; } = new List<SnomedCode>
        {
            new SnomedCode("Face to face consultation","1672851000006116", ""),
            new SnomedCode("Telephone consultation","62151000000116", ""),
            new SnomedCode("Consultation via telemedicine web camera","1778971000006110", ""),
           
        };
        
        public IReadOnlyList<SnomedCode> HealthCheckAdminOptions { get; } = new List<SnomedCode>
        {
            new SnomedCode("NHS Health Check declined","1751381000006118", ""),
            new SnomedCode("NHS Health Check declined","1672551000000113", ""),
            new SnomedCode("NHS Health Check annual review declined","2234581000000111", ""),
            new SnomedCode("Failed to respond to NHS Health Check invitation","1166561000000115", ""),
            new SnomedCode("Cardiovascular disease risk assessment declined","2694739011", ""),
            new SnomedCode("Provider of encounter","405041014", ""), 
        };

        public HealthCheckInvitesViewModel(HealthCheckInvites Invites, Patient patient) : base(patient)
        {
            this.Invites = Invites;
            
            // The counters are computed properties that raise no notices of their own, so each
            // notes change on the model is forwarded under the matching counter name; other
            // property names fall through the switch untouched.
            Invites.PropertyChanged += (s, e) =>
            {
                switch (e.PropertyName)
                {
                    case nameof(HealthCheckInvites.InvitesRecordingNotes):
                        OnPropertyChanged(nameof(InvitesRecordingNotesLength));
                        break;
                    case nameof(HealthCheckInvites.HealthCheckStartedNotes):
                        OnPropertyChanged(nameof(HealthCheckStartedNotesLength));
                        break;
                    case nameof(HealthCheckInvites.ConsultationTypeNotes):
                        OnPropertyChanged(nameof(ConsultationTypeNotesLength));
                        break;
                }
            };

            // Re-validates whenever the model changes
            RevalidateWhenModelChanges(Invites, _validator, 300);

            // The histories are computed on read, so these notices ask any bound listener to read
            // them again now that the model is set.
            OnPropertyChanged(nameof(InvitesRecordingHistory));
            OnPropertyChanged(nameof(HealthCheckStartedHistory));
            OnPropertyChanged(nameof(ConsultationTypeHistory));
            OnPropertyChanged(nameof(HealthCheckAdminHistory));
        }

        /// <summary>
        /// Validates the model and returns true when it has no errors,
        /// so the page may proceed.
        /// </summary>
        public bool ValidatePage()
        {
            // Validation runs first so that HasErrors, read next, reflects this run rather than an
            // earlier state.
            ValidateModel(Invites, _validator);
            
            return !Invites.HasErrors;
        }
    }
}
