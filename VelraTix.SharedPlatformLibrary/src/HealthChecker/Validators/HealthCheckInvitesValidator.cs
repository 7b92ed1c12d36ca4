/*
 * Requires an invites recording option with a non-empty code, and requires consultation notes only
 * after a consultation type with a non-empty code has been selected.
 */
using VelraTix.Core.Models;
using FluentValidation;

namespace VelraTix.SharedPlatformLibrary.HealthChecker.Validators;

public class HealthCheckInvitesValidator : AbstractValidator<HealthCheckInvites>
{
    public HealthCheckInvitesValidator()
    {
        RuleFor(x => x.InvitesRecording)
            .Must(x => x != null && !String.IsNullOrEmpty(x.Code))
            .WithMessage("Please select an invites recording option");

        RuleFor(x => x.ConsultationTypeNotes)
            .NotEmpty()
            .WithMessage("Please enter consultation notes")
            .When(x => x.ConsultationType != null && !String.IsNullOrEmpty(x.ConsultationType.Code));
    }
}
