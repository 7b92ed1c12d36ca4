/*
 * Maps SystemSettings to system_settings and sets database defaults for its flags. A row inserted
 * without them starts with colleague data entry allowed, rising-risk stub data off, the stable
 * experiment set to 0, the experiment nudge on and the proactive care alert on.
 */
using VelraTix.Core.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace VelraTix.Data.Configurations
{
    public class SystemSettingsConfiguration : IEntityTypeConfiguration<SystemSettings>
    {
        public void Configure(EntityTypeBuilder<SystemSettings> builder)
        {
            builder.ToTable("system_settings");

            builder.Property(x => x.AllowColleagueDataEntry)
                .HasDefaultValue(true);

            builder.Property(x => x.RisingRiskUseStubData)
                .HasDefaultValue(false);
            builder.Property(x => x.RisingRiskStableExperiment)
                .HasDefaultValue(0);
            builder.Property(x => x.RisingRiskEnableExperimentNudge)
                .HasDefaultValue(true);
            builder.Property(x => x.Core20Plus5EnableProactiveCareAlert)
                .HasDefaultValue(true);
        }
    }
}
