/*
 * Accepts a health check management record only when NHSHealthCheckCompleted equals true; any
 * other value fails with the given message.
 */
using VelraTix.Core.Models;
using FluentValidation;

namespace VelraTix.SharedPlatformLibrary.HealthChecker.Validators;

public class HealthCheckManagementValidator : AbstractValidator<HealthCheckManagement>
{
    public HealthCheckManagementValidator()
    {
        RuleFor(x => x.NHSHealthCheckCompleted)
            .Equal(true)
            .WithMessage("NHS Health Check completed must be recorded.");
    }
}
